/*
 * Manages the item list of an analysis model, the parameter table paraDT and the dimension table
 * selectDim. Each item row in selectItemDT holds a line number and an expression. Items are added
 * through selection dialogs at the focused line, after later line numbers are shifted down. Rows
 * move by swapping their contents, private items can be edited, and deleting a row also removes
 * its indicator parameters and updates GetCurModItem references in the other formulas. Before
 * saving, CheckExpIsTrue rejects formulas that contain #REF! or that lead back to their own line
 * or code once references are expanded, and SelectDimension rebuilds selectDim from paraDT. The
 * move and insert handlers assume that line numbers equal the grid row handle plus one.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using BPM.Framework;
using BPM.DataEntity.BD;
using BPM.UIProcess.BD;
using BPM.DataEntity.IC;
using BPM.UIProcess.IC;
using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.DataEntity.Common;
using BPM.XtraControl;
using BPM.Presentation.IC;
using DevExpress.XtraGrid.Views.Grid;

using Hr.UIProcess.Common;

using BPMFrame = BPM.Framework.BPM;

namespace BPM.Presentation.MA
{
    public partial class FrmAnalyseModelEdit : BPMForm
    {
        /// <summary>
        /// 项目模型 新增，修改项目时，新增删除了项目,保存之前必须检查表达式有没错
        /// </summary> 
        private bool CheckExpIsTrue()
        {
            // Walks every item in table order and stops at the first failure, so at most one
            // message is shown per call. The expression is read from column index 4 with all
            // spaces removed, so it matches the space-free patterns built by IsRefersToSelf and
            // ChangeLineId.
            for (int i = 0; i < selectItemDT.Rows.Count; i++)
            {
                int isshow = 0;
                string exp = selectItemDT.Rows[i][4].ToString().Trim().Replace(" ", "");
                // ChangeLineId writes #REF! in place of a GetCurModItem reference to a deleted
                // line, so its presence means the formula points at a row that no longer exists.
                if (exp.Contains("#REF!"))
                {
                    BPMFrame.ShowMessage("项目: " + selectItemDT.Rows[i]["itemname"].ToString() + "(" + selectItemDT.Rows[i]["itemcode"].ToString() + ") 公式有错,请改正!");
                    return false;
                }
                else
                {
                    // isshow works as an output flag. IsRefersToSelf sets it to 1 when it has
                    // already shown its own message, so the self-reference message below is
                    // skipped while the check still fails.
                    if (IsRefersToSelf(exp, Convert.ToInt32(selectItemDT.Rows[i]["lineid"]), selectItemDT.Rows[i]["itemcode"].ToString().Trim(), ref isshow))
                    {
                        if (isshow != 1)
                        {
                            BPMFrame.ShowMessage("项目: " + selectItemDT.Rows[i]["itemname"].ToString() + "(" + selectItemDT.Rows[i]["itemcode"].ToString() + ") 引用了它本身,请改正!");
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 项目是否引用了本身
        /// </summary>
        private bool IsRefersToSelf(string exp, int curlineid,string itemcode,ref int isshow)
        {
            // icount counts expansion passes. Each pass tests the current text for a direct
            // reference to this item, then lets ModelAnalyseConditionUIP rewrite GetItem and
            // GetCurModItem references. The loop repeats while either function name remains. A
            // true result means a self-reference, a rewrite error, or too many passes.
            int icount = 0;
            do
            {
                //防止表达式形成环
                if (icount > 20)
                {
                    // Passes with icount 0 through 20 run; on the 22nd entry the expression is
                    // treated as a cycle. Without this limit, references among other items that
                    // loop without ever reaching this item would keep expanding forever.
                    return true;
                }
                // Text returned by the rewrite calls is stripped of spaces again, so the Contains
                // patterns below still match.
                exp = exp.Replace(" ", ""); 
                //引用行号
                if (exp.Contains("GetCurModItem("+curlineid+")") || exp.Contains("GetItem(\"" + itemcode + "\")"))
                {
                    return true;
                }
                //项目编码
                if (exp.Contains("GetItem"))
                {
                    // GetItem references are resolved through a one-row table that holds this
                    // item's code and its current expression. ReplaceAnalyseItem works on that
                    // table by ref and returns an empty string on success, after which both the
                    // code and the expression are read back from the row.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("item");
                    dt.Columns.Add("itemexp");
                    DataRow dr = dt.NewRow();
                    dr[0] = itemcode;
                    dr[1] = exp;
                    dt.Rows.Add(dr);
                    string returnstr = new ModelAnalyseConditionUIP().ReplaceAnalyseItem(ref dt);
                    if (returnstr == "")
                    {
                        itemcode = dt.Rows[0]["item"].ToString();
                        exp = dt.Rows[0]["itemexp"].ToString();
                    }
                    else
                    {
                        // A non-empty return is shown as an error text, and isshow is set so that
                        // CheckExpIsTrue adds no second message.
                        BPMFrame.ShowMessage(returnstr);
                        isshow = 1;
                        return true;
                    }
                }
                if (exp.Contains("GetCurModItem"))
                {
                    // GetCurModItem references are resolved against the whole item list: every row
                    // contributes its line number and its stored expression, and the result for
                    // this item is then chosen by matching item to curlineid.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("item");
                    dt.Columns.Add("itemexp");
                    for (int i = 0; i < selectItemDT.Rows.Count; i++)
                    {
                        DataRow dr = dt.NewRow();
                        dr[0] = selectItemDT.Rows[i]["lineid"].ToString();
                        dr[1] = selectItemDT.Rows[i][4].ToString();
                        dt.Rows.Add(dr);
                    }
                    string returnstr = new ModelAnalyseConditionUIP().ReplaceCurModItem(ref dt);
                    if (returnstr == "")
                    {
                        // After the call, the first row whose item equals curlineid supplies both
                        // itemcode and the next expression to test.
                        itemcode = dt.Select("item='" + curlineid + "'")[0]["item"].ToString();
                        exp=  dt.Select("item='" + curlineid + "'")[0]["itemexp"].ToString();
                    }
                    else
                    {
                        // Here the non-empty return is used as the missing line number inside the
                        // message.
                        BPMFrame.ShowMessage("项目行号:" + returnstr + " 不存在!");
                        isshow = 1; 
                        return true;
                    }
                }
                icount++;
            } while (exp.Contains("GetCurModItem") || exp.Contains("GetItem"));
            // Reached only when the expression no longer contains either function name and no pass
            // found a self-reference.
            return false;
        }

        /// <summary>
        /// 移动项目 上移
        /// </summary> 
        private void btn_premove_Click(object sender, EventArgs e)
        {
            try
            {
                // A selection is required, but the row that moves is the focused one.
                if (this.gridView4.SelectedRowsCount < 1)
                {
                    BPMFrame.ShowMessage("请选择一条记录!");
                    return;
                }
                if (this.gridView4.FocusedRowHandle > 0)
                {
                    int firstlineid = this.gridView4.FocusedRowHandle + 1;
                    // Select(...)[0] throws when no row carries that line number; the exception is
                    // caught below and its message is shown.
                    DataRow firstrow = selectItemDT.Select("lineid=" + firstlineid)[0];
                    int secondlineid = this.gridView4.FocusedRowHandle;
                    DataRow secondrow = selectItemDT.Select("lineid=" + secondlineid)[0];
                    ChangeRowPosition(firstrow, secondrow);
                    this.gridView4.FocusedRowHandle -= 1;
                }
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 移动项目 下移
        /// </summary> 
        private void btn_nextmove_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gridView4.SelectedRowsCount < 1)
                {
                    BPMFrame.ShowMessage("请选择一条记录!");
                    return;
                }
                if (this.gridView4.FocusedRowHandle < this.gridView4.RowCount - 1)
                {
                    int firstlineid = this.gridView4.FocusedRowHandle + 1;
                    DataRow firstrow = selectItemDT.Select("lineid=" + firstlineid)[0];
                    int secondlineid = this.gridView4.FocusedRowHandle + 2;
                    DataRow secondrow = selectItemDT.Select("lineid=" + secondlineid)[0];
                    ChangeRowPosition(firstrow, secondrow);
                    this.gridView4.FocusedRowHandle += 1;
                }
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 交换表格中两行数据的位置
        /// </summary>
        private void ChangeRowPosition(DataRow firstrow, DataRow secondrow)
        {
            // Swaps values rather than DataRow objects. Every column from index 1 onward is
            // exchanged as text, while column 0 stays with each row, so only the rows' contents
            // trade places.
            string temp = "";
            for (int i = 1; i < selectItemDT.Columns.Count; i++)
            {
                temp = firstrow[i].ToString();
                firstrow[i] = secondrow[i].ToString();
                secondrow[i] = temp;
            }
        }

        /// <summary>
        /// 计算公式参数表绑定数据源
        /// </summary>
        private void InitParaGrid()
        {
            // Binds the grid to the paraDT instance held at this moment; assigning a different
            // table to paraDT later does not change what this grid shows.
            this.bpmGridControl5.DataSource = paraDT;
        }

        private void paravalueEdit_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the dimension list from the parameters and from GetItemDim. In edit and view
        /// modes it keeps the user's checkbox and defaultdim choices for dimensions that are still
        /// present.
        /// </summary>
        private void SelectDimension()
        { 
            // In edit and view modes the current rows are copied and then cleared. The rebuild
            // therefore starts from an empty table and drops dimensions that are no longer
            // referenced, while the copy keeps the earlier choices. When selectDim is empty,
            // nothing is saved and nothing is restored.
            DataTable saveDT=null;
            if (nTypes == NavType.Edit || nTypes == NavType.View)
            {
                if (selectDim.Rows.Count > 0)
                {
                    saveDT = selectDim.Copy();
                    selectDim.Rows.Clear();
                }
            } 
            // Dimensions derived from parameters are added first, then those from GetItemDim.
            GetMeasureDim(); 
            GetItemDim(); 
            if ((nTypes == NavType.Edit || nTypes == NavType.View) && selectDim.Rows.Count > 0 && saveDT!=null)
            {
                // For each rebuilt dimension whose dimencode appears in the saved copy, checkbox
                // and defaultdim are copied back. Newly found dimensions keep the table defaults.
                // If the copy held the same code twice, the later row wins.
                for (int i = 0; i < selectDim.Rows.Count; i++)
                { 
                    for (int j = 0; j < saveDT.Rows.Count; j++)
                    {
                        if (selectDim.Rows[i]["dimencode"].ToString() == saveDT.Rows[j]["dimencode"].ToString())
                        { 
                            selectDim.Rows[i]["checkbox"] = saveDT.Rows[j]["checkbox"];
                            selectDim.Rows[i]["defaultdim"] = saveDT.Rows[j]["defaultdim"];
                        }
                    }
                }
            }
            this.bpmGridControl2.DataSource = selectDim; 
        }

        /// <summary>
        /// 得到项目中涉及的基础维度
        /// </summary> 
        private void GetMeasureDim()
        {
            // Without a parameter table, no dimensions are derived from formulas.
            if (paraDT != null)
            {
                SetSelectDimTable(paraDT);
            }
        }

        /// <summary>
        /// 把参数表中的维度记录到表中
        /// </summary>
        /// <param name="padt"></param>
        private void SetSelectDimTable(BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable padt)
        {
            // A parameter row is either one of the seven reserved paracodes tested first, or is
            // itself a dimension code. isrepeat is a shared flag that is reset to 0 after each
            // skipped duplicate. iscode holds the code of the last InfoTable parameter whose info
            // definition was not found. Dimensions are appended only when their trimmed dimencode
            // is not already in selectDim.
            ArrayList arrayinfo = new ArrayList();
            DimensionEntity dimention = new DimensionEntity();
            DimensionFilter filter = new DimensionFilter();
            DataRow dr = null;
            int isrepeat = 0;
            string iscode = "";
            for (int i = 0; i < padt.Rows.Count; i++)
            {
                if (padt.Rows[i]["paracode"].ToString() == "FiltrateInfo" || padt.Rows[i]["paracode"].ToString() == "InfoTable" ||
                       padt.Rows[i]["paracode"].ToString() == "KeyCol" || padt.Rows[i]["paracode"].ToString() == "ShowCol" ||
                       padt.Rows[i]["paracode"].ToString() == "variable" || padt.Rows[i]["paracode"].ToString() == "analyseitem" ||
                       padt.Rows[i]["paracode"].ToString() == "itemid")
                {
                    //过滤条件中的维度
                    if (padt.Rows[i]["paracode"].ToString() == "FiltrateInfo" && padt.Rows[i]["code"].ToString() != iscode)
                    {
                        // A FiltrateInfo row is skipped when its code equals iscode, which happens
                        // only if a failing InfoTable row with that code came earlier in padt.
                        // ReplaceDimensionArrStr yields candidate codes, and only those with a
                        // positive IsExistDim count are added, named through GetInfoDimension for
                        // BPMAppInfoEntity.OCode.
                        arrayinfo = new ModelAnalyseConditionUIP().ReplaceDimensionArrStr(padt.Rows[i]["paravalue"].ToString());
                        for (int j = 0; j < arrayinfo.Count; j++)
                        {
                            if (new ModelAnalyseConditionUIP().IsExistDim(arrayinfo[j].ToString().Trim()) > 0)
                            {
                                if (selectDim.Rows.Count > 0)
                                {
                                    for (int k = 0; k < selectDim.Rows.Count; k++)
                                    {
                                        if (arrayinfo[j].ToString().Trim() == selectDim.Rows[k]["dimencode"].ToString().Trim())
                                        {
                                            isrepeat = 1;
                                            break;
                                        }
                                    }
                                }
                                if (isrepeat == 0)
                                {
                                    filter.Dimencode = arrayinfo[j].ToString().Trim();
                                    filter.Ocode = BPMAppInfoEntity.OCode;
                                    dimention = new GetWebMethodUIP().GetInfoDimension(filter);
                                    dr = selectDim.NewRow();
                                    dr["dimencode"] = arrayinfo[j].ToString().Trim();
                                    dr["dimenname"] = dimention.DimenName;
                                    selectDim.Rows.Add(dr);
                                }
                                else
                                {
                                    // Resetting the flag lets the next candidate be tested afresh;
                                    // without it, one duplicate would block every later addition.
                                    isrepeat = 0;
                                }
                            }
                        }

                    }
                    //过滤条件中的信息
                    if (padt.Rows[i]["paracode"].ToString() == "InfoTable" && padt.Rows[i]["paravalue"].ToString().Trim() != "")
                    {
                        // SelectInfoDimension adds the info definition's fields as dimensions and
                        // returns -1 only when the definition does not exist. In authorize mode
                        // the failure is recorded in iscode without a message.
                        if (SelectInfoDimension(padt.Rows[i]["paravalue"].ToString().Trim()) == -1)
                        {
                            iscode = padt.Rows[i]["code"].ToString().Trim();
                            if (nTypes != NavType.Authorize)
                            {
                                BPMFrame.ShowMessage("信息: " + iscode + " 不存在!"); 
                            }
                        }
                    }
                }
                else
                {
                    // Any other paracode is treated as a dimension code. It is added only when
                    // GetDimeEntityFromParaCode returns an entity with a non-empty Ccode, so codes
                    // that resolve to no dimension are dropped.
                    if (selectDim.Rows.Count > 0)
                    {
                        for (int j = 0; j < selectDim.Rows.Count; j++)
                        {
                            if (padt.Rows[i]["paracode"].ToString().Trim() == selectDim.Rows[j]["dimencode"].ToString().Trim())
                            {
                                isrepeat = 1;
                                break;
                            }
                        }
                    }
                    if (isrepeat == 0)
                    {
                        dimention = GetDimeEntityFromParaCode(padt.Rows[i]["paracode"].ToString().Trim());
                        if ((dimention != null) && dimention.Ccode.Trim() != "")
                        {
                            dr = selectDim.NewRow();
                            dr["dimencode"] = padt.Rows[i]["paracode"].ToString().Trim();
                            dr["dimenname"] = dimention.DimenName;
                            selectDim.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        isrepeat = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 得到信息维度
        /// </summary>
        private int SelectInfoDimension(string infocode)
        {
            // Looks up the info definition by code for the current OCode, and a null result
            // returns -1 without adding anything. Otherwise each detail row with fieldproperty 0
            // contributes its fieldcode and fieldname, unless that code is already present. 0 is
            // returned even when no row was added.
            InfodefineFilter filter = new InfodefineFilter();
            filter.Infocode = infocode;
            filter.Ocode = BPMAppInfoEntity.OCode;
            InfodefineEntity infodefine = new InfodefineUIP().GetInfo(filter);
            if (infodefine != null)
            {
                for (int j = 0; j < infodefine.InfodefineDetail.epm_infodefine_detail.Rows.Count; j++)
                {
                    InfodefineDetailEntity.epm_infodefine_detailRow aliasrecord =
                        (InfodefineDetailEntity.epm_infodefine_detailRow)infodefine.InfodefineDetail.epm_infodefine_detail.Rows[j];
                    DataRow dr = null;
                    if (aliasrecord.fieldproperty == 0)
                    {
                        int flag = 0;
                        for (int k = 0; k < selectDim.Rows.Count; k++)
                        {
                            if (aliasrecord.fieldcode.ToString().Trim() == selectDim.Rows[k]["dimencode"].ToString().Trim())
                            {
                                flag = 1;
                                break;
                            }
                        }
                        if (flag == 0)
                        {
                            dr = selectDim.NewRow();
                            dr["dimencode"] = aliasrecord.fieldcode.ToString().Trim();
                            dr["dimenname"] = aliasrecord.fieldname.ToString().Trim();
                            selectDim.Rows.Add(dr);
                        }
                    }
                }
                return 0;
            }
            return -1; 
        }  

        /// <summary>
        /// 新增一项目
        /// </summary>
        private void btn_performanceimport_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds one performance indicator chosen in PerformanceSelect. Its code must not
                // already appear among PerformanceView rows, though the same code may still exist
                // as an Indication row.
                PerformanceSelect select = new PerformanceSelect();
                if (select.ShowDialog(this) == DialogResult.OK)
                {
                    PerformanceEntity item = select.PerformanceEntity;
                    string itemcode = item.Performancecode;
                    if (!CheckItemCode(itemcode, AnalyseModelEntity.Eisindication.PerformanceView.ToString()))
                    {
                        BPMFrame.ShowMessage("该绩效指标已经存在!");
                        return;
                    }
                    DataRow dr = selectItemDT.NewRow();
                    int lineid = -1;
                    if (this.gridView4.FocusedRowHandle < 0)
                    {
                        lineid = CurLineid;
                    }
                    else
                    {
                        lineid = this.gridView4.FocusedRowHandle + 1;
                    }
                    InsertChangeLineId(lineid);
                    dr["lineid"] = lineid;
                    dr["itemcode"] = item.Performancecode;
                    dr["itemname"] = item.Performancename;
                    dr["iscol"] = AnalyseItemEntity.EIsCol.RowData;
                    // The indicator's calculation formula becomes the row's expression, written
                    // through column index 4.
                    dr[4] = item.Calcformula;
                    //系统指标 != 指标
                    dr["isindication"] = BPM.DataEntity.MA.AnalyseModelEntity.Eisindication.PerformanceView;
                    dr["itemgenus"] = AnalyseItemEntity.Eitemgenus.Public;
                    selectItemDT.Rows.Add(dr);
                    // CurLineid is the line number used when nothing is focused, and it is
                    // advanced for every added row.
                    CurLineid += 1;
                    this.bpmGridControl4.DataSource = selectItemDT;
                    this.gridView4.FocusedRowHandle -= 1;

                    // _IsIndication records that paraDT holds indicator parameters;
                    // btn_itemdel_Click clears it once paraDT becomes empty.
                    _IsIndication = true;
                    //把绩效 指标的计算公式关系加到参数表中
                    if (paraDT == null)
                    {
                        // If no parameter table exists yet, the indicator's own table is adopted
                        // as paraDT; otherwise its parameters are merged in through
                        // SetParaTableNewValue.
                        paraDT = item.IndicationItemEntity.epm_performance_para;
                    }
                    else
                    {
                        SetParaTableNewValue(item.IndicationItemEntity.epm_performance_para);
                    }
                }
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Enables the private-item edit button according to the row focused after a click on the
        /// item grid.
        /// </summary>
        private void bpmGridControl4_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is enabled only when the focused row's itemgenus text is 私有
                // (private); the mode test reads gridView1's selection setting.
                if (gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect && this.gridView4.RowCount > 0)
                {
                    DataRow dr = this.gridView4.GetDataRow(this.gridView4.FocusedRowHandle);
                    string itemgenus = dr["itemgenus"].ToString();
                    if (itemgenus == "私有")
                    {
                        this.btn_itemEdit.Enabled = true;
                    }
                    else
                    {
                        this.btn_itemEdit.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
            }
        }
        
        /// <summary>
        /// 新增一指标项目
        /// </summary>
        private void btn_itemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // itemmode is 1 for forecast models and 0 otherwise. The same _isforecast flag
                // later chooses Factfunction instead of Itemexpressions as the stored expression.
                FrmSelectItem frm = new FrmSelectItem();
                if (_isforecast)
                {
                    frm.itemmode = 1;
                }
                else
                {
                    frm.itemmode = 0; 
                }
                frm.isshow = 0;
                frm.OCode = OCode;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ArrayList itemcodes = frm.itemcodes;
                    AnalyseItemFilter filter = new AnalyseItemFilter();
                    AnalyseItemEntity entity = new AnalyseItemEntity();
                    DataRow dr = null;
                    int isrepeat = 0;
                    // Each returned code is added on its own. Codes already present as Indication
                    // rows are counted instead and reported in one message after the loop. Every
                    // insertion reads the focus again, and the focus moves up by one after each
                    // added row.
                    foreach (string code in itemcodes)
                    {
                        if (CheckItemCode(code, AnalyseModelEntity.Eisindication.Indication.ToString()))
                        {
                            filter.ItemCode = code;
                            filter.Ocode = BPMAppInfoEntity.OCode;
                            entity = new AnalyseItemUIP().GetInfo(filter);
                            dr = selectItemDT.NewRow();
                            int lineid = -1;
                            if (this.gridView4.FocusedRowHandle < 0)
                            {
                                lineid = CurLineid;
                            }
                            else
                            {
                                lineid = this.gridView4.FocusedRowHandle + 1;
                            }
                            InsertChangeLineId(lineid);
                            dr["lineid"] = lineid;
                            dr["itemcode"] = entity.ItemCode;
                            dr["itemname"] = entity.ItemName;
                            dr["iscol"] = entity.Iscol;
                            if (_isforecast)
                            {
                                dr["itemexpressions"] = entity.Factfunction;
                            }
                            else
                            {
                                dr["itemexpressions"] = entity.Itemexpressions;
                            }
                            dr["isindication"] =
                                BPM.DataEntity.MA.AnalyseModelEntity.Eisindication.Indication;
                            dr["itemgenus"] = entity.Itemgenus;
                            selectItemDT.Rows.Add(dr);
                            CurLineid += 1;
                            this.gridView4.FocusedRowHandle -= 1;
                        }
                        else
                        {
                            isrepeat += 1;
                        }
                    }
                    if (isrepeat > 0)
                    {
                        BPMFrame.ShowMessage("有" + isrepeat + "个项目已经存在!");
                    }
                    this.bpmGridControl4.DataSource = selectItemDT;
                }
                // The dialog is closed whichever button ended it.
                frm.Close();
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
            }
        }
       
        /// <summary>
        /// 添加新行后的行位置调整
        /// </summary>
        private void InsertChangeLineId(int insertid)
        {
            // Called before the new row is added, so the new row itself is not shifted. Every
            // existing row with lineid >= insertid moves down by one.
            for (int i = 0; i < selectItemDT.Rows.Count; i++)
            {
                if (Convert.ToInt32(selectItemDT.Rows[i]["lineid"]) >= insertid)
                {
                    selectItemDT.Rows[i]["lineid"] = Convert.ToInt32(selectItemDT.Rows[i]["lineid"]) + 1;
                } 
            }
        }

        /// <summary>
        /// 选择的项目是否已经存在
        /// </summary> 
        private bool CheckItemCode(string itemcode, string type)
        {
            try
            {
                // Returns true when the code is free for the given type: the table is null, or no
                // row has both the same isindication text and the same itemcode. An exception is
                // shown and returned as false, so the caller treats it as a duplicate.
                if (selectItemDT != null)
                {
                    for (int i = 0; i < selectItemDT.Rows.Count; i++)
                    {
                        //绩效 和 指标 可以同名
                        if (selectItemDT.Rows[i]["isindication"].ToString() == type
                            && itemcode == selectItemDT.Rows[i]["itemcode"].ToString())
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
                return false;
            }
        } 
         
        /// <summary>
        /// 修改私有项目
        /// </summary>
        private void btn_itemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Edits the focused private item in FrmAnalyseItemEdit, opened in edit mode with
                // _Itemgenus 1, ch1 hidden, and the row's code and expression filled in.
                int focusedrowhan = this.gridView4.FocusedRowHandle;
                FrmAnalyseItemEdit frm = new FrmAnalyseItemEdit();
                frm.nType = NavType.Edit;
                frm._Itemgenus = 1;
                frm.OCode = OCode;
                frm.ch1.Visible = false;
                DataRow dr = this.gridView4.GetDataRow(focusedrowhan);
                frm.txtitemcode.Text = dr["itemcode"].ToString();
                frm.ItemExp = dr[4].ToString();
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the item is read again by the code left in the dialog's code box,
                    // which may differ from the original. It is then copied into the row with the
                    // same lineid, and the line number itself is kept.
                    AnalyseItemFilter filter = new AnalyseItemFilter();
                    filter.ItemCode = frm.txtitemcode.Text;
                    filter.Ocode = BPMAppInfoEntity.OCode;
                    AnalyseItemEntity entity = new AnalyseItemUIP().GetInfo(filter);
                    for (int i = 0; i < selectItemDT.Rows.Count; i++)
                    {
                        if (dr["lineid"].ToString() == selectItemDT.Rows[i]["lineid"].ToString())
                        {
                            selectItemDT.Rows[i]["itemcode"] = entity.ItemCode;
                            selectItemDT.Rows[i]["itemname"] = entity.ItemName;
                            selectItemDT.Rows[i]["iscol"] = entity.Iscol;
                            if (_isforecast)
                            {
                                selectItemDT.Rows[i]["itemexpressions"] = entity.Factfunction;
                            }
                            else
                            {
                                selectItemDT.Rows[i]["itemexpressions"] = entity.Itemexpressions;
                            }
                            selectItemDT.Rows[i]["isindication"] = BPM.DataEntity.MA.AnalyseModelEntity.Eisindication.Indication;
                            selectItemDT.Rows[i]["itemgenus"] = entity.Itemgenus;
                            break;
                        }
                    }
                    this.bpmGridControl4.DataSource = selectItemDT;
                    this.btn_itemEdit.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        private void btn_itemdel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gridView4.SelectedRowsCount < 1)
                {
                    BPMFrame.ShowMessage("请选择一条记录!");
                    return;
                }
                DialogResult dre = MessageBox.Show("确认删除所选项目？", "警告", MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dre == DialogResult.Cancel)
                {
                    return;
                }
                // Deletion runs only in row-select mode. Each pass reads the focused row and
                // captures its values before that row is removed.
                if (gridView4.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    foreach (int idx in this.gridView4.GetSelectedRows())
                    {
                        DataRow dr = this.gridView4.GetDataRow(this.gridView4.FocusedRowHandle);
                        string itemcode = dr["itemcode"].ToString();
                        string itemgenus = dr["itemgenus"].ToString();
                        string isindication = dr["isindication"].ToString();
                        string itemexp = dr["itemexpressions"].ToString();
                        int lineid = Convert.ToInt32(dr["lineid"]);
                        // Private items also have their stored definition deleted through
                        // AnalyseItemUIP.Delete with its Ccode. Rows without a code are only
                        // removed from the grid.
                        if (itemgenus == "私有")
                        {
                            if (itemcode != "")
                            {
                                AnalyseItemFilter filter = new AnalyseItemFilter();
                                filter.ItemCode = itemcode;
                                filter.Ocode = BPMAppInfoEntity.OCode;
                                AnalyseItemEntity entity = new AnalyseItemUIP().GetInfo(filter);
                                new AnalyseItemUIP().Delete(entity.Ccode);
                            }
                            this.gridView4.DeleteRow(this.gridView4.FocusedRowHandle);
                            this.btn_itemEdit.Enabled = false;
                        }
                        else
                        {
                            if (paraDT != null)
                            {
                                // Committing pending changes first removes rows already marked
                                // deleted and leaves every remaining row unchanged, so the loop
                                // below works on a clean table.
                                paraDT.AcceptChanges();
                                // The item's expression is parsed into parameter rows. Each row is
                                // stamped with the Ccode of the base indicator when isindication
                                // reads 基础指标, and otherwise with the Ccode of the performance
                                // indicator.
                                BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable expdt = Expressions.GetExpressionParaList(itemexp);
                                string detailcode = "";
                                //基础指标
                                if (isindication == "基础指标")
                                {
                                    IndicationFilter indicatorfilter = new IndicationFilter();
                                    indicatorfilter.MeasureCode = itemcode;
                                    indicatorfilter.Ocode = BPMAppInfoEntity.OCode;
                                    IndicationEntity indicator = new IndicationUIP().GetInfo(indicatorfilter);
                                    if (indicator != null)
                                    {
                                        detailcode = indicator.Ccode;
                                    }
                                }
                                else //绩效指标
                                {
                                    PerformanceFilter pindicatorfilter = new PerformanceFilter();
                                    pindicatorfilter.Performancecode = itemcode;
                                    pindicatorfilter.Ocode = BPMAppInfoEntity.OCode;
                                    PerformanceEntity pindicator = new PerformanceUIP().GetInfo(pindicatorfilter);
                                    if (pindicator != null)
                                    {
                                        detailcode = pindicator.Ccode;
                                    }
                                }
                                IndicationItemEntity.epm_performance_paraRow aliasrow = null;
                                for (int i = 0; i < expdt.Rows.Count; i++)
                                {
                                    aliasrow = (IndicationItemEntity.epm_performance_paraRow)expdt.Rows[i];
                                    aliasrow.ccode = detailcode;
                                }
                                if (expdt.Rows.Count > 0)
                                {
                                    IndicationItemEntity.epm_performance_paraRow row = null;
                                    IndicationItemEntity.epm_performance_paraRow row1 = null;
                                    // Every paraDT row whose ccode equals a parsed row's ccode is
                                    // marked deleted; since all parsed rows carry the same ccode,
                                    // this removes all parameters of that indicator. Rows already
                                    // marked deleted are skipped, because reading a field of a
                                    // deleted row throws.
                                    for (int i = 0; i < expdt.Rows.Count; i++)
                                    {
                                        row1 = (IndicationItemEntity.epm_performance_paraRow)expdt.Rows[i];
                                        for (int j = 0; j < paraDT.Rows.Count; j++)
                                        {
                                            row = (IndicationItemEntity.epm_performance_paraRow)paraDT.Rows[j];
                                            if (row.RowState != DataRowState.Deleted)
                                            {
                                                if (row1.ccode == row.ccode)
                                                {
                                                    row.Delete();
                                                }
                                            }
                                        }
                                    }

                                }
                                // This second commit physically removes the rows marked above, so
                                // Rows.Count below counts only the rows that remain.
                                paraDT.AcceptChanges();
                                if (paraDT.Rows.Count == 0)
                                {
                                    _IsIndication = false;
                                }
                            }
                            this.gridView4.DeleteRow(this.gridView4.FocusedRowHandle);
                        }
                        // After the row is gone, later line numbers close the gap and
                        // GetCurModItem references in other formulas are updated. CurLineid falls
                        // by one to match.
                        ChangeLineId(lineid);
                        CurLineid -= 1;
                    }
                }
            }
            catch (Exception ex)
            {
                BPMFrame.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 改变行 行号
        /// </summary>
        private void ChangeLineId(int dellineid)
        {
            for (int i = 0; i < selectItemDT.Rows.Count; i++)
            {
                string exp = selectItemDT.Rows[i][4].ToString().Trim().Replace(" ", "");
                if (exp.Contains("GetCurModItem"))
                {
                    IndicationItemEntity.epm_performance_paraDataTable expdt = Expressions.GetExpressionParaList(exp);
                    if (exp.Contains("GetCurModItem(" + dellineid + ")"))
                    {
                        // The replacement is stored at once and the expression is parsed again, so
                        // the parameter list no longer holds the reference to the deleted line.
                        exp = exp.Replace("GetCurModItem(" + dellineid + ")", "#REF!");
                        selectItemDT.Rows[i][4] = exp;
                        expdt = Expressions.GetExpressionParaList(exp);
                    }
                    expdt.Select("paracode='itemid' and funcname='GetCurModItem' and paravalue>"+dellineid);
                    for (int j = 0; j < expdt.Rows.Count; j++)
                    {
                        // Each itemid parameter above the deleted line is lowered by one, and the
                        // stored expression is rebuilt from exp and the adjusted list. exp itself
                        // is not updated, so each rebuild starts from the same text with all
                        // adjustments made so far.
                        if (expdt.Rows[j]["paracode"].ToString().Trim() == "itemid" && Convert.ToInt32(expdt.Rows[j]["paravalue"]) > dellineid)
                        {
                            expdt.Rows[j]["paravalue"] =
                                Convert.ToInt32(expdt.Rows[j]["paravalue"]) - 1;
                            selectItemDT.Rows[i][4] = Expressions.SetExpressionShow(exp, expdt);
                        }
                    }
                }
                // The row's own number is lowered after its formula is handled, so later rows fill
                // the gap left by the deleted line.
                if (Convert.ToInt32(selectItemDT.Rows[i]["lineid"]) > dellineid)
                {
                    selectItemDT.Rows[i]["lineid"] = Convert.ToInt32(selectItemDT.Rows[i]["lineid"]) - 1;
                }
            }
            this.bpmGridControl4.DataSource = selectItemDT;
        }      
        
    }
}
