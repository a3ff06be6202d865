using BPM.XtraControl;
namespace BPM.Presentation.MA
{
    partial class FrmSelectItem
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectItem));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.tv = new BPM.XtraControl.BPMTreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.itemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.remark = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "folderopen.gif");
            // 
            // ngToolStrip1
            // 
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(717, 25);
            this.ngToolStrip1.TabIndex = 0;
            this.ngToolStrip1.Text = "ngToolStrip1";
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Location = new System.Drawing.Point(0, 25);
            this.tv.Name = "tv";
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(160, 353);
            this.tv.TabIndex = 4;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(160, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 353);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // bpmGridControl1
            // 
            this.bpmGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(163, 25);
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(554, 353);
            this.bpmGridControl1.TabIndex = 6;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.itemcode,
            this.itemname,
            this.remark});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // itemcode
            // 
            this.itemcode.AppearanceHeader.Options.UseTextOptions = true;
            this.itemcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemcode.Caption = "项目代码";
            this.itemcode.FieldName = "itemcode";
            this.itemcode.Name = "itemcode";
            this.itemcode.OptionsColumn.AllowEdit = false;
            this.itemcode.OptionsColumn.AllowFocus = false;
            this.itemcode.Visible = true;
            this.itemcode.VisibleIndex = 0;
            // 
            // itemname
            // 
            this.itemname.AppearanceHeader.Options.UseTextOptions = true;
            this.itemname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemname.Caption = "项目名称";
            this.itemname.FieldName = "itemname";
            this.itemname.Name = "itemname";
            this.itemname.OptionsColumn.AllowEdit = false;
            this.itemname.OptionsColumn.AllowFocus = false;
            this.itemname.Visible = true;
            this.itemname.VisibleIndex = 1;
            // 
            // remark
            // 
            this.remark.AppearanceHeader.Options.UseTextOptions = true;
            this.remark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remark.Caption = "备注";
            this.remark.FieldName = "remark";
            this.remark.Name = "remark";
            this.remark.OptionsColumn.AllowEdit = false;
            this.remark.OptionsColumn.AllowFocus = false;
            this.remark.Visible = true;
            this.remark.VisibleIndex = 2;
            // 
            // FrmSelectItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 378);
            this.Controls.Add(this.bpmGridControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv);
            this.Controls.Add(this.ngToolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目选择";
            this.Load += new System.EventHandler(this.FrmSelectItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private BPMTreeView tv;
        private System.Windows.Forms.Splitter splitter1;
        private BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn itemcode;
        private DevExpress.XtraGrid.Columns.GridColumn itemname;
        private DevExpress.XtraGrid.Columns.GridColumn remark;
    }
}
