namespace BPM.Presentation.MA
{
    partial class FrmAnalyseItemList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnalyseItemList));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.tv = new BPM.XtraControl.BPMTreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ccode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemtype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isshow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.status = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.ngToolStrip1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(792, 25);
            this.ngToolStrip1.TabIndex = 0;
            this.ngToolStrip1.Text = "ngToolStrip1";
            this.ngToolStrip1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Location = new System.Drawing.Point(0, 25);
            this.tv.Name = "tv";
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(160, 546);
            this.tv.TabIndex = 14;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(160, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 546);
            this.splitter1.TabIndex = 15;
            this.splitter1.TabStop = false;
            // 
            // bpmGridControl1
            // 
            this.bpmGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(163, 25);
            this.bpmGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(629, 546);
            this.bpmGridControl1.TabIndex = 16;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ccode,
            this.itemcode,
            this.itemname,
            this.itemtype,
            this.isshow,
            this.status});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // ccode
            // 
            this.ccode.Caption = "系统代码";
            this.ccode.FieldName = "ccode";
            this.ccode.Name = "ccode";
            this.ccode.OptionsColumn.AllowFocus = false;
            // 
            // itemcode
            // 
            this.itemcode.AppearanceHeader.Options.UseTextOptions = true;
            this.itemcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemcode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemcode.Caption = "项目代码";
            this.itemcode.FieldName = "itemcode";
            this.itemcode.Name = "itemcode";
            this.itemcode.OptionsColumn.AllowEdit = false;
            this.itemcode.OptionsColumn.AllowFocus = false;
            this.itemcode.Visible = true;
            this.itemcode.VisibleIndex = 0;
            this.itemcode.Width = 113;
            // 
            // itemname
            // 
            this.itemname.AppearanceHeader.Options.UseTextOptions = true;
            this.itemname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemname.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemname.Caption = "项目名称";
            this.itemname.FieldName = "itemname";
            this.itemname.Name = "itemname";
            this.itemname.OptionsColumn.AllowEdit = false;
            this.itemname.OptionsColumn.AllowFocus = false;
            this.itemname.Visible = true;
            this.itemname.VisibleIndex = 1;
            this.itemname.Width = 189;
            // 
            // itemtype
            // 
            this.itemtype.AppearanceHeader.Options.UseTextOptions = true;
            this.itemtype.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemtype.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemtype.Caption = "项目类别";
            this.itemtype.FieldName = "itemtype";
            this.itemtype.Name = "itemtype";
            this.itemtype.OptionsColumn.AllowEdit = false;
            this.itemtype.OptionsColumn.AllowFocus = false;
            this.itemtype.OptionsColumn.AllowSize = false;
            this.itemtype.Visible = true;
            this.itemtype.VisibleIndex = 2;
            this.itemtype.Width = 113;
            // 
            // isshow
            // 
            this.isshow.AppearanceHeader.Options.UseTextOptions = true;
            this.isshow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isshow.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isshow.Caption = "启用";
            this.isshow.FieldName = "isshow";
            this.isshow.Name = "isshow";
            this.isshow.OptionsColumn.AllowEdit = false;
            this.isshow.OptionsColumn.AllowFocus = false;
            this.isshow.OptionsColumn.AllowSize = false;
            this.isshow.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.isshow.Visible = true;
            this.isshow.VisibleIndex = 3;
            this.isshow.Width = 76;
            // 
            // status
            // 
            this.status.AppearanceHeader.Options.UseTextOptions = true;
            this.status.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.status.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.status.Caption = "状态";
            this.status.FieldName = "status";
            this.status.Name = "status";
            this.status.OptionsColumn.AllowEdit = false;
            this.status.OptionsColumn.AllowFocus = false;
            this.status.OptionsColumn.AllowSize = false;
            this.status.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.status.Visible = true;
            this.status.VisibleIndex = 4;
            this.status.Width = 74;
            // 
            // FrmAnalyseItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(792, 571);
            this.Controls.Add(this.bpmGridControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv);
            this.Controls.Add(this.ngToolStrip1);
            this.Name = "FrmAnalyseItemList";
            this.Text = "决策项目";
            this.Load += new System.EventHandler(this.FrmAnalyseItem_Load);
            this.ueCopy += new System.EventHandler(this.FrmAnalyseItemList_ueCopy);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private BPM.XtraControl.BPMTreeView tv;
        private System.Windows.Forms.Splitter splitter1;
        private BPM.XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ccode;
        private DevExpress.XtraGrid.Columns.GridColumn itemcode;
        private DevExpress.XtraGrid.Columns.GridColumn itemname;
        private DevExpress.XtraGrid.Columns.GridColumn itemtype;
        private DevExpress.XtraGrid.Columns.GridColumn isshow;
        private DevExpress.XtraGrid.Columns.GridColumn status;
    }
}
