namespace BPM.Presentation.MA
{
    partial class FrmVariableList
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
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.gridtypelist = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ccode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varvalue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vartype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vargenus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varstatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridtypelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ngToolStrip1
            // 
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(792, 25);
            this.ngToolStrip1.TabIndex = 0;
            this.ngToolStrip1.Text = "ngToolStrip1";
            // 
            // gridtypelist
            // 
            this.gridtypelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridtypelist.EmbeddedNavigator.Name = "";
            this.gridtypelist.Location = new System.Drawing.Point(0, 25);
            this.gridtypelist.LookAndFeel.SkinName = "Lilian";
            this.gridtypelist.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridtypelist.MainView = this.gridView1;
            this.gridtypelist.Name = "gridtypelist";
            this.gridtypelist.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gridtypelist.Size = new System.Drawing.Size(792, 546);
            this.gridtypelist.TabIndex = 4;
            this.gridtypelist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridtypelist.DoubleClick += new System.EventHandler(this.gridtypelist_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ccode,
            this.varcode,
            this.varname,
            this.varvalue,
            this.vartype,
            this.vargenus,
            this.varstatus});
            this.gridView1.GridControl = this.gridtypelist;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // ccode
            // 
            this.ccode.AppearanceHeader.Options.UseTextOptions = true;
            this.ccode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ccode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ccode.Caption = "系统编号";
            this.ccode.FieldName = "ccode";
            this.ccode.Name = "ccode";
            this.ccode.OptionsColumn.AllowEdit = false;
            this.ccode.OptionsColumn.AllowFocus = false;
            this.ccode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // varcode
            // 
            this.varcode.AppearanceHeader.Options.UseTextOptions = true;
            this.varcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varcode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.varcode.Caption = "变元代码";
            this.varcode.FieldName = "varcode";
            this.varcode.Name = "varcode";
            this.varcode.OptionsColumn.AllowEdit = false;
            this.varcode.OptionsColumn.AllowFocus = false;
            this.varcode.Visible = true;
            this.varcode.VisibleIndex = 0;
            this.varcode.Width = 138;
            // 
            // varname
            // 
            this.varname.AppearanceHeader.Options.UseTextOptions = true;
            this.varname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varname.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.varname.Caption = "变元名称";
            this.varname.FieldName = "varname";
            this.varname.Name = "varname";
            this.varname.OptionsColumn.AllowEdit = false;
            this.varname.OptionsColumn.AllowFocus = false;
            this.varname.Visible = true;
            this.varname.VisibleIndex = 1;
            this.varname.Width = 168;
            // 
            // varvalue
            // 
            this.varvalue.AppearanceHeader.Options.UseTextOptions = true;
            this.varvalue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varvalue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.varvalue.Caption = "变元值";
            this.varvalue.FieldName = "varvalue";
            this.varvalue.Name = "varvalue";
            this.varvalue.OptionsColumn.AllowEdit = false;
            this.varvalue.OptionsColumn.AllowFocus = false;
            this.varvalue.Visible = true;
            this.varvalue.VisibleIndex = 2;
            this.varvalue.Width = 152;
            // 
            // vartype
            // 
            this.vartype.AppearanceHeader.Options.UseTextOptions = true;
            this.vartype.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vartype.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.vartype.Caption = "变元类型";
            this.vartype.FieldName = "vartype";
            this.vartype.Name = "vartype";
            this.vartype.OptionsColumn.AllowEdit = false;
            this.vartype.OptionsColumn.AllowFocus = false;
            this.vartype.OptionsColumn.AllowSize = false;
            this.vartype.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.vartype.Visible = true;
            this.vartype.VisibleIndex = 3;
            this.vartype.Width = 111;
            // 
            // vargenus
            // 
            this.vargenus.AppearanceHeader.Options.UseTextOptions = true;
            this.vargenus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vargenus.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.vargenus.Caption = "变元属性";
            this.vargenus.FieldName = "vargenus";
            this.vargenus.Name = "vargenus";
            this.vargenus.OptionsColumn.AllowEdit = false;
            this.vargenus.OptionsColumn.AllowFocus = false;
            this.vargenus.OptionsColumn.AllowSize = false;
            this.vargenus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.vargenus.Width = 107;
            // 
            // varstatus
            // 
            this.varstatus.AppearanceHeader.Options.UseTextOptions = true;
            this.varstatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varstatus.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.varstatus.Caption = "变元状态";
            this.varstatus.FieldName = "varstatus";
            this.varstatus.Name = "varstatus";
            this.varstatus.OptionsColumn.AllowEdit = false;
            this.varstatus.OptionsColumn.AllowFocus = false;
            this.varstatus.OptionsColumn.AllowSize = false;
            this.varstatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.varstatus.Visible = true;
            this.varstatus.VisibleIndex = 4;
            this.varstatus.Width = 95;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // FrmVariableList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(792, 571);
            this.Controls.Add(this.gridtypelist);
            this.Controls.Add(this.ngToolStrip1);
            this.Name = "FrmVariableList";
            this.Text = "变元管理";
            this.Load += new System.EventHandler(this.FrmVariableList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridtypelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private BPM.XtraControl.BPMGridControl gridtypelist;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ccode;
        private DevExpress.XtraGrid.Columns.GridColumn varcode;
        private DevExpress.XtraGrid.Columns.GridColumn varname;
        private DevExpress.XtraGrid.Columns.GridColumn varvalue;
        private DevExpress.XtraGrid.Columns.GridColumn vartype;
        private DevExpress.XtraGrid.Columns.GridColumn vargenus;
        private DevExpress.XtraGrid.Columns.GridColumn varstatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;



    }
}
