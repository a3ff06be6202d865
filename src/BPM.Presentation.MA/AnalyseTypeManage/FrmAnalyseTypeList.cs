/*
 * Lists the analysis types for the client's OCode in a read-only grid and opens FrmAnalyseTypeEdit
 * to add, edit or browse them. On load it builds the toolbar and fills the grid from
 * AnalyseTypeUIP.GetTypeList. After that, the BPMShowAdd, BPMShowUpdte and BPMShowDelete overrides
 * patch the bound DataTable in place from the entity they receive instead of querying again. Edit
 * and delete first check with CheckDataIsExist that the record is still stored. They then check
 * the record out under "epm_analysetype", and delete checks those records back in when it
 * finishes.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Hr.UIProcess.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

using NG.Windows.View.Base;

using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.Framework;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// 类 描述：输出项类型资料统一帘表
    /// </summary>
    public partial class FrmAnalyseTypeList : BPM.XtraControl.BPMForm
    {
        #region 宏定义
        /// <summary>
        /// Grid source rebuilt by DataBind(); the show overrides later cast the grid's DataSource
        /// back to a DataTable and change it directly.
        /// </summary>
        private DataTable typeDT;
        /// <summary>
        /// Filled in Load from BPMAppInfoEntity. DataBind uses it as the query filter, and the add
        /// dialog receives it.
        /// </summary>
        private string OCode = string.Empty;

        #endregion

        /// <summary>
        /// 构造操作
        /// </summary>
        public FrmAnalyseTypeList()
        {
            InitializeComponent();

            // The base form raises these events. Each one is routed to the handler of the same
            // action below.
            this.ueAdd += new EventHandler(FrmAnalyseType_ueAdd);
            this.ueEdit += new EventHandler(FrmAnalyseType_ueEdit);
            this.ueDelete += new EventHandler(FrmAnalyseType_ueDelete);
            this.ueExit += new EventHandler(FrmAnalyseType_ueExit);
            this.ueRefresh += new EventHandler(FrmAnalyseType_ueRefresh);

            // Shared with the add and edit dialogs so their changes reach the same UIP; the browse
            // dialog does not get it.
            this.CommonEventUIP = new AnalyseTypeUIP();
        }


        private void FrmAnalyseType_ueRefresh(object sender, EventArgs e)
        {
            // Refresh throws away local changes and reloads the whole list from the query.
            this.DataBind();
        }

        private void FrmAnalyseType_Load(object sender, EventArgs e)
        {
            //获取客户端的朱迁信息
            OCode = BPMAppInfoEntity.OCode;

            this.SetBPMShow();

            CreateToolBar();

            PageInit();
        }

        #region ===========事件、方法、函数======
        /// <summary>
        /// ButtonKey must be set before CreateButtonByKey, which builds the buttons from that key
        /// string.
        /// </summary>
        private void CreateToolBar()
        {
            //		#					##10       1000		00001110    0001
            //集成计划管理 权限管理  
            this.ngToolStrip1.ButtonKey = "#11100010000001110001";
            this.ngToolStrip1.CreateButtonByKey();
        }

        private void PageInit()
        {

            this.DataBind();
        }

        /// <summary>
        /// 查询输出项类型
        /// </summary>
        private void DataBind()
        {
            // Columns are added without a type, so each one holds strings; the order here matches
            // the positional copies below.
            typeDT = new DataTable();

            typeDT.Columns.Add("ccode");
            typeDT.Columns.Add("typecode");
            typeDT.Columns.Add("typename");
            typeDT.Columns.Add("attribute");
            typeDT.Columns.Add("remark");

            DataTable dt = new DataTable();
            AnalyseTypeFilter typecon = new AnalyseTypeFilter();
            typecon.Ocode = OCode;
            dt = new AnalyseTypeUIP().GetTypeList(typecon);
            // Copies source rows by column position, so the query result must return ccode,
            // typecode, typename, attribute and remark in that order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = typeDT.NewRow();

                row[0] = dt.Rows[i][0].ToString();
                row[1] = dt.Rows[i][1].ToString();
                row[2] = dt.Rows[i][2].ToString();
                // The stored value must parse as an integer, or int.Parse throws; it is cast to
                // the Eattribute enum so the cell shows the enum value's text rather than the
                // number.
                row[3] = (AnalyseTypeEntity.Eattribute)int.Parse(dt.Rows[i][3].ToString());
                row[4] = dt.Rows[i][4].ToString();

                typeDT.Rows.Add(row);
            }

            gridtypelist.DataSource = typeDT;
        }

        /// <summary>
        /// 更新表格，切换显示到某货种
        /// </summary>
        private void DataBind(DataTable dt, NavType ntype)
        {
            this.gridtypelist.DataSource = dt;
            // After an add the new row sits at the end of the table, so with 5 rows focus moves to
            // handle 4. Delete and update leave the focus alone.
            if (ntype == NavType.Add)
            {
                gridView1.FocusedRowHandle = dt.Rows.Count - 1;
            }
        }

        /// <summary>
        /// 显示添加项
        /// </summary>
        protected override void BPMShowAdd(object sender, EventBPMArgs e)
        {
            AnalyseTypeEntity entity = (AnalyseTypeEntity)e.BPMBaseEntity;
            DataTable dt = (DataTable)gridtypelist.DataSource;

            // The new row is appended to the table already shown, so the grid shows the entity
            // without a reload.
            DataRow row = dt.NewRow();
            row["ccode"] = entity.Ccode;
            row["typecode"] = entity.Typecode;
            row["typename"] = entity.Typename;
            row["attribute"] = entity.Attribute;
            row["remark"] = entity.Remark;
            dt.Rows.Add(row);

            this.DataBind(dt, NavType.Add);
        }

        /// <summary>
        /// 显示删除项
        /// </summary>
        protected override void BPMShowDelete(object sender, EventBPMArgs e)
        {
            AnalyseTypeEntity entity = (AnalyseTypeEntity)e.BPMBaseEntity;

            DataTable dt = (DataTable)gridtypelist.DataSource;

            // Looks up the row by its ccode; only the first match is removed.
            DataRow[] rows = dt.Select("ccode='" + entity.Ccode + "'");

            if (rows.Length > 0)
            {
                rows[0].Delete();
                // AcceptChanges after Delete removes the row from the table for good, so it is no
                // longer listed.
                dt.AcceptChanges();
            }
            this.DataBind(dt, NavType.Delete);
        }

        /// <summary>
        /// 显示修改项
        /// </summary>
        protected override void BPMShowUpdte(object sender, EventBPMArgs e)
        {
            AnalyseTypeEntity entity = (AnalyseTypeEntity)e.BPMBaseEntity;

            DataTable dt = (DataTable)gridtypelist.DataSource;

            DataRow[] rows = dt.Select("ccode='" + entity.Ccode + "'");

            // If no row has that ccode the table is left as it is, but it is still re-bound.
            if (rows.Length > 0)
            {
                rows[0]["ccode"] = entity.Ccode;
                rows[0]["typecode"] = entity.Typecode;
                rows[0]["typename"] = entity.Typename;
                rows[0]["attribute"] = entity.Attribute;
                rows[0]["remark"] = entity.Remark;

                dt.AcceptChanges();
            }

            this.DataBind(dt, NavType.Update);
        }

        /// <summary>
        /// 操作类型为添加
        /// </summary>
        private void FrmAnalyseType_ueAdd(object sender, EventArgs e)
        {
            try
            {
                FrmAnalyseTypeEdit analyseTypeEditFrm = new FrmAnalyseTypeEdit();
                analyseTypeEditFrm.OCode = OCode;
                analyseTypeEditFrm.nType = NavType.Add;
                analyseTypeEditFrm.CommonEventUIP = this.CommonEventUIP;
                analyseTypeEditFrm.ShowDialog(this);
                analyseTypeEditFrm.Close();
                analyseTypeEditFrm.Dispose();

            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 操作类型为修改
        /// </summary>
        private void FrmAnalyseType_ueEdit(object sender, EventArgs e)
        {
            try
            {
                // Both edit and double-click need a code taken from a selected or focused row
                // before they query the store.
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }

                // j counts the selected rows, and typeccode ends up holding the code of the last
                // one. More than one selected row is refused.
                int j = 0;
                string typeccode = "";
                if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        DataRow row = gridView1.GetDataRow(i);
                        j++;
                        typeccode = row[0].ToString();
                    }

                    if (j > 1)
                    {
                        BPM.Framework.BPM.ShowMessage("请只选择一条记录进行修改!");
                        return;
                    }
                }

                // CheckDataIsExist returns true when the query finds no row for this code, which
                // means the record is gone.
                if (CheckDataIsExist(typeccode))
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }

                //前端互斥管理
                if (!new i6WinformPubUIP().CheckOut("epm_analysetype", typeccode))
                {
                    BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");
                    return;
                }

                //修改页面
                FrmAnalyseTypeEdit analyseTypeEditFrm = new FrmAnalyseTypeEdit();
                analyseTypeEditFrm.typeccode = typeccode;
                analyseTypeEditFrm.nType = NavType.Update;
                analyseTypeEditFrm.CommonEventUIP = this.CommonEventUIP;
                analyseTypeEditFrm.ShowDialog(this);
                analyseTypeEditFrm.Close();
                analyseTypeEditFrm.Dispose();

            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 操作类型为删除
        /// </summary>
        private void FrmAnalyseType_ueDelete(object sender, EventArgs e)
        {
            // Delete works on every row selected in RowSelect mode, but each record goes through
            // the same existence, confirmation and checkout steps.
            if (gridView1.SelectedRowsCount < 1)
            {
                BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                return;
            }


            ArrayList list = new ArrayList();
            if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
            {
                foreach (int i in gridView1.GetSelectedRows())
                {
                    DataRow row = gridView1.GetDataRow(i);
                    list.Add(row[0].ToString());
                }
            }

            // A single missing record stops the whole delete before the user is asked to confirm.
            foreach (string var in list)
            {
                if (CheckDataIsExist(var))
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }
            }

            // Button2 makes Cancel the default, so pressing Enter does not delete.
            System.Windows.Forms.DialogResult rs = MessageBox.Show("确认删除当前决策类型？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (rs == DialogResult.Cancel)
            {
                return;
            }
            int nCode;
            try
            {
                //前端互斥管理
                bool b = true;
                // The &= operator does not short-circuit, so every code is checked out even after
                // one fails; the finally block then checks in the whole list.
                foreach (string var in list) b &= new i6WinformPubUIP().CheckOut("epm_analysetype", var);
                if (!b)
                {
                    BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");
                    return;
                }

                int i = 0;
                AnalyseTypeUIP analyseTypeUIP = (AnalyseTypeUIP)this.CommonEventUIP;

                foreach (string var in list)
                {
                    // A result of 0 stops the loop. A result of -1 shows the in-use message and
                    // moves on to the next code.
                    nCode = analyseTypeUIP.Delete(var);
                    if (nCode == 0)
                    {
                        BPM.Framework.BPM.ShowMessage("没有删除任何记录!");
                        return;
                    }
                    if (nCode == -1)
                    {
                        BPM.Framework.BPM.ShowMessage("该决策类型已被使用,不能删除!");
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
            finally
            {
                // Runs on every path out of the try, including the early returns, so each code in
                // the list is checked in.
                foreach (string var in list) new i6WinformPubUIP().CheckIn("epm_analysetype", var);
            }
        }

        /// <summary>
        /// 检查数据，是你要修改的数据是否被如此删除
        /// </summary>
        private bool CheckDataIsExist(string ccode)
        {
            //先查询，是你要修改的数据是否被如此删除
            AnalyseTypeFilter typecon = new AnalyseTypeFilter();
            typecon.Ccode = ccode;


            // Queries by ccode alone, with no OCode filter, and treats an empty result as meaning
            // the record was deleted.
            DataTable dt = new AnalyseTypeUIP().GetTypeList(typecon);

            if (dt.Rows.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 双击查看
        /// </summary>
        private void gridtypelist_DoubleClick(object sender, EventArgs e)
        {
            #region 修改事件
            #region
            string typeccode = "";

            if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
            {
                // When no data row is focused GetDataRow returns null, and the double-click does
                // nothing.
                DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                if (row == null) return;
                typeccode = row[0].ToString();
            }

            if (CheckDataIsExist(typeccode))
            {
                BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                return;
            }

            FrmAnalyseTypeEdit analyseTypeEditFrm = new FrmAnalyseTypeEdit();
            analyseTypeEditFrm.typeccode = typeccode;
            // Browse mode opens the dialog without CommonEventUIP and without a checkout, since it
            // is read-only.
            analyseTypeEditFrm.nType = NavType.Browse;
            analyseTypeEditFrm.ShowDialog(this);
            analyseTypeEditFrm.Close();
            analyseTypeEditFrm.Dispose();
            #endregion
            #endregion
        }

        private void FrmAnalyseType_ueExit(object sender, EventArgs e)
        {
            // Closing from the toolbar exit button goes through the normal form close.
            Close();
        }
        #endregion
    }
}
