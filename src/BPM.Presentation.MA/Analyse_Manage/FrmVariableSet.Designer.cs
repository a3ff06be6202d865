namespace BPM.Presentation.MA
{
    partial class FrmVariableSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.varcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varvalue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_recalculation = new BPM.XtraControl.BPMXtraButton();
            this.btn_cancle = new BPM.XtraControl.BPMXtraButton();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmGridControl1
            // 
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(0, -2);
            this.bpmGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(461, 228);
            this.bpmGridControl1.TabIndex = 0;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.varcode,
            this.varname,
            this.varvalue});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // varcode
            // 
            this.varcode.AppearanceHeader.Options.UseTextOptions = true;
            this.varcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varcode.Caption = "变元代码";
            this.varcode.FieldName = "varcode";
            this.varcode.Name = "varcode";
            this.varcode.OptionsColumn.AllowEdit = false;
            this.varcode.Visible = true;
            this.varcode.VisibleIndex = 0;
            // 
            // varname
            // 
            this.varname.AppearanceHeader.Options.UseTextOptions = true;
            this.varname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varname.Caption = "变元名称";
            this.varname.FieldName = "varname";
            this.varname.Name = "varname";
            this.varname.OptionsColumn.AllowEdit = false;
            this.varname.Visible = true;
            this.varname.VisibleIndex = 1;
            // 
            // varvalue
            // 
            this.varvalue.AppearanceHeader.Options.UseTextOptions = true;
            this.varvalue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varvalue.Caption = "变元值";
            this.varvalue.FieldName = "varvalue";
            this.varvalue.Name = "varvalue";
            this.varvalue.Visible = true;
            this.varvalue.VisibleIndex = 2;
            // 
            // btn_recalculation
            // 
            this.btn_recalculation.Location = new System.Drawing.Point(294, 232);
            this.btn_recalculation.LookAndFeel.SkinName = "Lilian";
            this.btn_recalculation.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_recalculation.Name = "btn_recalculation";
            this.btn_recalculation.Size = new System.Drawing.Size(75, 23);
            this.btn_recalculation.TabIndex = 1;
            this.btn_recalculation.Text = "重计算";
            this.btn_recalculation.Click += new System.EventHandler(this.btn_recalculation_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Location = new System.Drawing.Point(375, 232);
            this.btn_cancle.LookAndFeel.SkinName = "Lilian";
            this.btn_cancle.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(75, 23);
            this.btn_cancle.TabIndex = 2;
            this.btn_cancle.Text = "取消";
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // FrmVariableSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 262);
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.btn_recalculation);
            this.Controls.Add(this.bpmGridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVariableSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "变元设置";
            this.Load += new System.EventHandler(this.FrmVariableSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BPM.XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn varcode;
        private DevExpress.XtraGrid.Columns.GridColumn varname;
        private DevExpress.XtraGrid.Columns.GridColumn varvalue;
        private BPM.XtraControl.BPMXtraButton btn_recalculation;
        private BPM.XtraControl.BPMXtraButton btn_cancle;
    }
}
