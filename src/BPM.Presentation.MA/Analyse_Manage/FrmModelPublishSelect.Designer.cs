namespace BPM.Presentation.MA
{
    partial class FrmModelPublishSelect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
        private BPM.XtraControl.BPMXtraTextBox txtCode;
        private BPM.XtraControl.BPMXtraButton btnSearch;
        private BPM.XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private BPM.XtraControl.BPMXtraButton btn_ok;
        private BPM.XtraControl.BPMXtraButton btn_cancel;
        private DevExpress.XtraGrid.Columns.GridColumn ccode;
        private DevExpress.XtraGrid.Columns.GridColumn modelcode;
        private DevExpress.XtraGrid.Columns.GridColumn modelname;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtCode = new BPM.XtraControl.BPMXtraTextBox();
            this.btnSearch = new BPM.XtraControl.BPMXtraButton();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ccode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modelcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modelname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_ok = new BPM.XtraControl.BPMXtraButton();
            this.btn_cancel = new BPM.XtraControl.BPMXtraButton();

            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();

            #region bpmXtraLabelControl1
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(12, 12);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(40, 14);
            this.bpmXtraLabelControl1.TabIndex = 0;
            this.bpmXtraLabelControl1.Text = "关键字:";
            #endregion

            #region txtCode
            this.txtCode.Location = new System.Drawing.Point(58, 9);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtCode.Size = new System.Drawing.Size(254, 21);
            this.txtCode.TabIndex = 4;
            #endregion

            #region btnSearch
            this.btnSearch.Location = new System.Drawing.Point(318, 7);
            this.btnSearch.LookAndFeel.SkinName = "Lilian";
            this.btnSearch.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            #endregion

            #region bpmGridControl1
            // 
            // bpmGridControl1
            // 
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(12, 36);
            this.bpmGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(379, 330);
            this.bpmGridControl1.TabIndex = 10;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
            #endregion

            #region gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ccode,
            this.modelcode,
            this.modelname});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // ccode
            // 
            this.ccode.Caption = "系统代码";
            this.ccode.FieldName = "ccode";
            this.ccode.Name = "ccode";
            // 
            // modelcode
            // 
            this.modelcode.AppearanceHeader.Options.UseTextOptions = true;
            this.modelcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modelcode.Caption = "代码";
            this.modelcode.FieldName = "modelcode";
            this.modelcode.Name = "modelcode";
            this.modelcode.OptionsColumn.AllowEdit = false;
            this.modelcode.OptionsColumn.AllowFocus = false;
            this.modelcode.Visible = true;
            this.modelcode.VisibleIndex = 0;
            // 
            // modelname
            // 
            this.modelname.AppearanceHeader.Options.UseTextOptions = true;
            this.modelname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modelname.Caption = "模型名称";
            this.modelname.FieldName = "modelname";
            this.modelname.Name = "modelname";
            this.modelname.OptionsColumn.AllowEdit = false;
            this.modelname.OptionsColumn.AllowFocus = false;
            this.modelname.Visible = true;
            this.modelname.VisibleIndex = 1;
            #endregion

            #region btn_ok
            this.btn_ok.Location = new System.Drawing.Point(235, 372);
            this.btn_ok.LookAndFeel.SkinName = "Lilian";
            this.btn_ok.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 12;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            #endregion

            #region btn_cancel
            this.btn_cancel.Location = new System.Drawing.Point(312, 372);
            this.btn_cancel.LookAndFeel.SkinName = "Lilian";
            this.btn_cancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            #endregion

            #region Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 401);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.bpmGridControl1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.bpmXtraLabelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModelPublishSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模型选择";
            this.Load += new System.EventHandler(this.FrmModelPublishSelect_Load);
            #endregion

            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
