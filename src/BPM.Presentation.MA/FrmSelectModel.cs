/*
 * A modal dialog for picking an analysis model. On load it builds the toolbar, binds an empty
 * four-column table to the grid and fills the group tree for OCode. Selecting a tree node queries
 * the models under that node's path and refills the same table. Save or a grid double-click
 * re-checks each selected row, stores its ccode and modelname in the public fields and closes with
 * OK. View opens each selected model read-only, and Exit sets Cancel. OCode and WhereQueryStr are
 * read at load and on node selection, so they must be set before the form is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NG.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.Framework;
using Hr.UIProcess.Common;
using BPM.UIProcess.MA;
using BPM.UIProcess.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
namespace BPM.Presentation.MA
{
    public class FrmSelectModel : BPM.XtraControl.BPMForm
    {
        public FrmSelectModel()
        {
            InitializeComponent();
            ueSave += new EventHandler(FrmSelectModel_ueSave);
            this.ueView += new EventHandler(FrmSelectModel_ueView);
            ueExit += new EventHandler(FrmSelectModel_ueExit);
        }
        #region 变量
        private DataTable modelDT;
        /// <summary>
        /// Holds the ccode of the last selected row after Save or double-click succeeds, and is
        /// read by the caller after DialogResult.OK. View also overwrites it but leaves modelName
        /// untouched.
        /// </summary>
        public string modelccode=string.Empty;
        public string modelName = string.Empty;
        /// <summary>
        /// Organization code used to build the tree and to filter the model list on node selection.
        /// </summary>
        public string OCode = string.Empty;
        /// <summary>
        /// 过滤用户自定义模型
        /// </summary>
        public string WhereQueryStr = string.Empty;
        #endregion

        #region 窗体操作
        private void FrmSelectModel_ueSave(object sender, EventArgs e)
        {
            try
            {
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }

                // Rows are handled only in row-select mode; in any other mode the handler does
                // nothing and the dialog stays open.
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    // With several rows selected, each row overwrites the fields, so the last row
                    // wins. The first row that no longer exists stops the loop before OK, leaving
                    // the fields holding that row's values.
                    foreach (int i in this.gridView1.GetSelectedRows())
                    {
                        DataRow dr = this.gridView1.GetDataRow(i);
                        modelccode = dr["ccode"].ToString();
                        modelName = dr["modelname"].ToString();
                        if (CheckDataIsExist(modelccode))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }
                    }
                    // Setting DialogResult ends the modal ShowDialog; the explicit Close covers a
                    // non-modal Show.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void FrmSelectModel_ueExit(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmSelectModel_ueView(object sender, EventArgs e)
        {
            try
            {
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }

                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    // Each selected row that still exists opens its own modal viewer, one after
                    // another.
                    foreach (int i in this.gridView1.GetSelectedRows())
                    {
                        DataRow dr = this.gridView1.GetDataRow(i);
                        modelccode = dr["ccode"].ToString();
                        if (CheckDataIsExist(modelccode))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }
                        FrmAnalyseModelEdit frm = new FrmAnalyseModelEdit();
                        frm.nTypes = Hr.UIProcess.Common.NavType.View;
                        frm.modelccode = modelccode;
                        // The viewer gets the application-wide OCode, not this form's OCode field.
                        frm.OCode = BPMAppInfoEntity.OCode;
                        frm.groutype = GroupsEntity.Egrouptype.AnalysisModel;
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void FrmSelectModel_Load(object sender, EventArgs e)
        {
            CreateToolBar();
            PageInit();
        }
        /// <summary>
        /// 设置工具栏
        /// </summary>
        private void CreateToolBar()
        {
            // The key string is passed as is to CreateButtonByKey, which builds the toolbar
            // buttons from it.
            ngToolStrip1.ButtonKey = "#0001100000000001";
            ngToolStrip1.CreateButtonByKey();
        }
        /// <summary>
        /// 页面初始化
        /// </summary>
        private void PageInit()
        {
            try
            {
                // The table is created before binding so the grid gets a non-null source. Any
                // exception here is shown and leaves the form open with whatever was built so far.
                CreateTable();

                SetTree();

                DataBind();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void CreateTable()
        {
            // The null check keeps a single table instance across calls, so the grid binding stays
            // valid.
            if (modelDT == null)
            {
                modelDT = new DataTable();
                modelDT.Columns.Add("ccode");
                modelDT.Columns.Add("modelcode");
                modelDT.Columns.Add("modelname");
                modelDT.Columns.Add("remark");
            }
        }

        private void SetTree()
        {
            CreateTree();
            // Expects CreateTree to have added at least one root node; with none, the index throws
            // and PageInit reports the error.
            tv.Nodes[0].Expand();
        }

        private void CreateTree()
        {
            GroupsUIP uip = new GroupsUIP();
            GroupsEntity.Egrouptype grouptype = GroupsEntity.Egrouptype.AnalysisModel;
            // The group type is passed both as the enum value and as its name.
            uip.CreateTree(tv, grouptype, grouptype.ToString(), OCode);
        }

        private void DataBind()
        {
            // The grid stays empty until a tree node is selected and SetModelTable fills the
            // table.
            bpmGridControl1.DataSource = modelDT;
        }

        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node whose Tag is null gets the path "-1" instead of a group's full path.
            GroupsEntity ge = (GroupsEntity)tv.SelectedNode.Tag;
            AnalyseModelFilter filter = new AnalyseModelFilter();
            DataTable dt = new DataTable();
            if (ge != null)
            {
                filter.Fullpath = ge.FullPath;
            }
            else
            {
                filter.Fullpath = "-1";
            }

            if (WhereQueryStr != string.Empty)
            { filter.WhereQueryStr = WhereQueryStr; }
            filter.Ocode = OCode;
            filter.Refreshman = BPMAppInfoEntity.LoginID;
            // Restricts the query to analyse-base models.
            filter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;
            dt = new AnalyseModelUIP().GetListByShare(filter);
            SetModelTable(dt);
        }
        private void SetModelTable(DataTable dt)
        {
            if (modelDT != null)
            {
                // The table is cleared and refilled rather than replaced, so the grid columns keep
                // their FieldName mapping. ToString turns DBNull values into empty strings.
                modelDT.Rows.Clear();
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow nrow = modelDT.NewRow();
                // Positions 0 to 3 follow the column order in CreateTable. For example, a result
                // with 3 rows produces 3 rows with the same four values.
                nrow[0] = dt.Rows[i]["ccode"].ToString();
                nrow[1] = dt.Rows[i]["modelcode"].ToString();
                nrow[2] = dt.Rows[i]["modelname"].ToString();
                nrow[3] = dt.Rows[i]["remark"].ToString();
                modelDT.Rows.Add(nrow);
            }
            bpmGridControl1.DataSource = modelDT;
        }
        /// <summary>
        /// 检查所选数据是否仍然存在。
        /// </summary>
        /// <returns>true:不存在该数据 false:存在该数据</returns>
        private bool CheckDataIsExist(string ccode)
        {
            // Matches by Relactioncode with the logged-in user and the application-wide OCode; no
            // Fullpath or Source is set here.
            AnalyseModelFilter filter = new AnalyseModelFilter();
            filter.Relactioncode = ccode;
            filter.Refreshman = BPMAppInfoEntity.LoginID;
            filter.Ocode = BPMAppInfoEntity.OCode;
            AnalyseModelUIP uip = new AnalyseModelUIP();
            DataTable dt = uip.GetListByShare(filter);
            // Any matching row means the model still exists and gives false; an empty result gives
            // true, which callers treat as deleted.
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 窗体事件

        /// <summary>
        /// Same selection, existence check and OK close as FrmSelectModel_ueSave.
        /// </summary>
        private void bpmGridControl1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }

                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in this.gridView1.GetSelectedRows())
                    {
                        DataRow dr = this.gridView1.GetDataRow(i);
                        modelccode = dr["ccode"].ToString();
                        modelName = dr["modelname"].ToString();
                        if (CheckDataIsExist(modelccode))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }
                    }
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private BPM.XtraControl.BPMTreeView tv;
        private System.Windows.Forms.Splitter splitter1;
        private BPM.XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn modelcode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn remark;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the components created with it, such as
            // imageList1.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectModel));
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tv = new BPM.XtraControl.BPMTreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.modelcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.remark = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ngToolStrip1
            // 
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(662, 25);
            this.ngToolStrip1.TabIndex = 0;
            this.ngToolStrip1.Text = "ngToolStrip1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "folderopen.gif");
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Location = new System.Drawing.Point(0, 25);
            this.tv.Name = "tv";
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(160, 403);
            this.tv.TabIndex = 4;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(160, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 403);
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
            this.bpmGridControl1.Size = new System.Drawing.Size(499, 403);
            this.bpmGridControl1.TabIndex = 6;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.modelcode,
            this.gridColumn1,
            this.remark});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // modelcode
            // 
            this.modelcode.AppearanceHeader.Options.UseTextOptions = true;
            this.modelcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modelcode.Caption = "基础模型代码";
            this.modelcode.FieldName = "modelcode";
            this.modelcode.Name = "modelcode";
            this.modelcode.OptionsColumn.AllowEdit = false;
            this.modelcode.OptionsColumn.AllowFocus = false;
            this.modelcode.Visible = true;
            this.modelcode.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "基础模型名称";
            this.gridColumn1.FieldName = "modelname";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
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
            // FrmSelectModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 428);
            this.Controls.Add(this.bpmGridControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv);
            this.Controls.Add(this.ngToolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectModel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基础模型选择";
            this.Load += new System.EventHandler(this.FrmSelectModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
