/*
 * Lists analysis items for the current organisation code in a grid, filtered by the group chosen
 * in the left-hand tree, and runs add, edit, copy, view, delete, query and import through modal
 * dialogs, chiefly FrmAnalyseItemEdit. Load stores OCode, builds the toolbar, then creates the
 * backing table itemDT, builds the tree and binds the grid. Tree selection and queries refill
 * itemDT through SetItemTable. The BPMShowAdd, BPMShowUpdte and BPMShowDelete overrides receive a
 * saved entity and patch the bound table in place instead of reloading it. Edit and delete take a
 * CheckOut lock on "epm_analyseitem" before acting, and most handlers report exceptions through
 * BPM.Framework.BPM.ShowError.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using NG.Windows.Forms;
using NG.Windows.View.Base;
using Microsoft.Office.Interop.Word;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using BPM.XtraControl;
using Hr.UIProcess.Common;
using BPM.DataEntity.Common;
using BPM.DataEntity.IC;
using BPM.DataEntity.MA;
using BPM.DataEntity.BD;
using BPM.UIProcess.Common;
using BPM.UIProcess.IC;
using BPM.UIProcess.MA;
using BPM.UIProcess.BD;
using BPM.Presentation.IC;
using BPM.Framework;

namespace BPM.Presentation.MA
{
    public partial class FrmAnalyseItemList : BPM.XtraControl.BPMForm
    {
        private NavType nType;

        #region 工具条操作菜单按钮

        /// <summary>
        /// 添加
        /// </summary>
        private void FrmAnalyseItem_ueAdd(object sender, System.EventArgs e)
        {
            // The tree's selected node supplies the group for the new item. With no node selected,
            // SelectedNode is null, the first access throws, and the catch shows the message
            // instead of opening the form.
            try
            {

                nType = NavType.Append;
                string Node = tv.SelectedNode.Name;
                GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
                FrmAnalyseItemEdit frm = new FrmAnalyseItemEdit();
                frm.nType = NavType.Append;
                //0=指标
                frm.analysemode = 0;
                //赋系统代码
                frm.OCode = OCode;
                frm.CommonEventUIP = this.CommonEventUIP;
                // A node whose Tag holds no GroupsEntity opens the edit form with no group, item
                // type text or item type code set here.
                if (entity != null)
                {
                    frm.gpEntity = entity;
                    frm.ebitemtype.Text = entity.Groupname;
                    frm.itemtype = entity.Ccode;
                }

                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }


        //检查被删除的记录是否被使用
        private bool DelCheck(string code)
        {
            // Returns true only when the stored item's Status equals Estatus.noout. Any other
            // status makes FrmAnalyseItem_ueDelete refuse the deletion with the in-use message.
            AnalyseItemFilter analyseitemFilter = new AnalyseItemFilter();
            analyseitemFilter.Ccode = code;
            AnalyseItemEntity analyseitemEntity = new AnalyseItemEntity();
            analyseitemEntity = new AnalyseItemUIP().GetInfo(analyseitemFilter);
            if (analyseitemEntity.Status == AnalyseItemEntity.Estatus.noout)
            {
                return true;
            }
            return false;
            
        }

       /// <summary>
        /// 编辑
        /// </summary>
        private void FrmAnalyseItem_ueEdit(object sender, System.EventArgs e)
        {
            try
            {
                // Edit needs at least one selected row. With several selected, the loop below
                // overwrites ccode on each pass, so the last row returned by GetSelectedRows wins.
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                // ccode stays empty when the view is not in RowSelect multi-select mode, and that
                // empty code is then passed to the existence check.
                string ccode = "";
                //是否多选,
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    //获取选中行的行索引
                    foreach (int row in this.gridView1.GetSelectedRows())
                    {
                        //获取多选方式下选中的行
                        DataRow dr = gridView1.GetDataRow(row);
                        //获取主键的值
                        ccode = dr[0].ToString();
                    }

                }

                //检查数据是否已经存在
                if (CheckDataIsExist(ccode) == true)
                {
                    // CheckDataIsExist returns true when no stored row matches, so true here means
                    // the item is gone.
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }

                // CheckOut registers this code in epm_analyseitem as being edited. False means
                // another user holds it, and the edit form is not opened.
                bool isout = new i6WinformPubUIP().CheckOut("epm_analyseitem", ccode);
                if (isout == false)
                {
                    BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");

                    return;
                }

                // The edit form gets the item code, the tree's group and this form's
                // CommonEventUIP, which is the AnalyseItemUIP set in the constructor.
                GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
                FrmAnalyseItemEdit frm = new FrmAnalyseItemEdit();
                frm.itemccode = ccode;
                frm.gpEntity = entity;
                frm.nType = NavType.Update;
                //赋系统代码
                frm.OCode = OCode;
                frm.CommonEventUIP = this.CommonEventUIP;
                frm.ShowDialog(this);


            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// 删除
        /// </summary>
        private void FrmAnalyseItem_ueDelete(object sender, System.EventArgs e)
        {
            // This uses the same selection rule as edit: the last selected row supplies ccode. The
            // existence check and the confirmation both run before any lock is taken.
            if (this.gridView1.SelectedRowsCount < 1)
            {
                BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                return;
            }
            string ccode = "";
            //是否多选,
            if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
            {
                //获取选中行的行索引
                foreach (int row in this.gridView1.GetSelectedRows())
                {
                    //获取多选方式下选中的行
                    DataRow dr = gridView1.GetDataRow(row);
                    //获取主键的值
                    ccode = dr[0].ToString();

                }

            }
            //检查数据是否已经存在
            if (CheckDataIsExist(ccode) == true)
            {
                BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                return;
            }

            // Button2 makes Cancel the default, so pressing Enter does not delete.
            DialogResult dr1 = MessageBox.Show("确认删除当前项目吗?", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr1 == DialogResult.OK)
            {
                try
                {
                    //修改时先检查该项目是否被其它人修改
                    bool isout = new i6WinformPubUIP().CheckOut("epm_analyseitem", ccode);
                    // A false CheckOut means another user has the item open. Returning here still
                    // runs the finally block below.
                    if (isout == false)
                    {
                        BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");

                        return;
                    }

                    // Deletion only proceeds when DelCheck finds the item in status noout.
                    // Otherwise the user is told it is in use and nothing is removed.
                    if (DelCheck(ccode))
                    {
                        // The constructor set CommonEventUIP to an AnalyseItemUIP, which is why
                        // this cast holds.
                        AnalyseItemUIP analyseitemUIP = (AnalyseItemUIP)this.CommonEventUIP;

                        // A return of 0 counts as failure. The lock is released and an exception
                        // is raised so that the catch shows 删除失败. On success this handler itself
                        // does not touch the grid rows.
                        if (analyseitemUIP.Delete(ccode) == 0)
                        {
                            if (ccode != "")
                            {
                                new i6WinformPubUIP().CheckIn("epm_analyseitem", ccode);
                            }
                            throw new Exception("删除失败!");
                        }
                    }
                    else
                    {
                        BPM.Framework.BPM.ShowMessage("该项目已被使用,不能删除!");
                    }
                    
                }
                catch (Exception ex)
                {
                    BPM.Framework.BPM.ShowError(ex.Message);
                }
                finally
                {
                    // finally runs on every exit from the try: the early return, the in-use
                    // message, a successful delete and the failure path, where CheckIn has already
                    // run once.
                    new i6WinformPubUIP().CheckIn("epm_analyseitem", ccode);
                }
            }
        }

        //检查数据是否已经存在
        private bool CheckDataIsExist(string ccode)
        {
            // Returns true when GetTableList finds no row for the code and false when at least one
            // exists. Every caller reads true as the record having been deleted.
            AnalyseItemFilter analyseitemFilter = new AnalyseItemFilter();
            analyseitemFilter.Ccode = ccode;

            DataTable dt = new AnalyseItemUIP().GetTableList(analyseitemFilter);

            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void FrmAnalyseItem_ueQuery(object sender, System.EventArgs e)
        {
            try
            {
                // Criteria are set only for fields the query dialog left non-empty, so blank
                // fields leave those filter properties at their defaults.
                FrmItemQuery frm = new FrmItemQuery();
                AnalyseItemFilter queryFilter = new AnalyseItemFilter();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.txtitemcode.Text.Trim() != "")
                    {
                        queryFilter.ItemCode = frm.txtitemcode.Text;
                    }

                    if (frm.txtitemname.Text.Trim() != "")
                    {
                        queryFilter.ItemName = frm.txtitemname.Text;
                    }

                    if (frm.itemtype.Trim() != "")
                    {
                        queryFilter.Itemtype = frm.itemtype;
                    }
                    if (frm.cmbstatus.Text.Trim() != "")
                    {
                        // The offset of one maps the combo's first entry to -1: SelectedIndex 0
                        // gives -1 and index 2 gives 1. It is applied only when the combo shows
                        // text.
                        queryFilter.Status = frm.cmbstatus.SelectedIndex-1;
                    }

                    if (frm.cmbisshow.Text.Trim() != "")
                    {
                        queryFilter.Isshow = frm.cmbisshow.SelectedIndex-1;
                    }
                    // Every query sets Itemgenus to 0 and Ocode to the current code, whatever the
                    // dialog returned. The result then replaces itemDT's rows through
                    // SetItemTable.
                    queryFilter.Itemgenus = 0;
                    queryFilter.Ocode = OCode;
                    DataTable dt = new AnalyseItemUIP().GetTableList(queryFilter);
                    SetItemTable(dt);
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }


        }
        #endregion

        /// <summary>
        /// 全局变量定义
        /// </summary>
        private string OCode = string.Empty;
        #region 构造函数
        /// <summary>
        /// Wires the base form's toolbar events to this form's handlers, except ueCopy, which the
        /// designer wires. Sets CommonEventUIP to an AnalyseItemUIP, which the delete handler casts
        /// back and the edit forms receive.
        /// </summary>
        public FrmAnalyseItemList()
        {
            InitializeComponent();
            this.ueAdd += new System.EventHandler(this.FrmAnalyseItem_ueAdd);
            this.ueEdit += new System.EventHandler(this.FrmAnalyseItem_ueEdit);
            this.ueDelete += new System.EventHandler(this.FrmAnalyseItem_ueDelete);
            this.ueQuery += new System.EventHandler(this.FrmAnalyseItem_ueQuery);
            this.ueExit += new System.EventHandler(this.FrmAnalyseItem_ueExit);
            this.ueRefresh += new System.EventHandler(FrmAnalyseItem_ueRefresh);
            this.CommonEventUIP = new AnalyseItemUIP();
        }


        /// <summary>
        /// Refresh rebuilds and re-expands the tree through SetTree, which has no exception
        /// handling of its own.
        /// </summary>
        private void FrmAnalyseItem_ueRefresh(object sender, EventArgs e)
        {
            SetTree();
        }
        #endregion
        private void FrmAnalyseItem_Load(object sender, System.EventArgs e)
        {
            try
            {
                // OCode is empty until this line runs. The tree build, the queries and the edit
                // forms all pass it on, so it has to be set before PageInit.
                OCode = BPMAppInfoEntity.OCode;
                this.SetBPMShow();//调用基类BPMForm的方法
                CreateToolBar();
                PageInit();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        #region 创建操作按钮
        /// <summary>
        /// 创建操作按钮
        /// </summary>
        private void CreateToolBar()
        {
            // The ButtonKey string selects which standard buttons CreateButtonByKey builds, so it
            // must be set before that call.
            this.ngToolStrip1.ButtonKey = "#1110011000000111000101";
            ngToolStrip1.CreateButtonByKey();
            //添加复制按钮
            ngToolStrip1.SetButtonProperty("tbb_copy", "复制", "复制", "Copy.gif");

            //定义引入下拉菜单
            Size size = new Size(152, 22);
            // This is the import drop-down with two entries, 基础指标 and 绩效指标. Each opens a selection
            // dialog and then a new-item edit form.
            ToolStripDropDownButton TSDDBMenuBPM = new ToolStripDropDownButton();
            //定义引入下拉菜单的子菜单
            ToolStripMenuItem TSMIBPM = new ToolStripMenuItem();
            TSMIBPM.Text = "基础指标";
            TSMIBPM.Name = "Indication";
            TSMIBPM.Size = size;
            TSDDBMenuBPM.DropDownItems.Add(TSMIBPM);

            ToolStripMenuItem TSMIBPM1 = new ToolStripMenuItem();
            TSMIBPM1.Text = "绩效指标";
            TSMIBPM1.Name = "Performance";
            TSMIBPM1.Size = size;
            TSDDBMenuBPM.DropDownItems.Add(TSMIBPM1);

            TSDDBMenuBPM.Text = "引入指标";
            TSDDBMenuBPM.MergeIndex = 8;
            TSDDBMenuBPM.Name = "epmimport";
            TSDDBMenuBPM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            TSDDBMenuBPM.Image = global::BPM.Presentation.MA.Properties.Resources.import;
            this.ngToolStrip1.Items.Add(TSDDBMenuBPM);

            TSMIBPM.Click += new System.EventHandler(toolStripMenuItemIndication_Click);
            TSMIBPM1.Click += new System.EventHandler(toolStripMenuItemPerformance_Click);
            // With no tbb_import entry in FormRights, the drop-down keeps its default enabled
            // state. An entry of false disables it and true enables it.
            if (FormRights["tbb_import"] != null)
            {
                bool po = (bool)FormRights["tbb_import"];
                if (po == false)
                {
                    TSDDBMenuBPM.Enabled = false;
                    return;
                }
                else
                {
                    TSDDBMenuBPM.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 引入评价指标
        /// </summary>
        private void toolStripMenuItemPerformance_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Once a performance entry is chosen, the edit form opens in Append mode, seeded
                // from it. Unlike the add handler, the form is shown without an owner.
                PerformanceSelect frm = new PerformanceSelect();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    PerformanceEntity entity = frm.PerformanceEntity;
                    FrmAnalyseItemEdit frm1 = new FrmAnalyseItemEdit();
                    frm1.nType = NavType.Append;
                    //0=指标 1=绩效指标
                    frm1.analysemode = 0;
                    frm1.PerformanceEntity = entity;
                    frm1.OCode = OCode;
                    frm1.CommonEventUIP = this.CommonEventUIP;
                    frm1.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 引入基础指标
        /// </summary>
        private void toolStripMenuItemIndication_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same flow as the performance import, but the edit form is seeded with an
                // IndicationEntity instead.
                IndicationSelect frm = new IndicationSelect();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    IndicationEntity indicationEntity = frm.IndicationEntity;
                    FrmAnalyseItemEdit frm1 = new FrmAnalyseItemEdit();
                    frm1.nType = NavType.Append;
                    //0=指标 1=绩效指标
                    frm1.analysemode = 0;
                    frm1.IndicationEntity = indicationEntity;
                    frm1.OCode = OCode;
                    frm1.CommonEventUIP = this.CommonEventUIP;
                    frm1.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }



        #endregion

        private void PageInit()
        {
            try
            {
                // CreateTable comes first because SetItemTable calls itemDT.NewRow with no null
                // check, so itemDT must exist before any tree selection or query fills it.
                // DataBind then binds the grid to it.
                CreateTable();
                SetTree();
                DataBind();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private DataTable itemDT;//绑定网格的table


        /// <summary>
        /// 创建显示数据用的Table
        /// </summary>
        private void CreateTable()
        {
            // The table is built once, and later calls keep it. SetItemTable writes by index 0 to
            // 5 in this column order, and the grid columns bind by these same field names.
            if (itemDT == null)
            {
                itemDT = new DataTable();
                itemDT.Columns.Add("ccode");
                itemDT.Columns.Add("itemcode");
                itemDT.Columns.Add("itemname");
                itemDT.Columns.Add("itemtype");
                itemDT.Columns.Add("isshow");
                itemDT.Columns.Add("status");
            }
        }




        #region 设置TreeView结点
        /// <summary>
        /// 设置树
        /// </summary>
        private void SetTree()
        {
            // Assumes CreateTree produced at least one root node; on an empty tree, Nodes[0]
            // throws.
            CreateTree();
            tv.Nodes[0].Expand();

        }
        #endregion


        #region 添加行
        /// <summary>
        /// 绑定网格
        /// </summary>
        private void DataBind()
        {
            this.bpmGridControl1.DataSource = itemDT;
        }
        /// <summary>
        /// 绑定网格
        /// </summary>
        private void DataBind(DataTable dt, NavType ntype)
        {
            // For Append the new row was added at the end, so focusing Rows.Count - 1 highlights
            // it: with 5 rows the focused handle becomes 4. Update and Delete leave focus
            // unchanged.
            this.bpmGridControl1.DataSource = dt;
            if (ntype == NavType.Append)
            {
                //设置高亮行、自动跳到焦点行
                gridView1.FocusedRowHandle = dt.Rows.Count - 1;
            }
        }
        #endregion

        #region 创建树
        /// <summary>
        /// 创建树
        /// </summary>
        private void CreateTree()
        {
            GroupsUIP groupsUIP = new GroupsUIP();
            GroupsEntity.Egrouptype groubptype = GroupsEntity.Egrouptype.AnalyseItem;
            // GroupsUIP.CreateTree fills tv with groups of type AnalyseItem for OCode; the enum's
            // name goes in as the third argument.
            groupsUIP.CreateTree(tv, groubptype, groubptype.ToString(), OCode);
        }
        #endregion

        /// <summary>
        /// 窗体添加后接收事件，实行对主窗体的更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BPMShowAdd(object sender, EventBPMArgs e)
        {
            // The grid's current DataSource is itemDT after SetItemTable or DataBind, so the new
            // row lands in the same table that the tree and query views refill.
            AnalyseItemEntity pe = (AnalyseItemEntity)e.BPMBaseEntity;
            DataTable dt = (DataTable)bpmGridControl1.DataSource;
            //执行添加
            DataRow dr = dt.NewRow();
            dr["ccode"] = pe.Ccode;
            dr["itemcode"] = pe.ItemCode;
            dr["itemname"] = pe.ItemName;
            // Item type code -1 gets the fixed caption 决策项目组. Any other code costs one
            // GroupsUIP.GetInfo lookup for the group name.
            if (pe.Itemtype != "-1")
            {
                GroupsFilter filter = new GroupsFilter();
                filter.Ccode = pe.Itemtype;
                GroupsEntity gpEntity = new GroupsUIP().GetInfo(filter);
                dr["itemtype"] = gpEntity.Groupname;
            }
            else
            {
                dr["itemtype"] = "决策项目组";
            }
            // status takes the entity's Estatus value, which matches the enum values SetItemTable
            // stores in that column.
            dr["isshow"] = pe.Isshow;
            dr["status"] = pe.Status;
            dt.Rows.Add(dr);
            DataBind(dt, NavType.Append);
        }


        /// <summary>
        /// 窗体删除后接收事件，实行对主窗体的更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BPMShowDelete(object sender, EventBPMArgs e)
        {
            AnalyseItemEntity pe = (AnalyseItemEntity)e.BPMBaseEntity;
            DataTable dt = (DataTable)bpmGridControl1.DataSource;
            //执行删除
            DataRow[] drs = dt.Select("ccode='" + pe.Ccode + "'");
            // Only the first row with the matching ccode is removed. AcceptChanges drops it from
            // the table instead of leaving it in the Deleted state.
            if (drs.Length > 0)
            {
                drs[0].Delete();
                dt.AcceptChanges();
            }
            DataBind(dt, NavType.Delete);
        }


        /// <summary>
        /// 窗体修改后接收事件，实行对主窗体的更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BPMShowUpdte(object sender, EventBPMArgs e)
        {
            AnalyseItemEntity pe = (AnalyseItemEntity)e.BPMBaseEntity;
            DataTable dt = (DataTable)bpmGridControl1.DataSource;
            //执行更改
            DataRow[] drs = dt.Select("ccode='" + pe.Ccode + "'");
            // If no row in the displayed list has this ccode, nothing is updated, but the grid is
            // still rebound.
            if (drs.Length > 0)
            {
                drs[0]["ccode"] = pe.Ccode;
                drs[0]["itemcode"] = pe.ItemCode;
                drs[0]["itemname"] = pe.ItemName;
                // The group name is resolved by the same -1 rule as in BPMShowAdd and
                // SetItemTable.
                if (pe.Itemtype != "-1")
                {
                    GroupsFilter filter = new GroupsFilter();
                    filter.Ccode = pe.Itemtype;
                    GroupsEntity gpEntity = new GroupsUIP().GetInfo(filter);
                    drs[0]["itemtype"] = gpEntity.Groupname;
                }
                else
                {
                    drs[0]["itemtype"] = "决策项目组";
                }
                drs[0]["isshow"] = pe.Isshow;
                drs[0]["status"] = pe.Status;
                // AcceptChanges commits the edited values, so the row's state returns to
                // Unchanged.
                dt.AcceptChanges();
            }
            DataBind(dt, NavType.Update);
        }

        /// <summary>
        /// 左侧树控件的单击事件
        /// </summary>
        private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                // If the Tag is not a GroupsEntity the cast throws and the catch below reports it.
                // A null Tag passes null on to SelectNode.
                GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
                SelectNode(entity);
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 选中结点的事件
        /// </summary>
        /// <param name="entity"></param>
        private void SelectNode(GroupsEntity entity)
        {
            AnalyseItemFilter filter = new AnalyseItemFilter();
            DataTable btyTable = new DataTable();
            if (entity != null)
            {
                // Items are fetched by the group's FullPath; with no group the path is -1. The
                // filter carries the current OCode in both cases.
                filter.Fullpath = entity.FullPath;
            }
            else
            {
                filter.Fullpath = "-1";//除去节点为空时抛异常的错误
            }
            filter.Ocode = OCode;

            btyTable = new AnalyseItemUIP().GetTableList(filter);
            SetItemTable(btyTable);
        }

        /// <summary>
        /// 给表格itemDT赋值
        /// </summary>
        /// <param name="dt"></param>
        private void SetItemTable(DataTable dt)
        {
            // The rows are cleared rather than the table being replaced, so the grid stays bound
            // to the same itemDT that the BPMShow overrides later edit.
            if (itemDT != null)
            {
                itemDT.Rows.Clear();
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = itemDT.NewRow();
                dr[0] = dt.Rows[i]["ccode"].ToString();
                dr[1] = dt.Rows[i]["itemcode"].ToString();
                dr[2] = dt.Rows[i]["itemname"].ToString();
                // Each row with a group code other than -1 makes its own GroupsUIP.GetInfo call,
                // so a list of 50 grouped items makes 50 lookups.
                if (dt.Rows[i]["itemtype"].ToString() != "-1")
                {
                    GroupsFilter filter = new GroupsFilter();
                    filter.Ccode = dt.Rows[i]["itemtype"].ToString();
                    GroupsEntity gpEntity = new GroupsUIP().GetInfo(filter);
                    dr[3] = gpEntity.Groupname;
                }
                else
                {
                    dr[3] = "决策项目组";
                }
                // isshow and status arrive as numeric text and are stored as enum values, so the
                // grid shows their names. Text that is not an integer makes int.Parse throw, and
                // the calling handler's catch reports it.
                dr[4] = (AnalyseItemEntity.Eisshow)int.Parse(dt.Rows[i]["isshow"].ToString());
                dr[5] = (AnalyseItemEntity.Estatus)int.Parse(dt.Rows[i]["status"].ToString());
                itemDT.Rows.Add(dr);
            }
            this.bpmGridControl1.DataSource = itemDT;
        }

        /// <summary>
        /// 退出窗体的方法，与添加、修改、删除等有区别
        /// </summary>
        private void FrmAnalyseItem_ueExit(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 双击查看
        /// </summary>
        private void bpmGridControl1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Viewing uses the focused row rather than the selection, and only in RowSelect
                // mode. Otherwise ccode stays empty.
                string ccode = "";
                DataRow dr;
                //是否多选
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    //获取焦点行
                    dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                    //获取主键的值
                    ccode = dr[0].ToString();
                }

                //检查数据是否已经存在
                if (CheckDataIsExist(ccode) == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }


                // NavType.None opens the edit form for viewing. No CheckOut is taken and no
                // CommonEventUIP or OCode is passed, and Close runs after the modal dialog
                // returns.
                GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
                FrmAnalyseItemEdit frm = new FrmAnalyseItemEdit();
                frm.itemccode = ccode;
                frm.gpEntity = entity;
                frm.nType = NavType.None;
                frm.ShowDialog(this);
                frm.Close();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }


        /// <summary>
        /// 复制
        /// </summary>
        private void FrmAnalyseItemList_ueCopy(object sender, System.EventArgs e)
        {
            try
            {
                // Copy picks the item the same way edit does but takes no lock. The edit form
                // opens in Update mode with IsCopy set, along with OCode and CommonEventUIP.
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                string ccode = "";
                //是否多选,
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    //获取选中行的行索引
                    foreach (int row in this.gridView1.GetSelectedRows())
                    {
                        //获取多选方式下选中的行
                        DataRow dr = gridView1.GetDataRow(row);
                        //获取主键的值
                        ccode = dr[0].ToString();
                    }

                }

                //检查数据是否已经存在
                if (CheckDataIsExist(ccode) == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }

                GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
                FrmAnalyseItemEdit frm = new FrmAnalyseItemEdit();
                frm.itemccode = ccode;
                frm.gpEntity = entity;
                frm.nType = NavType.Update;
                frm.IsCopy = true;

                //赋系统代码
                frm.OCode = OCode;
                frm.CommonEventUIP = this.CommonEventUIP;
                frm.ShowDialog(this);


            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
    }
}
