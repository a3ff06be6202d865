/*
 * Backs a form that creates, edits or views a decision model and its lists of items, variables and
 * dimensions. On load it builds the toolbar and runs PageInit. PageInit fills the combo boxes,
 * resets and enables controls, then calls DataBind. In Edit or View mode DataBind fetches the
 * model by modelccode and copies it into the header controls and then into the selectItemDT,
 * selectVarDT and selectDim grid tables. DataFill runs the reverse path: it writes the controls
 * back into an entity, and DetailDataFill rebuilds the entity's detail tables from those grid
 * tables. Several fields link the two directions: lists, modelgenus, modelEntity and paraDT.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using Hr.UIProcess.Common;
using BPM.XtraControl;
using BPM.DataEntity.Common;
using BPM.Framework;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;
using BPM.DataEntity.MA;
using BPM.Presentation.Common;
using BPM.DataEntity.BD;
using BPM.UIProcess.BD;
using BPM.DataEntity.IC;
using BPM.UIProcess.IC;
using BPMFrm = BPM.Framework.BPM;
namespace BPM.Presentation.MA
{
    /// <summary> 决策模型的新增、修改 </summary>
    public partial class FrmAnalyseModelEdit : BPMForm
    {
        DataTable saveParaDT = new DataTable();
        /// <summary>
        /// Maps analysis-type keys to display names. Setcmb inserts the names into cmbanalysetype
        /// in this list's index order, so a combo SelectedIndex is turned back into a type key with
        /// GetKey (see DataFill and IsExistAnalyseType).
        /// </summary>
        SortedList lists = new SortedList();
        /// <summary>
        /// Organisation code placed on indicator, performance and model-list lookups and stamped
        /// onto the saved entity and its dimension rows. The analysis-type, analysis-item and
        /// parameter-register lookups use BPMAppInfoEntity.OCode instead.
        /// </summary>
        public string OCode = String.Empty;
        /// <summary>
        /// Code of the model to load in Edit or View mode. DataBind trims it before using it as the
        /// filter.
        /// </summary>
        public string modelccode = "";
        /// <summary>
        /// Group code written to Modelgroup on save. The value "-1" is shown as the base model
        /// group. It comes from gpEntity in Add mode or from the loaded entity otherwise.
        /// </summary>
        public string modelgenus = "";
        /// <summary>
        /// Next free line id, set to the stored item count plus one. For example, 3 stored items
        /// give 4, even if some of them are later skipped as missing.
        /// </summary>
        int CurLineid = 1;

        public FrmAnalyseModelEdit()
        {
            InitializeComponent();

            // Hooks the base form's exit event to this form's exit handler.
            this.ueExit += new EventHandler(FrmAddModel_ueExit);

        }
        /// <summary> 加载 </summary>
        private void FrmAddModel_Load(object sender, EventArgs e)
        {
            // The toolbar is built before PageInit, so it exists even if page initialisation fails
            // and reports an error.
            CreateToolBar();
            PageInit();
        }
        /// <summary> 初始化toolbar </summary>
        private void CreateToolBar()
        {
            // CreateButtonByKey builds the buttons from the key assigned here, so the key must be
            // set first.
            ngToolStrip1.ButtonKey = "#0000000000000101";
            ngToolStrip1.CreateButtonByKey();
        }
        /// <summary> 页面初始化 </summary>
        private void PageInit()
        {
            try
            {
                // Order matters: Setcmb must fill lists and the combos before DataBind sets their
                // text. Any exception in these steps stops the remaining steps and is only shown
                // as a message.
                this.Setcmb();
                this.SetEmpty();
                Controlstatus();
                this.DataBind();
            }
            catch (Exception ex)
            {
                BPMFrm.ShowError(ex.Message);
            }
        }
        /// <summary> 绑定数据 </summary>
        private void DataBind()
        {
            // Edit and View both load the stored model. Only the caption differs between them.
            if (nTypes == NavType.Edit || nTypes == NavType.View)
            {
                if (nTypes == NavType.View)
                    this.Text = "决策模型-查看";
                else
                    this.Text = "决策模型-修改";
                AnalyseModelFilter filter = new AnalyseModelFilter();
                filter.Ccode = modelccode.Trim();
                AnalyseModelEntity entity = new AnalyseModelEntity();
                // The freshly constructed entity above is discarded and replaced by the one
                // GetInfo returns.
                entity = new AnalyseModelUIP().GetInfo(filter);
                // modelEntity is kept so that DataFill, outside Add mode, writes edits back into
                // this same object and its detail tables.
                modelEntity = entity;
                this.SetControlData(entity);
                modelEntity = entity;
                // The forecast flag is refreshed once the header controls hold the loaded model.
                if (Isforecast())
                {
                    _isforecast = true;
                }
                else
                {
                    _isforecast = false;
                }

                // Called before SetDetailControlData, which adds rows to selectItemDT and
                // selectVarDT.
                this.InitItemTable();
                this.InitVarTable();

                this.SetDetailControlData(entity);
                this.SetAnalyse();

            }
            // A new model starts with the current user as refresher and, when a group entity was
            // supplied, with that group preselected.
            if (nTypes == NavType.Add)
            {
                this.Text = "决策模型-新增";
                txtrefreshman.Text = BPMAppInfoEntity.UserName;
                if (gpEntity != null)
                {
                    ebgenus.Text = gpEntity.Groupname;
                    modelgenus = gpEntity.Ccode;
                }
            }
            txtmodelcode.Focus();
        }
        /// <summary>  数据装载到控件 </summary>
        private void SetControlData(AnalyseModelEntity entity)
        {
            txtmodelcode.Text = entity.ModelCode;
            txtmodelname.Text = entity.ModelName;
            // The stored type code is resolved to its name in the current organisation. If the
            // type no longer exists, the combo keeps the first entry chosen in Setcmb.
            AnalyseTypeFilter filter2 = new AnalyseTypeFilter();
            filter2.Typecode = entity.Analysetype;
            filter2.Ocode = BPMAppInfoEntity.OCode;
            AnalyseTypeEntity entity2 = new AnalyseTypeUIP().GetInfo(filter2);
            if (entity2 != null)
            {
                cmbanalysetype.Text = entity2.Typename;
            }
            GroupsFilter gpFilter = new GroupsFilter();
            GroupsEntity gentity;
            // "-1" is not looked up as a group; it is shown with a fixed base-group caption.
            if (entity.Modelgroup == "-1")
            {
                modelgenus = "-1";
                ebgenus.Text = "基础模型组";
            }
            else
            {
                gpFilter.Ccode = entity.Modelgroup;
                gentity = new GroupsUIP().GetInfo(gpFilter);
                modelgenus = entity.Modelgroup;
                if (gentity != null)
                {
                    ebgenus.Text = gentity.Groupname;
                }
            }
            meremark.Text = entity.Remark;
            // Refreshman holds a login id. It is turned into a user name through the "secuser"
            // help table, and if no row matches, the text box keeps its earlier value.
            if (entity.Refreshman.ToString().Trim() != "")
            {
                BPMCommonHelp commonHelp = new BPMCommonHelp();
                commonHelp.FlagName = "secuser";
                DataTable combDT = commonHelp.GetCommonHelpData();
                // Column names are lower-cased so the Select filter on logid and the u_name lookup
                // work whatever casing the source returns.
                for (int j = 0; j < combDT.Columns.Count; j++)
                {
                    combDT.Columns[j].ColumnName = combDT.Columns[j].ColumnName.ToLower();
                }
                DataRow[] dtr = combDT.Select("logid='" + EscapeFilterValue(entity.Refreshman) + "'");
                if (dtr.Length > 0)
                {
                    txtrefreshman.Text = dtr[0]["u_name"].ToString();
                }
            }
            else
            {
                txtrefreshman.Text = BPMAppInfoEntity.UserName;
            }
            // Written as a short date; DataFill parses this text back with DateTime.Parse.
            derefreshdate.Text = entity.Refreshdate.ToShortDateString();
            // Finds the Edefaultmethod member whose value equals the stored method and shows its
            // name. A value outside 0 to 5 leaves the combo text unchanged. DataFill maps the name
            // back by the same loop.
            for (int i = 0; i < 6; i++)
            {
                if (((int)entity.Defaultmethod) == i)
                {
                    cmbdefaultanalyse.Text = ((AnalyseModelEntity.Edefaultmethod)i).ToString();
                    break;
                }
            }
            this.rgchart.SelectedIndex = (int)entity.Defaultchart;
            // Analysemethod holds six comma-separated flags, one per analysis checkbox. For
            // example, "1,0,1,0,0,1" checks boxes 1, 3 and 6. A string with fewer than six parts
            // checks all six, and parts beyond six are ignored.
            string analyseStr = entity.Analysemethod;
            string[] analyseStrs = analyseStr.Split(',');
            if (analyseStrs.Length < 6) { analyseStrs = "1,1,1,1,1,1".Split(','); }
            GetAnalyseMethod(ceanalyse1, analyseStrs[0]);
            GetAnalyseMethod(ceanalyse2, analyseStrs[1]);
            GetAnalyseMethod(ceanalyse3, analyseStrs[2]);
            GetAnalyseMethod(ceanalyse4, analyseStrs[3]);
            GetAnalyseMethod(ceanalyse5, analyseStrs[4]);
            GetAnalyseMethod(ceanalyse6, analyseStrs[5]);
        }
        /// <summary> 显示详细信息 </summary>
        private void SetDetailControlData(AnalyseModelEntity entity)
        {
            AnalyseItemFilter itemfilter = new AnalyseItemFilter();
            AnalyseItemEntity itementity = new AnalyseItemEntity();
            // Counted from the stored rows before any missing item is skipped.
            CurLineid = entity.AnalyseModelDetail.epm_analysemodel_item.Count + 1;
            for (int j = 0; j < entity.AnalyseModelDetail.epm_analysemodel_item.Count; j++)
            {
                DataRow m = entity.AnalyseModelDetail.epm_analysemodel_item.Rows[j];
                DataRow r = selectItemDT.NewRow();
                r["lineid"] = m["lineid"].ToString();
                r["itemcode"] = m["itemcode"].ToString();
                // An empty forecast flag is written back into the loaded row as 0, so the
                // conversion below does not fail.
                if (m["isforecast"].ToString() == "")
                {
                    m["isforecast"] = 0;
                }
                // A single combo serves all rows, so the last processed row decides what it shows.
                this.cmbrowitemshow.SelectedIndex = Convert.ToInt32(m["isforecast"]);
                // isindication selects the source of the item: "1" is a base indicator, "2" is a
                // performance indicator, and anything else is an analysis item. The first two
                // report a missing source and skip the row.
                if (m["isindication"].ToString() == "1")
                {
                    //指标 
                    // 从选择指标引用
                    IndicationFilter indFilter = new IndicationFilter();
                    indFilter.MeasureCode = m["itemcode"].ToString();
                    indFilter.Ocode = OCode;
                    IndicationEntity indItem = new IndicationUIP().GetInfo(indFilter);
                    if (indItem == null)
                    {
                        BPMFrm.ShowMessage("之前导入的基础指标 " + m["itemcode"].ToString() + " 已不存在!");
                        continue;
                    }
                    _IsIndication = true;
                    r["iscol"] = (AnalyseItemEntity.EIsCol)m["isforecast"];
                    r["itemname"] = indItem.MeasureName;
                    // Column 4 of the item table receives the indicator's calculation formula.
                    r[4] = indItem.Calcformula;
                    r["itemgenus"] = AnalyseItemEntity.Eitemgenus.全国地区;
                    // The first formula creates paraDT. Each later formula is parsed into its own
                    // table, tagged with its code and appended, so paraDT collects the parameters
                    // of every referenced indicator.
                    if (paraDT == null)
                    {
                        paraDT = Expressions.GetExpressionParaList(indItem.Calcformula);
                        InsertCodeToParaTable(ref paraDT, indItem.Ccode);
                    }
                    else
                    {
                        IndicationItemEntity.epm_performance_paraDataTable paraDTp = Expressions.GetExpressionParaList(indItem.Calcformula);
                        InsertCodeToParaTable(ref paraDTp, indItem.Ccode);
                        SetParaTableNewValue(paraDTp);
                    }
                }
                else if (m["isindication"].ToString() == "2")
                {
                    //绩效 
                    PerformanceFilter preFilter = new PerformanceFilter();
                    preFilter.Performancecode = m["itemcode"].ToString();
                    preFilter.Ocode = OCode;
                    PerformanceEntity preItem = new PerformanceUIP().GetInfo(preFilter);
                    if (preItem == null)
                    {
                        BPMFrm.ShowMessage("之前导入的绩效指标 " + m["itemcode"].ToString() + " 已不存在!");
                        continue;
                    }
                    _IsIndication = true;
                    r["iscol"] = (AnalyseItemEntity.EIsCol)m["isforecast"];
                    r["itemname"] = preItem.Performancename;
                    r[4] = preItem.Calcformula;
                    r["itemgenus"] = AnalyseItemEntity.Eitemgenus.全国地区;
                    // Same parameter collection as for base indicators, using the performance
                    // item's formula and code.
                    if (paraDT == null)
                    {
                        paraDT = Expressions.GetExpressionParaList(preItem.Calcformula);
                        InsertCodeToParaTable(ref paraDT, preItem.Ccode);
                    }
                    else
                    {
                        IndicationItemEntity.epm_performance_paraDataTable paraDTp = Expressions.GetExpressionParaList(preItem.Calcformula);
                        InsertCodeToParaTable(ref paraDTp, preItem.Ccode);
                        SetParaTableNewValue(paraDTp);
                    }

                }
                else
                {
                    itemfilter.ItemCode = m["itemcode"].ToString();
                    itemfilter.Ocode = BPMAppInfoEntity.OCode;
                    itementity = new AnalyseItemUIP().GetInfo(itemfilter);
                    // Unlike indicators, a missing analysis item is dropped without any message.
                    if (itementity == null) { continue; }
                    r["itemname"] = itementity.ItemName;
                    r["iscol"] = itementity.Iscol;
                    // A non-blank Factfunction takes precedence over Itemexpressions as the row's
                    // expression.
                    if (itementity.Factfunction.ToString().Trim() == "")
                    {
                        r["itemexpressions"] = itementity.Itemexpressions;
                    }
                    else
                    {
                        r["itemexpressions"] = itementity.Factfunction;
                    }
                    // An empty type is normalised to 0 so Int32.Parse below succeeds.
                    if (m["isindication"].ToString() == "")
                    {
                        m["isindication"] = 0;
                    }
                    r["itemgenus"] = itementity.Itemgenus;
                }
                // Stored as the enum value. DetailDataFill later reads this cell back as text and
                // compares it with fixed names, so those names must match the enum members.
                r["isindication"] = (AnalyseModelEntity.Eisindication)Int32.Parse(m["isindication"].ToString());
                selectItemDT.Rows.Add(r);
            }
            //多个变量
            VariableFilter varFilter = new VariableFilter();
            VariableEntity varEntity = new VariableEntity();
            // A variable whose definition no longer exists is skipped. The filter object is reused
            // across iterations, and only its code is changed.
            for (int i = 0; i < entity.AnalyseModelDetail.epm_analysemodel_var.Count; i++)
            {
                DataRow m = entity.AnalyseModelDetail.epm_analysemodel_var.Rows[i];
                DataRow r = selectVarDT.NewRow();
                r["varcode"] = m["varcode"].ToString();
                varFilter.Varcode = m["varcode"].ToString();
                varEntity = new VariableUIP().GetInfo(varFilter);
                if (varEntity == null) { continue; }
                r["varname"] = varEntity.Varname;
                r["varvalue"] = varEntity.Varvalue;
                r["vartype"] = varEntity.Vartype;
                r["vargenus"] = varEntity.Vargenus;
                selectVarDT.Rows.Add(r);
            }
            for (int k = 0; k < entity.AnalyseModelDetail.epm_modeldimenselect.Count; k++)
            {
                DataRow m = entity.AnalyseModelDetail.epm_modeldimenselect.Rows[k];
                DataRow r = selectDim.NewRow();
                // Flags stored as "1" become checked grid cells; any other value, including empty,
                // becomes unchecked.
                if (m["isselect"].ToString() == "1")
                {
                    r["checkbox"] = true;
                }
                else
                {
                    r["checkbox"] = false;
                }

                if (m["isdefault"].ToString() == "1")
                {
                    r["defaultdim"] = true;
                }
                else
                {
                    r["defaultdim"] = false;
                }
                r["dimencode"] = m["dimencode"].ToString();
                DimensionFilter filter = new DimensionFilter();
                DimensionEntity dimensions = new DimensionEntity();
                // The dimension name is resolved in two steps: from the parameter register entry
                // to its dimension code, then to the dimension. If there is no register entry, the
                // name comes from the still-empty DimensionEntity. If the dimension lookup returns
                // null, the name cell stays unset. The row is added in every case.
                ParaRegisterFilter parafilter = new ParaRegisterFilter();
                ParaRegisterEntity entityPara = new ParaRegisterEntity();
                parafilter.ParaCode = m["dimencode"].ToString();
                parafilter.Ocode = BPMAppInfoEntity.OCode;
                entityPara = new GetWebMethodUIP().GetInfoParaRegister(parafilter);
                if (entityPara != null)
                {
                    filter.Ccode = entityPara.DimenCcode;
                    dimensions = new GetWebMethodUIP().GetInfoDimension(filter);
                }
                if (dimensions != null)
                {
                    r["dimenname"] = dimensions.DimenName;
                }
                selectDim.Rows.Add(r);
            }
        }

        /// <summary>
        /// Sets ccode on every parameter row to the code of the indicator whose formula produced
        /// it. For example, all parameters of indicator A get "A", so after merging into paraDT
        /// each row can still be traced to its source.
        /// </summary>
        private void InsertCodeToParaTable(ref IndicationItemEntity.epm_performance_paraDataTable dt,string ccode)
        {
            IndicationItemEntity.epm_performance_paraRow pararow = null;
            for (int i = 0; i < dt.Rows.Count ; i++)
            {
                pararow = (IndicationItemEntity.epm_performance_paraRow)dt.Rows[i];
                pararow.ccode = ccode;
            }
        }

        /// <summary> 将参数行追加到参数表 </summary>
        private void SetParaTableNewValue(IndicationItemEntity.epm_performance_paraDataTable padt)
        {
            // Copies each row of padt into a new row of paraDT, field by field. paraDT must
            // already exist, which is why it is called only in the branches where paraDT is
            // non-null.
            IndicationItemEntity.epm_performance_paraRow rowOld = null;
            IndicationItemEntity.epm_performance_paraRow rowNew = null;
            for (int i = 0; i < padt.Rows.Count; i++)
            {
                rowOld = (IndicationItemEntity.epm_performance_paraRow)padt.Rows[i];
                rowNew = paraDT.Newepm_performance_paraRow();
                rowNew.ccode = rowOld["ccode"].ToString();
                rowNew.code = rowOld["code"].ToString();
                rowNew.funcname = rowOld["funcname"].ToString();
                // Numeric fields are converted only when non-blank. Blank values are left at the
                // new row's default instead of making Convert.ToInt32 throw.
                if (rowOld["funcpos"].ToString().Trim() != "")
                {
                    rowNew.funcpos = Convert.ToInt32(rowOld["funcpos"].ToString());
                }
                if (rowOld["isfixable"].ToString().Trim() != "")
                {
                    rowNew.isfixable = Convert.ToInt32(rowOld["isfixable"].ToString());
                }
                if (rowOld["ismeasure"].ToString().Trim() != "")
                {
                    rowNew.ismeasure = Convert.ToInt32(rowOld["ismeasure"].ToString());
                }
                if (rowOld["lineid"].ToString().Trim() != "")
                {
                    rowNew.lineid = Convert.ToInt32(rowOld["lineid"].ToString());
                }
                rowNew.moduletype = rowOld["moduletype"].ToString();
                rowNew.paracode = rowOld["paracode"].ToString();
                rowNew.paradescript = rowOld["paradescript"].ToString();
                if (rowOld["parapos"].ToString().Trim() != "")
                {
                    rowNew.parapos = Convert.ToInt32(rowOld["parapos"].ToString());
                }
                rowNew.paravalue = rowOld["paravalue"].ToString();
                rowNew.pcode = rowOld["pcode"].ToString();

                paraDT.Addepm_performance_paraRow(rowNew);

            }
        }
        /// <summary> 初始化模型时判断选中哪些分析方法 </summary>
        private void GetAnalyseMethod(BPMXtraCheckEdit ch, string analyseParas)
        {
            // Only an exact "1" checks the box. "0", blanks or padded text such as " 1" all
            // uncheck it.
            if (analyseParas.ToString() == "1")
            {
                ch.Checked = true;
            }
            else
            {
                ch.Checked = false;
            }
        }
        /// <summary> 表单数据自动套入实体 </summary>
        private AnalyseModelEntity DataFill()
        {
            try
            {
                AnalyseModelEntity entity = null;
                // Add mode builds a new entity. Other modes reuse the loaded modelEntity, so
                // DetailDataFill deletes and re-adds rows in its existing detail tables.
                if (nTypes == NavType.Add)
                {
                    entity = new AnalyseModelEntity();
                }
                else
                {
                    entity = modelEntity;
                }
                entity.ModelCode = this.txtmodelcode.Text;
                entity.ModelName = this.txtmodelname.Text;
                // Maps the combo position back to the type key through lists. Without a selection
                // this throws, and the catch below then returns null, so callers must handle a
                // null result.
                entity.Analysetype = lists.GetKey(cmbanalysetype.SelectedIndex).ToString();
                entity.Modelgroup = modelgenus;
                entity.Isoften = AnalyseModelEntity.Eisoften.否;
                entity.Remark = meremark.Text;
                // Saved as the login id, which matches the logid lookup SetControlData uses when
                // loading.
                entity.Refreshman = BPMAppInfoEntity.LoginID;
                // Text that cannot be parsed as a date throws and ends in the null return below.
                entity.Refreshdate = DateTime.Parse(derefreshdate.Text);
                entity.Islockreport = AnalyseModelEntity.Eislockreport.否;
                entity.Ocode = OCode;
                // If no member name matches the combo text, Defaultmethod is left at its current
                // value (the enum default for a new entity).
                for (int i = 0; i < 6; i++)
                {
                    if (this.cmbdefaultanalyse.Text == ((AnalyseModelEntity.Edefaultmethod)i).ToString())
                    {
                        entity.Defaultmethod = (AnalyseModelEntity.Edefaultmethod)i;
                        break;
                    }
                }
                entity.Defaultchart = (ChatEntity.Edefaultchart)this.rgchart.SelectedIndex;
                // The first flag is written without a comma and each later checkbox appends ",1"
                // or ",0". For example, only boxes 1 and 2 checked gives "1,1,0,0,0,0", the format
                // SetControlData splits back.
                string analyse = "";
                if (ceanalyse1.Checked)
                {
                    analyse = "1";
                }
                else
                {
                    analyse = "0";
                }
                analyse = GetAnalyseString(ceanalyse2, analyse);
                analyse = GetAnalyseString(ceanalyse3, analyse);
                analyse = GetAnalyseString(ceanalyse4, analyse);
                analyse = GetAnalyseString(ceanalyse5, analyse);
                analyse = GetAnalyseString(ceanalyse6, analyse);
                entity.Analysemethod = analyse;
                entity = DetailDataFill(entity);

                return entity;
            }
            catch (Exception ex)
            {
                BPMFrm.ShowError(ex.Message);
                return null;
            }
        }
        /// <summary> 获取详细数据装载到实体 </summary>
        private AnalyseModelEntity DetailDataFill(AnalyseModelEntity entity)
        {
            //填充
            DataRow[] rows;
            // Existing item and variable rows are found by the entity's Ccode, dimension rows by
            // ModelCode. All matches are deleted before the grids are copied back. Select returns
            // an array, so deleting inside the loop does not disturb the iteration, and Select
            // skips rows already marked deleted.
            if (entity.AnalyseModelDetail.epm_analysemodel_item.Rows.Count > 0)
            {
                rows = entity.AnalyseModelDetail.epm_analysemodel_item.Select("modelcode='" + EscapeFilterValue(entity.Ccode) + "'");
                for (int i = 0; i < rows.Length; i++)
                {
                    if (rows.Length > 0)
                    {
                        rows[i].Delete();
                    }
                }
            }

            DataRow[] rows2;
            if (entity.AnalyseModelDetail.epm_analysemodel_var.Rows.Count > 0)
            {
                rows2 = entity.AnalyseModelDetail.epm_analysemodel_var.Select("modelcode='" + EscapeFilterValue(entity.Ccode) + "'");
                for (int i = 0; i < rows2.Length; i++)
                {
                    if (rows2.Length > 0)
                    {
                        rows2[i].Delete();
                    }
                }
            }
            DataRow[] rows3;
            if (entity.AnalyseModelDetail.epm_modeldimenselect.Rows.Count > 0)
            {
                rows3 = entity.AnalyseModelDetail.epm_modeldimenselect.Select("modelcode='" + EscapeFilterValue(entity.ModelCode) + "'");
                for (int i = 0; i < rows3.Length; i++)
                {
                    if (rows3.Length > 0)
                    {
                        rows3[i].Delete();
                    }
                }
            }
            // Each grid row becomes a new item row that keeps its grid line id. The type text is
            // mapped back to 0, 1 or 2. A row whose source has disappeared is reported and not
            // added.
            AnalyseModelDetail.epm_analysemodel_itemRow itemrow;
            for (int i = 0; i < selectItemDT.Rows.Count; i++)
            {
                itemrow = entity.AnalyseModelDetail.epm_analysemodel_item.Newepm_analysemodel_itemRow();
                itemrow.lineid = Convert.ToInt32(selectItemDT.Rows[i]["lineid"]);
                itemrow.itemcode = selectItemDT.Rows[i]["itemcode"].ToString();
                AnalyseItemFilter itemFilter = new AnalyseItemFilter();
                // A blank type is saved as an analysis item (0).
                if (selectItemDT.Rows[i]["isindication"].ToString().Trim() != "")
                {
                    if (selectItemDT.Rows[i]["isindication"].ToString() == "决策项目")
                    {
                        itemFilter.ItemCode = selectItemDT.Rows[i]["itemcode"].ToString();
                        itemFilter.Ocode = BPMAppInfoEntity.OCode;
                        DataTable tempItemDT = new AnalyseItemUIP().GetTableList(itemFilter);
                        if (tempItemDT.Rows.Count == 0)
                        {
                            BPMFrm.ShowMessage("项目" + selectItemDT.Rows[i]["itemname"].ToString() + "不存在!");
                            continue;
                        }
                        itemrow.isindication = 0;
                    }
                    else if (selectItemDT.Rows[i]["isindication"].ToString() == "基础指标")
                    {
                        #region
                        //指标
                        IndicationFilter indFilter = new IndicationFilter();
                        indFilter.MeasureCode = selectItemDT.Rows[i]["itemcode"].ToString();
                        indFilter.Ocode = OCode;
                        IndicationEntity indItem = new IndicationUIP().GetInfo(indFilter);
                        if (indItem == null)
                        {
                            // itemcode was already copied into itemrow above, so the message can
                            // read it from there.
                            BPMFrm.ShowMessage("之前导入的基础指标 " + itemrow["itemcode"].ToString() + " 已不存在!");
                            continue;
                        }
                        itemrow.isindication = 1;
                        #endregion
                    }
                    else if (selectItemDT.Rows[i]["isindication"].ToString() == "绩效指标")
                    {
                        #region
                        //绩效 
                        PerformanceFilter preFilter = new PerformanceFilter();
                        preFilter.Performancecode = selectItemDT.Rows[i]["itemcode"].ToString();
                        preFilter.Ocode = OCode;
                        PerformanceEntity preItem = new PerformanceUIP().GetInfo(preFilter);
                        if (preItem == null)
                        {
                            BPMFrm.ShowMessage("之前导入的绩效指标 " + itemrow["itemcode"].ToString() + " 已不存在!");
                            continue;
                        }
                        itemrow.isindication = 2;
                        #endregion
                    }
                }
                else
                {
                    itemrow.isindication = 0;
                }
                // Every item row gets the same forecast flag, taken from the single row/column
                // combo.
                itemrow.isforecast = cmbrowitemshow.SelectedIndex;
                entity.AnalyseModelDetail.epm_analysemodel_item.Addepm_analysemodel_itemRow(itemrow);

            }
            AnalyseModelDetail.epm_analysemodel_varRow varrow;
            int temp = 0;
            for (int i = 0; i < selectVarDT.Rows.Count; i++)
            {
                temp = i + 1;
                varrow = entity.AnalyseModelDetail.epm_analysemodel_var.Newepm_analysemodel_varRow();
                varrow.lineid = temp;
                varrow.varcode = selectVarDT.Rows[i]["varcode"].ToString();
                entity.AnalyseModelDetail.epm_analysemodel_var.Addepm_analysemodel_varRow(varrow);
            }
            if (selectDim.Rows.Count > 0)
            {
                AnalyseModelDetail.epm_modeldimenselectRow entityDim;
                for (int k = 0; k < selectDim.Rows.Count; k++)
                {
                    entityDim = entity.AnalyseModelDetail.epm_modeldimenselect.Newepm_modeldimenselectRow();
                    // modelcode is set from ModelCode, the same key the deletion above used for
                    // dimension rows.
                    entityDim.modelcode = entity.ModelCode;
                    entityDim.dimencode = selectDim.Rows[k]["dimencode"].ToString();
                    // Grid booleans are compared as their text "True" and stored as 1 or 0.
                    if (selectDim.Rows[k]["checkbox"].ToString() == "True")
                    {
                        entityDim.isselect = 1;
                    }
                    else
                    {
                        entityDim.isselect = 0;
                    }
                    if (selectDim.Rows[k]["defaultdim"].ToString() == "True")
                    {
                        entityDim.isdefault = 1;
                    }
                    else
                    {
                        entityDim.isdefault = 0;
                    }
                    entityDim.ocode = OCode;
                    entity.AnalyseModelDetail.epm_modeldimenselect.Addepm_modeldimenselectRow(entityDim);
                }
            }
            return entity;
        }

        /// <summary> 转义筛选表达式中的单引号 </summary>
        private static string EscapeFilterValue(object value)
        {
            // Doubles single quotes so a value placed between quotes in a DataTable.Select filter
            // does not end the literal early. For example, a'b becomes a''b, and null becomes an
            // empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary> 获取勾选的分析方法 </summary>
        private string GetAnalyseString(BPMXtraCheckEdit ch, string analyseStr)
        {
            // Appends the next flag with its leading comma; DataFill starts the string with the
            // first flag alone.
            if (ch.Checked)
            {
                analyseStr += ",1";
            }
            else
            {
                analyseStr += ",0";
            }
            return analyseStr;
        }
        /// <summary> 验证页面输入数据的正确性 </summary>
        private bool CheckInfo()
        {
            // Checks only the tab that is currently selected. Tab 0 uses the base control checks,
            // tab 2 needs at least one item in gridView4 and a passing expression check, and every
            // other tab passes.
            switch (bpmXtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    return base.CheckControl();
                case 1:
                    break;
                case 2:
                    if (gridView4.DataRowCount < 1)
                    {
                        BPMFrm.ShowMessage("请先选择决策项目!");
                        return false;
                    }
                    if (!CheckExpIsTrue())
                    {
                        return false;
                    }
                    break;
                case 3:
                    break;
                case 4:
                    break;
                default:
                    break;
            }
            return true;
        }
        /// <summary> 判断修改时对应的决策类型是否已删除 </summary>
        private bool IsExistAnalyseType()
        {
            AnalyseTypeFilter filter = new AnalyseTypeFilter();
            // Looks the selected type up again by its key, so a type deleted since loading is
            // caught before saving.
            filter.Typecode = lists.GetKey(cmbanalysetype.SelectedIndex).ToString();
            filter.Ocode = OCode;
            DataTable typeDT = new AnalyseTypeUIP().GetTypeList(filter);
            if (typeDT.Rows.Count == 0)
            {
                BPMFrm.ShowMessage("决策类型已经删除,请重新选择!");
                return false;
            }
            return true;
        }
        /// <summary> 各下拉框数据装载 </summary>
        private void Setcmb()
        {
            try
            {
                AnalyseModelFilter filter = new AnalyseModelFilter();
                filter.Ocode = OCode;
                // Combo items are inserted in the list's own index order, so item i always
                // corresponds to key i of lists.
                lists = new AnalyseModelUIP().GetAnalyseTypeNameList(filter);
                for (int i = 0; i < lists.Count; ++i)
                {
                    // Exceptions here are shown and swallowed, so PageInit still goes on to
                    // SetEmpty, Controlstatus and DataBind.
                    cmbanalysetype.Properties.Items.Insert(i, lists.GetByIndex(i).ToString());
                }
                cmbanalysetype.SelectedIndex = 0;
                // Index 0 and 1 of this combo are the values stored as each item row's isforecast
                // flag.
                cmbrowitemshow.Properties.Items.Insert(0, "分析项目");
                cmbrowitemshow.Properties.Items.Insert(1, "分析维度");
                cmbrowitemshow.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                BPMFrm.ShowError(ex.Message);
            }
        }
        /// <summary> 根据分析方法生成缺省分析方法 </summary>
        private void SetAnalyseMethod()
        {
            // Rebuilds the default-method list from the checked analysis boxes in a fixed order.
            // num tracks the next slot so the entries stay contiguous. For example, with only
            // boxes 2 and 5 checked the list becomes 对比分析 then 环比分析.
            this.cmbdefaultanalyse.Properties.Items.Clear();
            int num = 0;
            if (this.ceanalyse1.Checked)
            {
                this.cmbdefaultanalyse.Properties.Items.Insert(num, "绝对数分析");
                num++;
            }
            if (this.ceanalyse2.Checked)
            {
                this.cmbdefaultanalyse.Properties.Items.Insert(num, "对比分析");
                num++;
            }
            if (this.ceanalyse3.Checked)
            {
                this.cmbdefaultanalyse.Properties.Items.Insert(num, "定基分析");
                num++;
            }
            if (this.ceanalyse4.Checked)
            {
                this.cmbdefaultanalyse.Properties.Items.Insert(num, "结构分析");
                num++;
            }
            if (this.ceanalyse5.Checked)
            {
                this.cmbdefaultanalyse.Properties.Items.Insert(num, "环比分析");
                num++;
            }
            if (this.ceanalyse6.Checked)
            {
                this.cmbdefaultanalyse.Properties.Items.Insert(num, "趋势分析");
                num++;
            }
            // Only a new model gets the first entry preselected; in other modes the selection is
            // not reset here.
            if (nTypes == NavType.Add)
            {
                this.cmbdefaultanalyse.SelectedIndex = 0;
            }
        }
    }
}
