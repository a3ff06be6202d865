/*
 * Modal picker for analysis items. The left tree lists 分析项目组 groups for OCode, and selecting a
 * node fills the grid with that group's items, filtered by itemmode, isshow and OCode. Callers set
 * those public fields before showing the form and read itemcodes after a DialogResult of OK. On
 * load the toolbar is built, the itemDT table is created once and bound, and the tree is
 * populated; each later node selection clears and refills that same table. Save and grid
 * double-click run the same check-and-collect steps, while View opens the focused item read-only
 * in FrmAnalyseItemEdit.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using BPM.Framework;
using BPM.XtraControl;

using Hr.UIProcess.Common;
using System.Collections;
using BPM.Presentation.Common;

using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.UIProcess.Common;
using BPM.DataEntity.Common;

namespace BPM.Presentation.MA
{
    public partial class FrmSelectItem : BPMForm
    {
        /// <summary>
        /// Filled with the itemcode column, not ccode, of each selected row when a choice is
        /// confirmed; it is cleared at the start of each attempt.
        /// </summary>
        public ArrayList itemcodes =new ArrayList();
        /// <summary>
        /// Created once by CreateTable and reused as the grid's data source; SetItemTable empties
        /// and refills it instead of replacing it.
        /// </summary>
        DataTable itemDT;
        public int itemmode = 0;
        public string OCode = string.Empty;
        public int isshow = 0;

        public FrmSelectItem()
        {
            InitializeComponent();
            // Toolbar buttons raise these events, and which buttons exist depends on the ButtonKey
            // set in CreateToolBar.
            ueSave += FrmSelectItem_ueSave;
            ueView += FrmSelectItem_ueView;
            ueExit += FrmSelectItem_ueExit;
        }

        void FrmSelectItem_ueExit(object sender, EventArgs e)
        {
             this.DialogResult = DialogResult.Cancel;
        }

        void FrmSelectItem_ueView(object sender, EventArgs e)
        {
            if (gridView1.SelectedRowsCount < 1)
            {
                BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                return;
            }
            string ccode = "";
            // View works on the focused row, not on the selection, and takes its ccode only when
            // the grid is in row-select mode.
            if (gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
            {
                DataRow dr = this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle);
                ccode = dr[0].ToString();
            }
            //check item is del or no 
            if (CheckDataIsExist(ccode))
            {
                BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                return;
            }

            // The tree's selected node must exist and carry a GroupsEntity in Tag; that entity is
            // passed to the editor together with the item code.
            GroupsEntity gp = (GroupsEntity)tv.SelectedNode.Tag;
            FrmAnalyseItemEdit frm = new FrmAnalyseItemEdit();
            frm.itemccode = ccode;
            frm.gpEntity = gp;
            frm.nType = NavType.ViewRecord;
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// Returns true when the lookup by ccode finds no rows and false when at least one row
        /// comes back, so callers read true as "the record has been removed".
        /// </summary>
        private bool CheckDataIsExist(string ccode)
        {
            AnalyseItemFilter filter = new AnalyseItemFilter();
            filter.Ccode = ccode;

            DataTable dt = new AnalyseItemUIP().GetTableList(filter);
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        private void FrmSelectItem_Load(object sender, EventArgs e)
        {
            // Order matters: the table must exist before DataBind binds it, and the tree is built
            // in between.
            CreateToolBar();
            
            PageInit();
        }

        private void CreateToolBar()
        {
            this.ngToolStrip1.ButtonKey = "#0001100000000001";
            this.ngToolStrip1.CreateButtonByKey();
        }

        private void PageInit()
        {
            try
            {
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

            // The guard makes a second call keep the existing table and its rows. Columns are
            // untyped and are added in the order SetItemTable fills by index, 0 to 5.
            if (itemDT == null)
            {
                itemDT = new DataTable();
                itemDT.Columns.Add("ccode");
                itemDT.Columns.Add("itemcode");
                itemDT.Columns.Add("itemname");
                itemDT.Columns.Add("itemtype");
                itemDT.Columns.Add("isshow");
                itemDT.Columns.Add("remark");

               
            }
        }

        private void SetTree()
        {
            CreateTree();
            // Requires CreateTree to produce at least one root node; an empty tree throws here,
            // and PageInit's catch shows the error.
            tv.Nodes[0].Expand();
        }

        private void DataBind()
        {
            bpmGridControl1.DataSource = itemDT;
        }

        private void CreateTree()
        {

            GroupsUIP uip = new GroupsUIP();
            GroupsEntity.Egrouptype et = GroupsEntity.Egrouptype.分析项目组;
            uip.CreateTree(this.tv, et, et.ToString(),OCode);
        }

        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            GroupsEntity en = (GroupsEntity)tv.SelectedNode.Tag;
            SelectNode(en);
        }

        private void SelectNode(GroupsEntity entity)
        {
            AnalyseItemFilter filter = new AnalyseItemFilter();
            DataTable dt = new DataTable();
            if (entity!=null)
            {
                 filter.Fullpath = entity.FullPath;
            }
            else
            {
                 // A node whose Tag holds no GroupsEntity queries with the full path "-1" instead
                 // of a group path.
                 filter.Fullpath = "-1";
            }
           
            filter.Itemmode = itemmode;
            filter.Ocode = OCode;
            filter.Itemgenus = 0;
            filter.Isshow = isshow;
            dt = new AnalyseItemUIP().GetTableList(filter);
            SetItemTable(dt);

        }

        private void SetItemTable(DataTable dt)
        {
            if (itemDT != null)
            {
                itemDT.Rows.Clear();
            }

            // One grid row per fetched item. An itemtype of "-1" gets the fixed label 项目组, and any
            // other value is looked up as a group code, which costs one GetInfo call per row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = itemDT.NewRow();
                dr[0] = dt.Rows[i]["ccode"].ToString();
                dr[1] = dt.Rows[i]["itemcode"].ToString();
                dr[2] = dt.Rows[i]["itemname"].ToString();
                if (dt.Rows[i]["itemtype"].ToString() != "-1")
                {
                    GroupsFilter filter = new GroupsFilter();
                    filter.Ccode = dt.Rows[i]["itemtype"].ToString();
                    GroupsEntity en = new GroupsUIP().GetInfo(filter);
                    dr[3] = en.Groupname;
                }
                else
                {
                    dr[3] = "项目组";
                }
                // isshow must be an integer string, or int.Parse throws; the number is cast to
                // Eisshow before it is stored.
                dr[4] = (AnalyseItemEntity.Eisshow)int.Parse(dt.Rows[i]["isshow"].ToString());
                dr[5] = dt.Rows[i]["remark"].ToString(); 
                itemDT.Rows.Add(dr);
            }
            bpmGridControl1.DataSource = itemDT;
        }

        private void FrmSelectItem_ueSave(object sender, EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                // Only row-select mode collects anything; in other modes the handler returns
                // without setting a result.
                if (gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    itemcodes.Clear();
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        DataRow dr = gridView1.GetDataRow(i);

                        // The first selected row whose item no longer exists stops the confirm,
                        // leaving itemcodes partly filled and the dialog open.
                        if (CheckDataIsExist(dr["ccode"].ToString()))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }
                        itemcodes.Add(dr["itemcode"].ToString());
                    }
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same steps as FrmSelectItem_ueSave, so a double-click confirms the current
        /// selection; a change to one handler needs the same change in the other.
        /// </summary>
        private void bpmGridControl1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                if (gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    itemcodes.Clear();
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        DataRow dr = gridView1.GetDataRow(i);

                        if (CheckDataIsExist(dr["ccode"].ToString()))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }
                        itemcodes.Add(dr["itemcode"].ToString());
                    }
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

       
    }
}
