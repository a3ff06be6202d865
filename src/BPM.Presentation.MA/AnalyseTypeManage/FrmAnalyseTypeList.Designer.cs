namespace BPM.Presentation.MA
{
    partial class FrmAnalyseTypeList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.gridtypelist = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ccode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typecode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attribute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridtypelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // ngToolStrip1
            // 
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(792, 25);
            this.ngToolStrip1.TabIndex = 0;
            this.ngToolStrip1.Text = "ngToolStrip1";
            // 
            // gridtypelist
            // 
            this.gridtypelist.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridtypelist.EmbeddedNavigator
            // 
            this.gridtypelist.EmbeddedNavigator.Name = "";
            this.gridtypelist.Location = new System.Drawing.Point(0, 25);
            this.gridtypelist.MainView = this.gridView1;
            this.gridtypelist.Name = "gridtypelist";
            this.gridtypelist.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2});
            this.gridtypelist.Size = new System.Drawing.Size(792, 546);
            this.gridtypelist.TabIndex = 2;
            this.gridtypelist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridtypelist.DoubleClick += new System.EventHandler(this.gridtypelist_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ccode,
            this.typecode,
            this.typename,
            this.attribute,
            this.remark});
            this.gridView1.GridControl = this.gridtypelist;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // ccode
            // 
            this.ccode.Caption = "系统代码";
            this.ccode.FieldName = "ccode";
            this.ccode.Name = "ccode";
            this.ccode.OptionsColumn.AllowFocus = false;
            // 
            // typecode
            // 
            this.typecode.AppearanceHeader.Options.UseTextOptions = true;
            this.typecode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.typecode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.typecode.Caption = "类型代码";
            this.typecode.FieldName = "typecode";
            this.typecode.Name = "typecode";
            this.typecode.OptionsColumn.AllowEdit = false;
            this.typecode.OptionsColumn.AllowFocus = false;
            this.typecode.Visible = true;
            this.typecode.VisibleIndex = 0;
            this.typecode.Width = 153;
            // 
            // typename
            // 
            this.typename.AppearanceHeader.Options.UseTextOptions = true;
            this.typename.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.typename.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.typename.Caption = "类型名称";
            this.typename.FieldName = "typename";
            this.typename.Name = "typename";
            this.typename.OptionsColumn.AllowEdit = false;
            this.typename.OptionsColumn.AllowFocus = false;
            this.typename.Visible = true;
            this.typename.VisibleIndex = 1;
            this.typename.Width = 207;
            // 
            // attribute
            // 
            this.attribute.AppearanceHeader.Options.UseTextOptions = true;
            this.attribute.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.attribute.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.attribute.Caption = "类型属性";
            this.attribute.ColumnEdit = this.repositoryItemComboBox1;
            this.attribute.FieldName = "attribute";
            this.attribute.Name = "attribute";
            this.attribute.OptionsColumn.AllowEdit = false;
            this.attribute.OptionsColumn.AllowFocus = false;
            this.attribute.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.attribute.OptionsColumn.FixedWidth = true;
            this.attribute.Visible = true;
            this.attribute.VisibleIndex = 2;
            this.attribute.Width = 104;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // remark
            // 
            this.remark.AppearanceHeader.Options.UseTextOptions = true;
            this.remark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.remark.Caption = "备注";
            this.remark.FieldName = "remark";
            this.remark.Name = "remark";
            this.remark.OptionsColumn.AllowEdit = false;
            this.remark.OptionsColumn.AllowFocus = false;
            this.remark.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.remark.Visible = true;
            this.remark.VisibleIndex = 3;
            this.remark.Width = 307;
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // FrmAnalyseTypeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(792, 571);
            this.Controls.Add(this.gridtypelist);
            this.Controls.Add(this.ngToolStrip1);
            this.Name = "FrmAnalyseType";
            this.Text = "决策类型";
            this.Load += new System.EventHandler(this.FrmAnalyseType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridtypelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private BPM.XtraControl.BPMGridControl gridtypelist;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ccode;
        private DevExpress.XtraGrid.Columns.GridColumn typecode;
        private DevExpress.XtraGrid.Columns.GridColumn typename;
        private DevExpress.XtraGrid.Columns.GridColumn attribute;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn remark;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
    }
}
