/*
 * Lists the variables of the current organization code in a grid and routes the base form's
 * toolbar events to edit, view, query and delete actions. The constructor wires the base events
 * and installs a VariableUIP as CommonEventUIP. Load copies the organization code, builds the
 * toolbar and fills the grid: DataBind queries with Vargenus 0, and SetVarTable copies the rows
 * into varDT, turning the numeric codes into enum values. The BPMShow overrides patch the bound
 * DataTable in place, matching rows by ccode. Edit and delete confirm that the record still exists
 * and check it out under the "epm_variable" key before acting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hr.UIProcess.Common;
using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.DataEntity.Common;
using BPM.Framework;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// 变元管理
    /// </summary>
    public partial class FrmVariableList :XtraControl.BPMForm  
    {

         #region 窗体事件

        /// <summary>
        /// Handlers are attached to the base toolbar events here, before Load runs. CommonEventUIP
        /// must stay a VariableUIP, because the delete handler casts it back to that type and would
        /// throw on any other.
        /// </summary>
        public FrmVariableList()
        {
            InitializeComponent();
            base.ueAdd += new System.EventHandler(this.FrmVariableList_ueAdd);
            base.ueEdit += new System.EventHandler(this.FrmVariableList_ueEdit);
            base.ueDelete += new System.EventHandler(this.FrmVariableList_ueDelete);
            base.ueQuery += new System.EventHandler(this.FrmVariableList_ueQuery);
            base.ueExit += new System.EventHandler(this.FrmVariableList_ueExit);
            base.ueRefresh += new System.EventHandler(this.FrmVariableList_ueRefresh);

            base.CommonEventUIP = new VariableUIP();
        }
        //刷新数据
        private void FrmVariableList_ueRefresh(object sender, EventArgs e)
        {
            DataBind();
        }

        /// <summary>
        /// The order matters: OCode has to be set before PageInit, because DataBind filters on it,
        /// and the toolbar is built before the first data load.
        /// </summary>
        private void FrmVariableList_Load(object sender, System.EventArgs e)
        {
            OCode = BPMAppInfoEntity.OCode;
            base.SetBPMShow();
            this.CreateToolBar();
            this.PageInit();
        }

        /// <summary>
        ///创建工具栏 
        /// </summary>
        private void CreateToolBar()
        {
            // The key string decides which buttons CreateButtonByKey builds, so it has to be
            // assigned before that call.
            ngToolStrip1.ButtonKey = "#11100110000001110001";
            ngToolStrip1.CreateButtonByKey();
        }

        private void PageInit()
        {
            DataBind();
        }
        #endregion

        #region 绑定数据

        /// <summary>
        /// Stays empty until Load copies BPMAppInfoEntity.OCode into it. The list query, the search
        /// and the add dialog all read it.
        /// </summary>
        private string OCode = string.Empty;
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void DataBind()
        {
            // A fresh varDT is built on every call, with the seven column names the grid columns
            // bind to. Columns added by name only are string columns, so enum values written into
            // them are kept as text.
            varDT = new DataTable();
            varDT.Columns.Add("ccode");
            varDT.Columns.Add("varcode");
            varDT.Columns.Add("varname");
            varDT.Columns.Add("varvalue");
            varDT.Columns.Add("vartype");
            varDT.Columns.Add("vargenus");
            varDT.Columns.Add("varstatus");
            System.Data.DataTable dt = new System.Data.DataTable();

            VariableFilter filter = new VariableFilter();
            filter.Ocode = OCode;
            // Genus 0 limits the list to one genus. The add dialog's GenusNum and the search
            // filter use the same value, so new and searched rows match what is listed.
            filter.Vargenus = 0;
            dt = new VariableUIP().GetVariableList(filter);

            SetVarTable(dt);
        }

        /// <summary>
        /// Rebinds the patched table. Only after an add does it move focus, to the last row where
        /// the new row was appended: with 5 rows after an add, the focused handle becomes 4.
        /// </summary>
        private void DataBind(System.Data.DataTable dt,Hr.UIProcess.Common.NavType ntype)
        {
            gridtypelist.DataSource = dt;
            if (ntype == Hr.UIProcess.Common.NavType.Add)
            {
                gridView1.FocusedRowHandle = dt.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Set by DataBind and reused by the search, which clears its rows instead of creating a
        /// new table.
        /// </summary>
        private System.Data.DataTable varDT;
        /// <summary>
        /// 设置节点表信息
        /// </summary>
        /// <param name="dt"></param>
        private void SetVarTable(System.Data.DataTable dt)
        {
           
            // Copies by column position, so the source must hold ccode through varstatus at
            // indexes 0 to 6. Columns 4 to 6 go through int.Parse, so a non-numeric or empty value
            // throws FormatException; for example "2" in column 5 becomes (Evargenus)2. Rows are
            // appended, so callers must pass a new or cleared varDT.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = varDT.NewRow();
                dr[0] = dt.Rows[i][0].ToString();
                dr[1] = dt.Rows[i][1].ToString();
                dr[2] = dt.Rows[i][2].ToString();
                dr[3] = dt.Rows[i][3].ToString();
                dr[4] = (VariableEntity.Evartype)int.Parse(dt.Rows[i][4].ToString());
                dr[5] = (VariableEntity.Evargenus)int.Parse(dt.Rows[i][5].ToString());
                dr[6] = (VariableEntity.Evarstatus)int.Parse(dt.Rows[i][6].ToString());
                varDT.Rows.Add(dr);
            }
            gridtypelist.DataSource = varDT;
        }

        #endregion

        #region 更新GIRDCONTROL
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BPMShowAdd(object sender, BPM.DataEntity.Common.EventBPMArgs e)
        {
            // Assumes the grid's DataSource is a DataTable, which holds once SetVarTable has bound
            // varDT; the cast throws otherwise.
            VariableEntity entity = (VariableEntity)e.BPMBaseEntity;
            DataTable ldt = (DataTable)this.gridtypelist.DataSource;
            DataRow row = ldt.NewRow();
            row["ccode"] = entity.Ccode;
            row["varcode"] = entity.Varcode;
            row["varname"] = entity.Varname;
            row["varvalue"] = entity.Varvalue;
            row["vartype"] = entity.Vartype;
            row["vargenus"] = entity.Vargenus;
            row["varstatus"] = entity.Varstatus;
            ldt.Rows.Add(row);
            DataBind(ldt, NavType.Add);

        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BPMShowDelete(object sender, BPM.DataEntity.Common.EventBPMArgs e)
        {
            VariableEntity entity = (VariableEntity)e.BPMBaseEntity;
            DataTable ldt = (DataTable)this.gridtypelist.DataSource;
            // Looks the row up by a quoted ccode literal and removes only the first match.
            // AcceptChanges drops it from the table instead of leaving it in the Deleted state.
            // With no match, the table is rebound unchanged.
            DataRow[] dr = ldt.Select("ccode='" + entity.Ccode + "'");
            if (dr.Length > 0)
            {
                dr[0].Delete();
                ldt.AcceptChanges();
            }
            DataBind(ldt, NavType.Del);

        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BPMShowUpdte(object sender, BPM.DataEntity.Common.EventBPMArgs e)
        {
            VariableEntity entity = (VariableEntity)e.BPMBaseEntity;
            DataTable ldt = (DataTable)this.gridtypelist.DataSource;
            // Overwrites the first matching row field by field and commits at once, so the grid
            // shows the entity's values without a new query.
            DataRow[] dr = ldt.Select("ccode='" + entity.Ccode + "'");
            if (dr.Length > 0)
            {
                dr[0]["ccode"] = entity.Ccode;
                dr[0]["varcode"] = entity.Varcode;
                dr[0]["varname"] = entity.Varname;
                dr[0]["varvalue"] = entity.Varvalue;
                dr[0]["vartype"] = entity.Vartype;
                dr[0]["vargenus"] = entity.Vargenus;
                dr[0]["varstatus"] = entity.Varstatus;
                
                ldt.AcceptChanges();
            }

            DataBind(ldt, NavType.Modify);

        }

        #endregion

        #region 变元操作

        /// <summary>
        /// 创建变元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmVariableList_ueAdd(object sender, EventArgs e)
        {
             try
                {
                    // The add dialog gets the same OCode and genus 0 as the list, plus the shared
                    // CommonEventUIP. This handler never touches the grid itself.
                    FrmVariableEdit frmVariableEdit = new FrmVariableEdit();
                    frmVariableEdit.nType = NavType.Add;
                    frmVariableEdit.GenusNum = 0;
                    frmVariableEdit.OCode = OCode;
                    frmVariableEdit.CommonEventUIP = base.CommonEventUIP;
                    frmVariableEdit.ShowDialog(this);
                    frmVariableEdit.Close();
                    frmVariableEdit.Dispose();
                }
                catch (Exception ex)
                {
                    BPM.Framework.BPM.ShowError(ex.Message);
                }
        }
        /// <summary>
        /// 修改变元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmVariableList_ueEdit(object sender, EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                // Counts the selected rows and keeps the ccode of the last one, so a multi-row
                // selection can be refused before anything opens.
                int ncount = 0;
                string ccode = "";
                if (gridView1.OptionsSelection.MultiSelectMode ==
                    DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        DataRow dr = gridView1.GetDataRow(i);
                        ncount++;
                        ccode = dr["ccode"].ToString();
                    }
                    if (ncount > 1)
                    {
                        BPM.Framework.BPM.ShowMessage("请只选择一条记录进行修改!");
                        return;
                    }
                }
                // CheckDataIsExist returns true when the query finds no row, so true here means
                // the record is gone.
                if (CheckDataIsExist(ccode))
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }

                // A false result from CheckOut means the record is held by another session, and
                // the edit dialog is not opened.
                bool ischeckout = new BPM.UIProcess.Common.i6WinformPubUIP().CheckOut("epm_variable", ccode);
                if (ischeckout == false)
                {
                    BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");
                    return;
                }
                FrmVariableEdit frmVariableEdit = new FrmVariableEdit();
                frmVariableEdit.varccode = ccode;
                frmVariableEdit.nType = NavType.Modify;
                frmVariableEdit.CommonEventUIP = base.CommonEventUIP;
                frmVariableEdit.ShowDialog(this);
                frmVariableEdit.Close();
                frmVariableEdit.Dispose();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmVariableList_ueDelete(object sender, EventArgs e)
        {
            // Works on every selected row rather than only the focused one.
            if (gridView1.SelectedRowsCount < 1)
            {
                BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                return;
            }
            System.Collections.ArrayList ssarr = new System.Collections.ArrayList();
            if (gridView1.OptionsSelection.MultiSelectMode ==
                DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
            {
                foreach (int i in gridView1.GetSelectedRows())
                {
                    DataRow dr = gridView1.GetDataRow(i);
                    ssarr.Add(dr["ccode"].ToString());
                }
            }

            // Every code is confirmed to still exist before the user is asked to confirm; the
            // first missing one aborts everything.
            foreach (string s in ssarr)
            {
                if (CheckDataIsExist(s))
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }
            }

            // Button2 is the default, so pressing Enter cancels the delete.
            DialogResult dResult = MessageBox.Show("确认删除当前变元？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dResult == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                bool ischeckout = true;
                // &= does not short-circuit, so CheckOut runs for every code even after one fails;
                // any single false aborts the whole delete.
                foreach (string s in ssarr) ischeckout &= new BPM.UIProcess.Common.i6WinformPubUIP().CheckOut("epm_variable", s);
                if (ischeckout == false)
                {
                    BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");
                    return;
                }

                int ncount = 0;
                // The same UIP instance that the edit dialog receives performs the deletes.
                VariableUIP VariableUIP = (VariableUIP)base.CommonEventUIP;
                foreach (string s in ssarr)
                {
                    // Deletes only rows whose status passes DelCheck. A blocked row shows a
                    // message and the loop goes on to the next code; a Delete that affects 0 rows
                    // stops the loop.
                    if (DelCheck(s))
                    {
                        if (VariableUIP.Delete(s) == 0)
                        {
                            BPM.Framework.BPM.ShowMessage("没有删除任何记录!");
                            return;
                        }
                        ncount++;
                    }
                    else {
                        BPM.Framework.BPM.ShowMessage("该变元已被使用,不能删除!");
                    }
                    
                    
                   
                }
               

            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
            finally
            {
                // Checks every collected code back in, whether the delete finished, returned early
                // after CheckOut or threw. The returns before the try ran no checkout, so they
                // skip this.
                foreach (string s in ssarr) new BPM.UIProcess.Common.i6WinformPubUIP().CheckIn("epm_variable", s);
            }
            
        }

        /// <summary>
        /// 检查记录是否存在
        /// </summary>
        /// <param name="ccode"></param>
        /// <returns></returns>
        private bool CheckDataIsExist(string ccode)
        {
            // The result is inverted relative to the name: with one or more rows for the ccode it
            // returns false, with zero rows it returns true.
            VariableFilter filter = new VariableFilter();
            filter.Ccode = ccode;
            System.Data.DataTable dt = new VariableUIP().GetVariableList(filter);
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否可以变元
        /// </summary>
        /// <returns></returns>
        private bool DelCheck(string code)
        {
            // Loads the entity by ccode and returns true only when Varstatus is 正常. Any other
            // status blocks the delete.
            VariableFilter filter = new VariableFilter();
            filter.Ccode = code;
            VariableEntity entity = new VariableEntity();
            entity = new VariableUIP().GetInfo(filter);
            if (entity.Varstatus == VariableEntity.Evarstatus.正常)
            {
                return true;
            } else
            {
                return false;
            }
         
        }

        /// <summary>
        /// Opens the focused row, not the selection list, in View mode. No checkout is taken and no
        /// CommonEventUIP is passed.
        /// </summary>
        private void gridtypelist_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.SelectedRowsCount < 1)
            {
                BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                return;
            }

            string ccode = "";
            if (gridView1.OptionsSelection.MultiSelectMode ==
                DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
            {
                DataRow dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                ccode = dr["ccode"].ToString();
               
            }

            if (CheckDataIsExist(ccode))
            {
                BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                return;
            }
            FrmVariableEdit frmVariableEdit = new FrmVariableEdit();
            frmVariableEdit.varccode = ccode;
            frmVariableEdit.nType = NavType.View;
            frmVariableEdit.ShowDialog(this);
            frmVariableEdit.Close();
            frmVariableEdit.Dispose();
        }

        #endregion

        #region 关闭

        /// <summary>
        /// Only closes the form; nothing is saved or checked in here.
        /// </summary>
        private void FrmVariableList_ueExit(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 查询

        /// <summary>
        /// Each filter field is set only when its text is not blank. The test trims the text, but
        /// the untrimmed text is what gets stored.
        /// </summary>
        private void FrmVariableList_ueQuery(object sender, EventArgs e)
        {
            try
            {
                FrmVarQuery frmVarQ = new FrmVarQuery();
                VariableFilter varFt = new VariableFilter();
                if (frmVarQ.ShowDialog(this) == DialogResult.OK)
                {
                    if (frmVarQ.txtvarcode.Text.Trim() != "")
                    {
                        varFt.Varcode = frmVarQ.txtvarcode.Text;
                    }
                    if (frmVarQ.txtvarname.Text.Trim() != "")
                    {
                        varFt.Varname = frmVarQ.txtvarname.Text;
                    }
                    if (frmVarQ.txtvarvalue.Text.Trim() != "")
                    {
                        varFt.Varvalue = frmVarQ.txtvarvalue.Text;
                    }
                    if (frmVarQ.cmbvarstatus.Text.Trim() != "")
                    {
                        // Combo index k maps to filter value k−1: the entry at index 2 filters on
                        // 1, and index 0 gives −1.
                        varFt.Varstatus = frmVarQ.cmbvarstatus.SelectedIndex - 1;
                    }
                    if (frmVarQ.cmbvartype.Text.Trim() != "")
                    {
                        varFt.Vartype = frmVarQ.cmbvartype.SelectedIndex - 1;
                    }
                    // Genus and organization are forced to the same values DataBind uses, so a
                    // search never widens the list beyond them.
                    varFt.Vargenus = 0;
                    varFt.Ocode = OCode;
                    DataTable dt = new VariableUIP().GetVariableList(varFt);
                    // Clearing varDT rather than replacing it keeps its columns and binding.
                    // SetVarTable then appends the results into an empty table instead of after
                    // the old rows.
                    if (varDT != null)
                    {
                        varDT.Rows.Clear();
                    }
                    SetVarTable(dt);
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        #endregion

    }
}
