/*
 * A report-analysis form. A tree on the left, filled by SynthetizeAnalyseUIP, narrows the
 * read-only grid on the right to the records for the selected group, accounting period and report
 * type. Double-clicking the grid, or the form's view action, opens the focused record's report in
 * a modal LForms window. Load and refresh share one handler, so a refresh rebuilds the toolbar and
 * reloads the tree.
 */
namespace BPM.Presentation.MA
{
    using BPM.DataEntity.Common;
    using BPM.DataEntity.MA;
    using BPM.UIProcess.MA;
    using BPM.XtraControl;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using NG.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmSynthetizeAnalyse : BPMForm
    {
        private IContainer components;
        private Splitter splitter1;
        private BPMGridControl bpmGridControl1;
        private GridView gridView1;
        private GridColumn g_code;
        private GridColumn mon;
        private GridColumn b_type;
        private GridColumn b_num;
        private GridColumn t_code;
        private GridColumn memo;
        private GridColumn dep_code;
        private ImageList imageList1;
        private NGToolStrip ngToolStrip1;
        private NGTreeView tv;

        public FrmSynthetizeAnalyse()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Double-clicking behaves the same as the toolbar view action; both go through
        /// UnfurlReport.
        /// </summary>
        private void bpmGridControl1_DoubleClick(object sender, EventArgs e)
        {
            this.UnfurlReport();
        }

        private void CreateToolBar()
        {
            // CreateButtonByKey builds the buttons from this key, so ButtonKey must be assigned
            // before that call.
            this.ngToolStrip1.ButtonKey = "#0000101000000111";
            this.ngToolStrip1.CreateButtonByKey();
            // Relabels the tbb_create button that the key produced, with the same caption and
            // tooltip.
            this.ngToolStrip1.SetButtonProperty("tbb_create", "查看", "查看", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also wired to ueRefresh. If the UI process adds no root node, Nodes[0] throws, and the
        /// catch shows that error message.
        /// </summary>
        private void FrmSynthetizeAnalyse_Load(object sender, EventArgs e)
        {
            try
            {
                this.CreateToolBar();
                SynthetizeAnalyseUIP tp = new SynthetizeAnalyseUIP();
                tp.CreateTree(this.tv);
                this.tv.Nodes[0].Expand();
            }
            catch (Exception exception)
            {
                BPM.Framework.BPM.ShowError(exception.Message);
            }
        }

        private void FrmSynthetizeAnalyse_ueView(object sender, EventArgs e)
        {
            this.UnfurlReport();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSynthetizeAnalyse));
            this.ngToolStrip1 = new NGToolStrip();
            this.tv = new NGTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bpmGridControl1 = new BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.g_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.b_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.b_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.t_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dep_code = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(0x318, 0x19);
            this.ngToolStrip1.TabIndex = 0;
            this.ngToolStrip1.Text = "ngToolStrip1";
            this.ngToolStrip1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Location = new System.Drawing.Point(0, 0x19);
            this.tv.Name = "tv";
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(190, 0x21d);
            this.tv.TabIndex = 1;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "folderopen.gif");
            this.splitter1.Location = new System.Drawing.Point(190, 0x19);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 0x21d);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.bpmGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(0xc1, 0x19);
            this.bpmGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(0x257, 0x21d);
            this.bpmGridControl1.TabIndex = 3;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.g_code, this.mon, this.b_type, this.b_num, this.t_code, this.memo, this.dep_code });
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.g_code.AppearanceHeader.Options.UseTextOptions = true;
            this.g_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g_code.Caption = "报表组";
            this.g_code.FieldName = "g_code";
            this.g_code.Name = "g_code";
            this.g_code.OptionsColumn.AllowEdit = false;
            this.g_code.OptionsColumn.AllowFocus = false;
            this.g_code.Visible = true;
            this.g_code.VisibleIndex = 0;
            this.g_code.Width = 0x52;
            this.mon.AppearanceCell.Options.UseTextOptions = true;
            this.mon.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mon.AppearanceHeader.Options.UseTextOptions = true;
            this.mon.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mon.Caption = "会计期";
            this.mon.FieldName = "mon";
            this.mon.Name = "mon";
            this.mon.OptionsColumn.AllowEdit = false;
            this.mon.OptionsColumn.AllowFocus = false;
            this.mon.Visible = true;
            this.mon.VisibleIndex = 1;
            this.mon.Width = 0x3b;
            this.b_type.AppearanceHeader.Options.UseTextOptions = true;
            this.b_type.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.b_type.Caption = "报表类别";
            this.b_type.FieldName = "b_type";
            this.b_type.Name = "b_type";
            this.b_type.OptionsColumn.AllowEdit = false;
            this.b_type.OptionsColumn.AllowFocus = false;
            this.b_type.Visible = true;
            this.b_type.VisibleIndex = 2;
            this.b_type.Width = 70;
            this.b_num.AppearanceCell.Options.UseTextOptions = true;
            this.b_num.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.b_num.AppearanceHeader.Options.UseTextOptions = true;
            this.b_num.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.b_num.Caption = "附表号";
            this.b_num.FieldName = "b_num";
            this.b_num.Name = "b_num";
            this.b_num.OptionsColumn.AllowEdit = false;
            this.b_num.OptionsColumn.AllowFocus = false;
            this.b_num.Visible = true;
            this.b_num.VisibleIndex = 3;
            this.b_num.Width = 0x42;
            this.t_code.AppearanceHeader.Options.UseTextOptions = true;
            this.t_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.t_code.Caption = "报表属性";
            this.t_code.FieldName = "t_code";
            this.t_code.Name = "t_code";
            this.t_code.OptionsColumn.AllowEdit = false;
            this.t_code.OptionsColumn.AllowFocus = false;
            this.t_code.Visible = true;
            this.t_code.VisibleIndex = 4;
            this.t_code.Width = 0x51;
            this.memo.AppearanceHeader.Options.UseTextOptions = true;
            this.memo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.memo.Caption = "备注(报表名称)";
            this.memo.FieldName = "memo";
            this.memo.Name = "memo";
            this.memo.OptionsColumn.AllowEdit = false;
            this.memo.OptionsColumn.AllowFocus = false;
            this.memo.Visible = true;
            this.memo.VisibleIndex = 5;
            this.memo.Width = 0x73;
            this.dep_code.AppearanceHeader.Options.UseTextOptions = true;
            this.dep_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dep_code.Caption = "单位名称";
            this.dep_code.FieldName = "dep_code";
            this.dep_code.Name = "dep_code";
            this.dep_code.OptionsColumn.AllowEdit = false;
            this.dep_code.OptionsColumn.AllowFocus = false;
            this.dep_code.Visible = true;
            this.dep_code.VisibleIndex = 6;
            this.dep_code.Width = 0x69;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x318, 0x236);
            base.Controls.Add(this.bpmGridControl1);
            base.Controls.Add(this.splitter1);
            base.Controls.Add(this.tv);
            base.Controls.Add(this.ngToolStrip1);
            base.Name = "FrmSynthetizeAnalyse";
            base.ShowInTaskbar = false;
            this.Text = "报表分析";
            base.ueView += new System.EventHandler(this.FrmSynthetizeAnalyse_ueView);
            base.ueRefresh += new System.EventHandler(this.FrmSynthetizeAnalyse_Load);
            base.Load += new System.EventHandler(this.FrmSynthetizeAnalyse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// An empty group code or "-1" means no group filter, and a period of 0 means no period
        /// filter. The organisation code is always added to the filter.
        /// </summary>
        private void SelectNode(string groupcode, int moncode, string typecode)
        {
            SynthetizeAnalyseFilter filter = new SynthetizeAnalyseFilter();
            if ((groupcode != string.Empty) && (groupcode != "-1"))
            {
                filter.G_code = groupcode;
            }
            if (moncode != 0)
            {
                filter.Mon = moncode;
            }
            if (typecode != string.Empty)
            {
                filter.T_code = typecode;
            }
            filter.Ocode = BPMAppInfoEntity.OCode;
            DataTable list = new SynthetizeAnalyseUIP().GetList(filter);
            // Replaces each numeric b_type with the name of the matching Eb_type member, so the
            // grid shows names rather than numbers.
            for (int i = 0; i < list.Rows.Count; i++)
            {
                list.Rows[i]["b_type"] = ((SynthetizeAnalyseEntity.Eb_type)Convert.ToInt32(list.Rows[i]["b_type"])).ToString();
            }
            this.bpmGridControl1.DataSource = list;
            // Centres the period and attachment-number cells again after the data source is bound.
            this.gridView1.Columns["mon"].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridView1.Columns["b_num"].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        }

        /// <summary>
        /// Reads the tree's three levels. A node whose text holds one of the four group labels
        /// filters by group only. A node whose text holds the period label takes its group from its
        /// parent and parses its own Name as the period. Any other node is a type node: its
        /// parent's Name is the period and its grandparent's Name, if there is one, is the group.
        /// For example, type node "T1" under period "3" under group "G1" calls SelectNode("G1", 3,
        /// "T1").
        /// </summary>
        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                string groupcode = string.Empty;
                string typecode = string.Empty;
                int moncode = 0;
                if (((this.tv.SelectedNode.Text.Contains("报表模版") || this.tv.SelectedNode.Text.Contains("合并报表")) || this.tv.SelectedNode.Text.Contains("普通报表")) || this.tv.SelectedNode.Text.Contains("报表目录"))
                {
                    groupcode = this.tv.SelectedNode.Name;
                }
                else if (this.tv.SelectedNode.Text.Contains("会计期"))
                {
                    groupcode = this.tv.SelectedNode.Parent.Name;
                    moncode = Convert.ToInt32(this.tv.SelectedNode.Name);
                }
                else
                {
                    if (this.tv.SelectedNode.Parent.Parent != null)
                    {
                        groupcode = this.tv.SelectedNode.Parent.Parent.Name;
                    }
                    moncode = Convert.ToInt32(this.tv.SelectedNode.Parent.Name);
                    typecode = this.tv.SelectedNode.Name;
                }
                this.SelectNode(groupcode, moncode, typecode);
            }
            catch (Exception exception)
            {
                BPM.Framework.BPM.ShowError(exception.Message);
            }
        }

        /// <summary>
        /// Requires at least one selected row, but reads the focused row's "id" to load that
        /// report's data table into the modal viewer.
        /// </summary>
        private void UnfurlReport()
        {
            try
            {
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                DataRow dataRow = this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle);
                SynthetizeAnalyseFilter filter = new SynthetizeAnalyseFilter();
                filter.ID = Convert.ToInt32(dataRow["id"]);
                new SynthetizeAnalyseUIP().GetInfo(filter);
                DataTable reportDataTable = new SynthetizeAnalyseUIP().GetReportDataTable(filter);
                LForms forms = new LForms();
                forms.OpenType = LForms.EOpenType.OpenReport;
                forms.ReportDataTable = reportDataTable;
                forms.ShowDialog();
            }
            catch (Exception exception)
            {
                BPM.Framework.BPM.ShowError(exception.Message);
            }
        }
    }
}
