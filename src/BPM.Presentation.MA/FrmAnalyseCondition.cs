/*
 * Runs a three-page wizard that collects the settings for one model analysis and then opens the
 * report. Page one lists the model's items, which are looked up as indicators, performance
 * measures or analysis items and stored in itemDT. Page two picks a dimension, its values and
 * formula parameter values. Page three picks the analysis method, chart, summary modes and trend
 * parameters. The Next and Back buttons enable one page at a time and fill or clear the shared
 * tables selectRowsDT, selectColumnsDT, paraDT and powervalueDT. Choices are kept in tempEntity so
 * a later run can restore them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.DataEntity.Common;
using System.IO;
using BPM.DataEntity.BD;
using BPM.DataEntity.IC;
using BPM.UIProcess.IC;
using Hr.UIProcess.Common;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// 模型分析条件设置窗体类
    /// </summary>
    public partial class FrmAnalyseCondition : XtraControl.BPMForm
    {
        /// <summary>
        /// 当前分析模型实体
        /// </summary>
        public AnalyseModelEntity _modelEntity = null;
        /// <summary>
        /// 分析项目表
        /// </summary>
        private DataTable itemDT = null;
        /// <summary>
        /// 已选择分析项目
        /// </summary>
        private DataTable selectRowsDT = null;
        /// <summary>
        /// 已选择维度参数
        /// </summary>
        private DataTable selectColumnsDT = null;
        /// <summary>
        /// 维度实体类
        /// </summary>
        private DimensionEntity _dimEntity = null;
        /// <summary>
        /// 维度数据表
        /// </summary>
        private DataTable dimendataDT = null;
        /// <summary>
        /// 参数表
        /// </summary>
        private IndicationItemEntity.epm_performance_paraDataTable paraDT = null;
        /// <summary>
        /// 权值表
        /// </summary>
        private DataTable powervalueDT = null;
        /// <summary>
        /// 指标实体
        /// </summary>
        private IndicationEntity inentity = null;
        /// <summary>
        /// 保存项目组定义维度
        /// </summary>
        private ArrayList arrItemGroupdimEntity = new ArrayList();
        /// <summary>
        /// 保存项目定义取值
        /// </summary>
        private ArrayList arrItemDimValue = new ArrayList();
        /// <summary>
        /// 维度编号组
        /// </summary>
        private int[] dimensionNum;
        /// <summary>
        /// 维度参数是否为项目组定义
        /// </summary>
        private bool isitempara = true;
        /// <summary>
        /// 页面操作类型
        /// </summary>
        public NavType nType;
        /// <summary>
        /// 趋势分析方法代码
        ///  0.简单平均法 1.加权平均法 2.移动平均法 3.指数平滑法 4.直线趋势法
        /// </summary>
        private int methodNum = -1;
        /// <summary>
        /// 项目类别
        /// </summary>
        public string _grouptype = string.Empty;
        /// <summary>
        /// 项目组编码
        /// </summary>
        public string groupccode = string.Empty;
        /// <summary>
        /// 临时组织
        /// </summary>
        private string OCode = string.Empty;
        /// <summary>
        /// 临时分析条件实体
        /// </summary>
        public TempAnalyseCondition tempEntity = null;
        /// <summary>
        /// 分析项目行Show标示
        /// </summary>
        private int rowitemshow = 0;
        /// <summary>
        /// 权值分析中被选择的项目的序号
        /// </summary>
        public System.Collections.ArrayList arrSelectRowId = new System.Collections.ArrayList();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmAnalyseCondition()
        {
            // Only builds the controls and wires the handlers. All data loading waits for Load, so
            // public fields such as _modelEntity, _grouptype, groupccode, nType and tempEntity can
            // be assigned between construction and showing the form.
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAnalyseCondition_Load(object sender, EventArgs e)
        {
            // The organisation code is captured before PageInit because the indicator, performance
            // and dimension lookups in DataBind and GetDimensionEntity filter on it.
            OCode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
            this.PageInit();
        }
        /// <summary>
        /// 页面初始化
        /// </summary>
        private void PageInit()
        {
            // The steps run in a fixed order inside one try block. An exception in any step shows
            // its message and skips every later step.
            try
            {
                this.SetControlStatus();
                // InitItemTable must come before SetAnalyseMethod. Selecting the default method
                // raises cmbanalysemethod_SelectedIndexChanged, which may read selectColumnsDT or
                // selectRowsDT through SetDingJiColumns or SetFatherItem.
                this.InitItemTable();
                this.SetAnalyseMethod();
                // Selecting the default dimension here raises cmbdimension_SelectedIndexChanged,
                // which fills gridView2 and dimendataDT for page two.
                this.SetDimensionSelect();
                // Both summary combos get their five options here, before SetOtherCondition can
                // restore a saved HuiMode or ColHuiMode index into them.
                this.SetHuiZongCmb();
                this.SetChartControl();
                // DataBind runs last. It fills itemDT and then restores or defaults the page-one
                // selection through SetSelectRows.
                this.DataBind();

            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 设置分析方法
        /// </summary>
        private void SetAnalyseMethod()
        {
            this.cmbanalysemethod.Properties.Items.Clear();
            string amethod = _modelEntity.Analysemethod;
            // Analysemethod holds six comma-separated flags, one per method in this fixed order:
            // 绝对数, 对比, 定基, 结构, 环比, 趋势 analysis. A flag of "1" offers that method.
            string[] amarr = amethod.Split(',');
            // Any other count, including an empty string (which splits into one element), is
            // replaced by "1,1,1,1,1,1". That value is written back to the model entity, so all
            // six methods are offered.
            if (amarr.Length != 6)
            {
                _modelEntity.Analysemethod = "1,1,1,1,1,1";
                amarr = _modelEntity.Analysemethod.Split(',');
            }
            // i is the next insertion position, so enabled methods appear in flag order with no
            // gaps. For example, "1,0,1,0,0,1" gives 绝对数分析 at 0, 定基分析 at 1 and 趋势分析 at 2.
            int i = 0;
            if (amarr[0] == "1")
            {
                this.cmbanalysemethod.Properties.Items.Insert(i, "绝对数分析");
                i++;
            }
            if (amarr[1] == "1")
            {
                this.cmbanalysemethod.Properties.Items.Insert(i, "对比分析");
                i++;
            }
            if (amarr[2] == "1")
            {
                this.cmbanalysemethod.Properties.Items.Insert(i, "定基分析");
                i++;
            }
            if (amarr[3] == "1")
            {
                this.cmbanalysemethod.Properties.Items.Insert(i, "结构分析");
                i++;
            }
            if (amarr[4] == "1")
            {
                this.cmbanalysemethod.Properties.Items.Insert(i, "环比分析");
                i++;
            }
            if (amarr[5] == "1")
            {
                this.cmbanalysemethod.Properties.Items.Insert(i, "趋势分析");
                i++;
            }
            // The default is found by its text. If Defaultmethod's string is not among the enabled
            // items, IndexOf gives -1 and no method is selected. A valid index raises
            // cmbanalysemethod_SelectedIndexChanged.
            this.cmbanalysemethod.SelectedIndex = this.cmbanalysemethod.Properties.Items.IndexOf(_modelEntity.Defaultmethod.ToString());
        }
        /// <summary>
        /// 选择分析方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbanalysemethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Base and parent-item choices belong to one method only. Both lists and texts are
                // emptied before the new method decides which one to refill.
                this.cmbselectbase.Properties.Items.Clear();
                this.cmbparentitem.Properties.Items.Clear();
                this.cmbparentitem.Text = "";
                this.cmbselectbase.Text = "";
                // HideControl hides every trend parameter input. Only trend analysis brings the
                // trend-method radio group back, and that group's handler then shows the inputs
                // for the chosen trend method.
                this.HideControl();
                if (this.cmbanalysemethod.Text == "趋势分析")
                {
                    this.lblmethod.Visible = true;
                    this.rgAnalyseMethod.Visible = true;
                    // Entering trend analysis restarts at simple average (index 0). methodNum is
                    // also set here, which covers the case where the index was already 0 and the
                    // radio group raises no change event.
                    this.rgAnalyseMethod.SelectedIndex = 0;
                    this.methodNum = 0;
                }
                else
                {
                    this.lblmethod.Visible = false;
                    this.rgAnalyseMethod.Visible = false;
                }
                // 定基分析 needs a base value from the page-two columns, and 结构分析 needs a parent item
                // from the page-one rows. Each shows its own label and combo; both pairs sit at
                // the same position on the page.
                if (this.cmbanalysemethod.Text == "定基分析")
                {
                    this.lblbase.Visible = true;
                    this.cmbselectbase.Visible = true;
                    this.lblparitem.Visible = false;
                    this.cmbparentitem.Visible = false;
                    // SetDingJiColumns reads selectColumnsDT, which is filled only after page two.
                    // During PageInit it is empty, so the list holds just "无".
                    SetDingJiColumns();
                }
                else if (this.cmbanalysemethod.Text == "结构分析")
                {
                    this.lblbase.Visible = false;
                    this.cmbselectbase.Visible = false;
                    this.lblparitem.Visible = true;
                    this.cmbparentitem.Visible = true;
                    // SetFatherItem lists the names in selectRowsDT, which btn_nextone_Click
                    // fills. During PageInit it is still empty.
                    SetFatherItem();
                }
                else
                {
                    this.lblbase.Visible = false;
                    this.cmbselectbase.Visible = false;
                    this.lblparitem.Visible = false;
                    this.cmbparentitem.Visible = false;
                }
                // The title is rebuilt on every method change. For example, a model named "M" with
                // 对比分析 gives "M——对比分析". The lock checkbox only disables editing and does not stop
                // this rewrite.
                this.txtreport.Text = this._modelEntity.ModelName.Trim() + "——" + this.cmbanalysemethod.Text.Trim();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 图形类型改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgchart_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the preview image in step with the chosen chart type.
                this.SetChartControl();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 设置图形控件状态
        /// </summary>
        private void SetChartControl()
        {
            AnalyseModelUIP mUIP = new AnalyseModelUIP();

            // Each of the eleven chart options passes its own index, 0 to 10 in the order of
            // rgchart's items, to GetImageFileName. With no selection (-1) no case matches and the
            // previous image stays.
            switch (this.rgchart.SelectedIndex)
            {
                case 0:
                    this.pechart.Image = mUIP.GetImageFileName(0);
                    break;
                case 1:
                    this.pechart.Image = mUIP.GetImageFileName(1);
                    break;
                case 2:
                    this.pechart.Image = mUIP.GetImageFileName(2);
                    break;
                case 3:
                    this.pechart.Image = mUIP.GetImageFileName(3);
                    break;
                case 4:
                    this.pechart.Image = mUIP.GetImageFileName(4);
                    break;
                case 5:
                    this.pechart.Image = mUIP.GetImageFileName(5);
                    break;
                case 6:
                    this.pechart.Image = mUIP.GetImageFileName(6);
                    break;
                case 7:
                    this.pechart.Image = mUIP.GetImageFileName(7);
                    break;
                case 8:
                    this.pechart.Image = mUIP.GetImageFileName(8);
                    break;
                case 9:
                    this.pechart.Image = mUIP.GetImageFileName(9);
                    break;
                case 10:
                    this.pechart.Image = mUIP.GetImageFileName(10);
                    break;
                
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        private void DataBind()
        {
            try
            {
                // itemFilter and itemEntity are reused across iterations. The filter's ItemCode
                // and Ocode are overwritten before each lookup.
                AnalyseItemFilter itemFilter = new AnalyseItemFilter();
                AnalyseItemEntity itemEntity = new AnalyseItemEntity();
                for (int i = 0; i < _modelEntity.AnalyseModelDetail.epm_analysemodel_item.Rows.Count; i++)
                {
                    DataRow dr = _modelEntity.AnalyseModelDetail.epm_analysemodel_item.Rows[i];
                    // newdr follows itemDT's column order from InitItemTable: 0 itemcode, 1
                    // itemname, 2 itemexpressions, 3 iscol, 4 isindication, 5 lineid, with
                    // itemccode set by name.
                    DataRow newdr = this.itemDT.NewRow();
                    newdr[0] = dr["itemcode"].ToString();
                    // A blank type is written back as "0" into the model's own row, so the model
                    // entity itself changes. The row is then handled as an ordinary analysis item.
                    if (dr["isindication"].ToString() == "")
                    {
                        dr["isindication"] = "0";//默认为0
                    }
                    // rowitemshow ends up with the isforecast value of the last model row where it
                    // is not blank. It is later handed to the report form unchanged.
                    if (dr["isforecast"].ToString() != "")
                    {
                        this.rowitemshow = Convert.ToInt32(dr["isforecast"]);//分析项目isforecast值显示为结果模板分析项目iscol
                    }
                    // itemDT's columns were added without a type, so they are string columns and
                    // hold the enum's name. SelectRows relies on this when it compares iscol with
                    // EIsCol.Row.ToString().
                    newdr[4] = (AnalyseModelEntity.Eisindication)int.Parse(dr["isindication"].ToString());
                    newdr[5] = dr["lineid"].ToString();
                    // Rows typed "1" are looked up as indicators and "2" as performance measures;
                    // any other value is looked up as an analysis item. Each lookup supplies the
                    // ccode, the name, the formula and the row/column flag.
                    if (dr["isindication"].ToString() == "1")
                    {
                        IndicationFilter inFilter1 = new IndicationFilter();
                        inFilter1.MeasureCode = dr["itemcode"].ToString();

                        inFilter1.Ocode = OCode;
                        inentity = new IndicationUIP().GetInfo(inFilter1);
                        // A missing indicator is reported and its row is skipped. itemDT can
                        // therefore have fewer rows than the model, and its row indexes need not
                        // match the model's.
                        if (inentity == null)
                        {
                            BPM.Framework.BPM.ShowMessage("之前导入的基础指标 " + dr["itemcode"].ToString() + " 已不存在!");
                            continue;
                        }
                        newdr["itemccode"] = inentity.Ccode;
                        newdr[1] = inentity.MeasureName;
                        newdr[2] = inentity.Calcformula;
                        // For indicators the row/column flag comes from the model row's
                        // isforecast, with blank counting as 0, cast to EIsCol.
                        newdr[3] = (AnalyseItemEntity.EIsCol)(dr["isforecast"].ToString() == "" ? 0 : int.Parse(dr["isforecast"].ToString()));
                    }
                    else if (dr["isindication"].ToString() == "2")
                    {
                        DataEntity.IC.PerformanceFilter pfFilter = new DataEntity.IC.PerformanceFilter();
                        pfFilter.Performancecode = dr["itemcode"].ToString();

                        pfFilter.Ocode = OCode;
                        DataEntity.IC.PerformanceEntity pfEntity = new PerformanceUIP().GetInfo(pfFilter);
                        // Uses the same skip-and-report rule as for indicators.
                        if (pfEntity == null)
                        {
                            BPM.Framework.BPM.ShowMessage("之前导入的绩效指标 " + dr["itemcode"].ToString() + " 已不存在!");
                            continue;
                        }
                        newdr["itemccode"] = pfEntity.Ccode;
                        newdr[1] = pfEntity.Performancename;
                        newdr[2] = pfEntity.Calcformula;
                        newdr[3] = (AnalyseItemEntity.EIsCol)(dr["isforecast"].ToString() == "" ? 0 : int.Parse(dr["isforecast"].ToString()));
                    }
                    else
                    {
                        itemFilter.ItemCode = dr["itemcode"].ToString();
                        itemFilter.Ocode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
                        itemEntity = new AnalyseItemUIP().GetInfo(itemFilter);
                        // Unlike the two cases above, a missing analysis item is skipped without a
                        // message.
                        if (itemEntity == null)
                        {
                            continue;
                        }
                        newdr["itemccode"] = itemEntity.Ccode;
                        newdr[1] = itemEntity.ItemName;
                        // Simple-mode items show their expression in the formula column; any other
                        // mode shows Factfunction.
                        if (itemEntity.Itemmode == AnalyseItemEntity.Eitemmode.SimpleMode)
                        {
                            newdr[2] = itemEntity.Itemexpressions;
                        }
                        else
                        {
                            newdr[2] = itemEntity.Factfunction;
                        }
                        // Here the row/column flag comes from the item definition rather than from
                        // isforecast.
                        newdr[3] = itemEntity.Iscol;
                    }
                    itemDT.Rows.Add(newdr);
                }
                // The table is bound only after every row is added. SetSelectRows then works on
                // the bound grid.
                this.bpmGridControl1.DataSource = this.itemDT;
                this.SetSelectRows();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }
        /// <summary>
        /// 初始化项目定义表
        /// </summary>
        public void InitItemTable()
        {
            // itemDT and selectRowsDT get the same seven columns in the same order, because
            // SelectRows copies rows between them by index.
            itemDT = new DataTable();
            itemDT.Columns.Add("itemcode");
            itemDT.Columns.Add("itemname");
            itemDT.Columns.Add("itemexpressions");
            itemDT.Columns.Add("iscol");
            itemDT.Columns.Add("isindication");
            itemDT.Columns.Add("lineid");
            itemDT.Columns.Add("itemccode");

            selectRowsDT = new DataTable();
            selectRowsDT.Columns.Add("itemcode");
            selectRowsDT.Columns.Add("itemname");
            selectRowsDT.Columns.Add("itemexpressions");
            selectRowsDT.Columns.Add("iscol");
            selectRowsDT.Columns.Add("isindication");
            selectRowsDT.Columns.Add("lineid");
            selectRowsDT.Columns.Add("itemccode");

            // selectColumnsDT holds one row per chosen dimension value: values is the code,
            // valname the display text and valcode the dimension code. When no dimension is
            // chosen, btn_nexttwo_Click adds a single row with valcode "tempvalue".
            selectColumnsDT = new DataTable();
            selectColumnsDT.Columns.Add("values");
            selectColumnsDT.Columns.Add("valname");
            selectColumnsDT.Columns.Add("valcode");

            // powervalueDT holds one weight per column value for the weighted-average trend
            // method. SetPowerValue fills it, and it is passed to the report form and saved.
            powervalueDT = new DataTable();
            powervalueDT.Columns.Add("valname");
            powervalueDT.Columns.Add("powervalue");
        }
        /// <summary>
        /// 设置有效维度
        /// </summary>
        private void SetDimensionSelect()
        {
            // For group type "06", the group's own parameters (fetched for groupccode with "20")
            // can restrict which dimension values page two offers.
            if (_grouptype == "06")
            {
                DataTable paraDT = new AnalyseModelUIP().GetParaTable(groupccode, "20", "");
                if (paraDT != null)
                {
                    if (paraDT.Rows.Count > 0)
                    {
                        // Each parameter is resolved through its registration to a dimension.
                        // arrItemGroupdimEntity and arrItemDimValue get one entry per parameter at
                        // the same index, so cmbdimension_SelectedIndexChanged can pair each
                        // dimension with its value.
                        for (int i = 0; i < paraDT.Rows.Count; i++)
                        {
                            //获取维度参数对应的维度定义
                            ParaRegisterFilter praFilter = new ParaRegisterFilter();
                            praFilter.ParaCode = paraDT.Rows[i]["paracode"].ToString();
                            praFilter.Ocode = DataEntity.Common.BPMAppInfoEntity.OCode;
                            ParaRegisterEntity praEntity = new GetWebMethodUIP().GetInfoParaRegister(praFilter);

                            DimensionFilter dimFilter = new DimensionFilter();
                            dimFilter.Ccode = praEntity.DimenCcode;
                            DimensionEntity dimEntity = new GetWebMethodUIP().GetInfoDimension(dimFilter);
                            arrItemGroupdimEntity.Add(dimEntity);
                            arrItemDimValue.Add(paraDT.Rows[i]["paravalue"].ToString());
                        }
                    }
                    else
                    {
                        // An empty parameter table turns the restriction off. A null table leaves
                        // isitempara true with both lists empty.
                        isitempara = false;
                    }
                }
            }
            // dimensionNum is sized for every model dimension row, but only the first jishu
            // entries get filled; they map a combo index to a model row. For example, isselect
            // flags 0,1,1 give dimensionNum[0]=1 and dimensionNum[1]=2.
            dimensionNum = new int[this._modelEntity.AnalyseModelDetail.epm_modeldimenselect.Rows.Count];
            int dfsend = 0;
            int jishu = 0;
            for (int i = 0; i < this._modelEntity.AnalyseModelDetail.epm_modeldimenselect.Rows.Count; i++)
            {
                if (this._modelEntity.AnalyseModelDetail.epm_modeldimenselect.Rows[i]["isselect"].ToString() == "1")
                {
                    // The mapping entry must be set before GetDimensionEntity(jishu), which reads
                    // dimensionNum[jishu] to find the row.
                    dimensionNum[jishu] = i;
                    this.GetDimensionEntity(jishu);
                    this.cmbdimension.Properties.Items.Insert(jishu, _dimEntity.DimenName);
                    // If several selected rows are marked default, the last one wins. With none
                    // marked, dfsend stays 0 and the first item is selected.
                    if (this._modelEntity.AnalyseModelDetail.epm_modeldimenselect.Rows[i]["isdefault"].ToString() == "1")
                    {
                        dfsend = jishu;
                    }
                    jishu++;
                }
            }
            // With no selected dimension, the only item is "值". cmbdimension_SelectedIndexChanged
            // and the later steps treat that text as "no dimension".
            if (this.cmbdimension.Properties.Items.Count < 1)
            {
                this.cmbdimension.Properties.Items.Insert(0, "值");
            }
            // Raises cmbdimension_SelectedIndexChanged, which loads the dimension table for page
            // two.
            this.cmbdimension.SelectedIndex = dfsend;
        }


        /// <summary>
        /// 控制向导面板状态
        /// </summary>
        private void SetControlStatus()
        {
            // The wizard starts with only page one enabled. Each Next or Back button afterwards
            // enables exactly one page.
            this.xtraTabPage1.PageEnabled = true;
            this.xtraTabPage2.PageEnabled = false;
            this.xtraTabPage3.PageEnabled = false;
        }
        /// <summary>
        /// 获取维度实体
        /// </summary>
        /// <param name="i"></param>
        private void GetDimensionEntity(int i)
        {
            DimensionFilter dimFilter = new DimensionFilter();
            // i is a combo index, not a model row. dimensionNum turns it into the row of
            // epm_modeldimenselect whose dimencode is looked up.
            dimFilter.Dimencode = this._modelEntity.AnalyseModelDetail.epm_modeldimenselect.Rows[dimensionNum[i]]["dimencode"].ToString();
            dimFilter.Ocode = OCode;
            // The result goes into the shared _dimEntity, which cmbdimension_SelectedIndexChanged
            // and SelectColumns read afterwards. The latest call decides which dimension they see.
            this._dimEntity = new GetWebMethodUIP().GetInfoDimension(dimFilter);
        }
        /// <summary>
        /// 设置已选择行
        /// </summary>
        private void SetSelectRows()
        {
            // The caller may pass in tempEntity to restore a previous run; otherwise an empty one
            // is created here.
            if (tempEntity == null)
            {
                tempEntity = new TempAnalyseCondition();
            }
            // Row handles stored by an earlier run are selected again. Without them, every item
            // starts selected.
            if (tempEntity.ArrSelectRowId.Count > 0)
            {
                gridView1.ClearSelection();
                for (int i = 0; i < tempEntity.ArrSelectRowId.Count; i++)
                {
                    this.gridView1.SelectRow(int.Parse(tempEntity.ArrSelectRowId[i].ToString()));
                }
            }
            else
            {
                this.gridView1.SelectAll();
            }

        }
        /// <summary>
        /// 选择分析项目获取相应分析参数
        /// </summary>
        private void SelectRows()
        {
            try
            {
                DataRow newdr = null;
                // paraDT is kept between visits and only emptied. Re-entering page one therefore
                // rebuilds the parameters without duplicates.
                if (paraDT != null)
                {
                    paraDT.Rows.Clear();
                }
                if (gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    // The selected row handles are used directly as indexes into itemDT.
                    foreach (Int32 i in gridView1.GetSelectedRows())
                    {
                        // Only items flagged as rows (iscol equal to EIsCol.Row's name) go into
                        // selectRowsDT and contribute parameters. Column items are left out.
                        if (itemDT.Rows[i]["iscol"].ToString() == AnalyseItemEntity.EIsCol.Row.ToString())
                        {
                            newdr = this.selectRowsDT.NewRow();
                            newdr[0] = this.itemDT.Rows[i]["itemcode"].ToString();
                            newdr[1] = this.itemDT.Rows[i]["itemname"].ToString();
                            newdr[2] = this.itemDT.Rows[i]["itemexpressions"].ToString();
                            newdr[3] = this.itemDT.Rows[i]["iscol"].ToString();
                            newdr[4] = this.itemDT.Rows[i]["isindication"].ToString();
                            newdr[5] = this.itemDT.Rows[i]["lineid"].ToString();
                            newdr["itemccode"] = this.itemDT.Rows[i]["itemccode"].ToString();
                            selectRowsDT.Rows.Add(newdr);

                            string str_paraexp = itemDT.Rows[i]["itemexpressions"].ToString();//参数公式字符串

                            // The first row item's parameter table becomes paraDT itself. Later
                            // items are parsed into a separate table and appended row by row, so
                            // paraDT keeps the typed schema of the first table.
                            if (paraDT == null)
                            {
                                paraDT = Expressions.GetExpressionParaList(str_paraexp);

                                // Every parameter row gets the owning item's itemccode in its code
                                // column.
                                this.InsertCodeToParaTable(ref paraDT, this.itemDT.Rows[i]["itemccode"].ToString());
                            }
                            else
                            {
                                DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable dt =
                                    Expressions.GetExpressionParaList(str_paraexp);
                                this.InsertCodeToParaTable(ref dt, this.itemDT.Rows[i]["itemccode"].ToString());
                                SetParaTableNewValue(dt);
                            }

                            // Expressions that reference GetCurModItem are expanded against all of
                            // the model's items, and their parameters are then read again.
                            if (str_paraexp.Contains("GetCurModItem"))
                            {
                                DataTable curdt = new DataTable();
                                curdt.Columns.Add("itemlineid");
                                curdt.Columns.Add("itemexp");

                                // curdt gets one row per itemDT row in the same order. After
                                // ReplaceCurModItem rewrites it by reference, row i still belongs
                                // to selected item i.
                                for (int j = 0; j < this.itemDT.Rows.Count; j++)
                                {
                                    newdr = curdt.NewRow();
                                    newdr[0] = this.itemDT.Rows[j]["lineid"].ToString();
                                    newdr[1] = this.itemDT.Rows[j]["itemexpressions"].ToString();
                                    curdt.Rows.Add(newdr);
                                }
                                new ModelAnalyseConditionUIP().ReplaceCurModItem(ref curdt);
                                string str_curModParaExp = curdt.Rows[i]["itemexp"].ToString();
                                DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable curparadt =
                                    Expressions.GetExpressionParaList(str_curModParaExp);

                                // These expanded parameters are appended after the item's own
                                // ones, without code tagging.
                                SetParaTableNewValue(curparadt);
                            }
                        }
                    }
                    // Binding after the loop shows every gathered parameter in gridView3. If
                    // paraDT was never created, the grid gets no source.
                    this.bpmGridControl3.DataSource = this.paraDT;
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 插入指标代码到参数表
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="code"></param>
        private void InsertCodeToParaTable(ref IndicationItemEntity.epm_performance_paraDataTable dt, string code)
        {
            IndicationItemEntity.epm_performance_paraRow dr = null;
            // The code column ties each parameter back to the item it came from.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = (IndicationItemEntity.epm_performance_paraRow)dt.Rows[i];
                dr.code = code;
            }
        }
        /// <summary>
        /// 参数值选择后参数表相应项目改变
        /// </summary>
        /// <param name="padt"></param>
        private void SetParaTableNewValue(DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable padt)
        {
            DataEntity.IC.IndicationItemEntity.epm_performance_paraRow dr = null;
            DataEntity.IC.IndicationItemEntity.epm_performance_paraRow newdr = null;
            for (int i = 0; i < padt.Rows.Count; i++)
            {
                dr = (DataEntity.IC.IndicationItemEntity.epm_performance_paraRow)padt.Rows[i];
                // Rows are copied field by field into fresh paraDT rows, because a DataRow cannot
                // be added to a table other than the one that created it.
                newdr = paraDT.Newepm_performance_paraRow();
                newdr.ccode = dr["ccode"].ToString();
                newdr.code = dr["code"].ToString();
                newdr.funcname = dr["funcname"].ToString();
                // Blank numeric fields are left unset instead of being converted. Non-blank ones
                // go through Convert.ToInt32, so "3" becomes 3, and non-numeric text throws.
                if (dr["funcpos"].ToString().Trim() != "")
                {
                    newdr.funcpos = Convert.ToInt32(dr["funcpos"].ToString());
                }
                if (dr["isfixable"].ToString().Trim() != "")
                {
                    newdr.isfixable = Convert.ToInt32(dr["isfixable"].ToString());
                }
                if (dr["ismeasure"].ToString().Trim() != "")
                {
                    newdr.ismeasure = Convert.ToInt32(dr["ismeasure"].ToString());
                }
                if (dr["lineid"].ToString().Trim() != "")
                {
                    newdr.lineid = Convert.ToInt32(dr["lineid"].ToString());
                }
                newdr.moduletype = dr["moduletype"].ToString();
                newdr.paracode = dr["paracode"].ToString();
                newdr.paradescript = dr["paradescript"].ToString();
                if (dr["parapos"].ToString().Trim() != "")
                {
                    newdr.parapos = Convert.ToInt32(dr["parapos"].ToString());
                }

                newdr.paravalue = dr["paravalue"].ToString();
                newdr.pcode = dr["pcode"].ToString();
                paraDT.Addepm_performance_paraRow(newdr);
            }
        }
        /// <summary>
        /// 选择维度条件
        /// </summary>
        private void SelectColumns()
        {
            try
            {
                //获取要显示的字符
                DataEntity.BD.DimensionDetailEntity.epm_dimension_detailRow dimrow = null;
                // Detail row i describes data column i for uploaded dimensions and column i+1
                // otherwise. The loop looks for the first detail row whose charactertype is 1,
                // which is the code column.
                for (int i = 0; i < dimendataDT.Columns.Count - 1; i++)
                {
                    dimrow = (DataEntity.BD.DimensionDetailEntity.epm_dimension_detailRow)_dimEntity.DimensionDetail.epm_dimension_detail.Rows[i];
                    if (dimrow.charactertype == 1)//取代码
                    {
                        DataRow newdr = null;
                        DataRow dr = null;
                        // Without row-select mode there are no row handles to copy, so nothing is
                        // added and the loop ends.
                        if (gridView2.OptionsSelection.MultiSelectMode != GridMultiSelectMode.RowSelect)
                        {
                            break;
                        }
                        foreach (Int32 index in gridView2.GetSelectedRows())
                        {
                            dr = gridView2.GetDataRow(index);
                            newdr = this.selectColumnsDT.NewRow();
                            // Uses the same offset as the column builder in
                            // cmbdimension_SelectedIndexChanged: non-uploaded tables carry one
                            // extra leading column.
                            if (_dimEntity.Source == DimensionEntity.ESource.UpLoad)
                            {
                                newdr[0] = dr[i].ToString();
                                newdr[2] = _dimEntity.Dimencode;
                            }
                            else
                            {
                                newdr[0] = dr[i + 1].ToString();
                                newdr[2] = _dimEntity.Dimencode;
                            }
                            // The display name comes from the first detail row with isdisplay 1,
                            // at the same offset.
                            for (int j = 0; j < this._dimEntity.DimensionDetail.epm_dimension_detail.Rows.Count; j++)
                            {
                                dimrow = (DataEntity.BD.DimensionDetailEntity.epm_dimension_detailRow)_dimEntity.DimensionDetail.epm_dimension_detail.Rows[j];
                                if (dimrow.isdisplay == 1)
                                {
                                    if (_dimEntity.Source == DimensionEntity.ESource.UpLoad)
                                    {
                                        newdr[1] = dr[j].ToString();
                                    }
                                    else
                                    {
                                        newdr[1] = dr[j + 1].ToString();
                                    }
                                    break;
                                }
                            }
                            // A blank display name falls back to data column 2 of the row.
                            if (newdr[1].ToString().Trim() == "")
                            {
                                newdr[1] = dr[2].ToString();
                            }
                            selectColumnsDT.Rows.Add(newdr);
                        }
                        // Only the first code column is used; the outer loop ends once its values
                        // are copied.
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }
        /// <summary>
        /// 设置定基分析基数
        /// </summary>
        private void SetDingJiColumns()
        {
            // Each selected column value is listed, then "无" is added at index Rows.Count and
            // selected as the default. For example, three values give items 0 to 2 plus "无" at 3;
            // btn_nextthree_Click treats index 3 as "no base".
            for (int i = 0; i < this.selectColumnsDT.Rows.Count; i++)
            {
                this.cmbselectbase.Properties.Items.Insert(i, this.selectColumnsDT.Rows[i]["values"].ToString());
            }
            if (this.selectColumnsDT.Rows.Count < 1)
            {
                this.cmbselectbase.Properties.Items.Insert(0, "无");
                this.cmbselectbase.SelectedIndex = 0;
            }
            else
            {
                this.cmbselectbase.Properties.Items.Insert(this.selectColumnsDT.Rows.Count, "无");
                this.cmbselectbase.SelectedIndex = selectColumnsDT.Rows.Count;
            }
        }
        /// <summary>
        /// 设置结构分析父项目
        /// </summary>
        private void SetFatherItem()
        {
            // Same layout as SetDingJiColumns: item names at 0 to n-1, then "无" at n, which is
            // selected and means "no parent item".
            for (int i = 0; i < selectRowsDT.Rows.Count; i++)
            {
                this.cmbparentitem.Properties.Items.Insert(i, selectRowsDT.Rows[i]["itemname"].ToString());
            }
            this.cmbparentitem.Properties.Items.Insert(selectRowsDT.Rows.Count, "无");
            this.cmbparentitem.SelectedIndex = selectRowsDT.Rows.Count;
        }
        /// <summary>
        /// 选择分析项目完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_nextone_Click(object sender, EventArgs e)
        {
            try
            {
                // At least one item must be selected before moving on.
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择分析项目!");
                    return;
                }
                // SelectRows runs before GetSelectRowID. SetDimensionCondition relies on
                // tempEntity, which GetSelectRowID makes sure is not null.
                this.SelectRows();
                this.GetSelectRowID();
                this.SetDimensionCondition();
                this.xtraTabPage1.PageEnabled = false;
                this.xtraTabPage2.PageEnabled = true;
                this.xtraTabPage3.PageEnabled = false;
                // Applying the model's default chart raises rgchart_SelectedIndexChanged and
                // updates the preview. For a restored run, SetOtherCondition overrides it later.
                this.rgchart.SelectedIndex = (int)_modelEntity.Defaultchart;//设置默认图型

            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 获取被选择行号
        /// </summary>
        private void GetSelectRowID()
        {
            if (tempEntity == null)
            {
                tempEntity = new TempAnalyseCondition();
            }
            // Old handles are dropped so that only the current selection is remembered.
            if (tempEntity.ArrSelectRowId.Count > 0)
            {
                tempEntity.ArrSelectRowId.Clear();
            }
            int[] rowids = gridView1.GetSelectedRows();
            for (int i = 0; i < rowids.Length; i++)
            {
                tempEntity.ArrSelectRowId.Add(int.Parse(rowids[i].ToString()));

            }
        }
        /// <summary>
        /// 设置已选择的维度条件
        /// </summary>
        private void SetDimensionCondition()
        {
            // Restoring the dimension index may reload gridView2 through
            // cmbdimension_SelectedIndexChanged. The rows are then reselected by matching each
            // stored bpmlineid against dimendataDT.
            if (tempEntity.IntSelectDimension != -1)//当不等于-1时即第一次做完分析又进行分析时重新设置选择维度
            {
                this.cmbdimension.SelectedIndex = tempEntity.IntSelectDimension;
                this.gridView2.ClearSelection();
                for (int i = 0; i < tempEntity.ArrSelectDimensionValue.Count; i++)//将已存储在临时实体中的维度值选择
                {
                    for (int j = 0; j < this.dimendataDT.Rows.Count; j++)
                    {
                        // j is used as the grid row handle. Convert.ToInt32 throws if a stored
                        // value or a bpmlineid is not numeric.
                        if (Convert.ToInt32(tempEntity.ArrSelectDimensionValue[i]) == Convert.ToInt32(dimendataDT.Rows[j]["bpmlineid"]))
                        {
                            this.gridView2.SelectRow(j);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 上一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ptwo_Click(object sender, EventArgs e)
        {
            try
            {
                this.xtraTabPage1.PageEnabled = true;
                this.xtraTabPage2.PageEnabled = false;
                this.xtraTabPage3.PageEnabled = false;
                // selectRowsDT is emptied because SelectRows appends to it. Without this, a second
                // pass would duplicate every row item.
                selectRowsDT.Clear();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }
        /// <summary>
        /// 选择条件完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_nexttwo_Click(object sender, EventArgs e)
        {
            try
            {
                // With no values chosen, a single placeholder column "值" with valcode "tempvalue"
                // stands in, so later steps always see at least one column.
                if (this.gridView2.SelectedRowsCount < 1)//当没选择维度时
                {
                    DataRow newdr = this.selectColumnsDT.NewRow();
                    newdr[0] = "";
                    newdr[1] = "值";
                    newdr[2] = "tempvalue";
                    selectColumnsDT.Rows.Add(newdr);
                }
                else
                {
                    // dimendataDT stays null while only "值" has been selected; in that case
                    // SelectColumns is skipped.
                    if (this.dimendataDT != null)
                    {
                        this.SelectColumns();
                    }
                }
                // The current dimension choice is saved to tempEntity before page three is
                // prepared.
                this.GetDimensionContion();
                this.SetOtherCondition();
                this.xtraTabPage1.PageEnabled = false;
                this.xtraTabPage2.PageEnabled = false;
                this.xtraTabPage3.PageEnabled = true;
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 获取维段条件
        /// </summary>
        private void GetDimensionContion()
        {
            // The "值" placeholder is not saved; tempEntity keeps its earlier dimension choice.
            if (this.cmbdimension.Text.Trim() != "值")
            {
                tempEntity.IntSelectDimension = this.cmbdimension.SelectedIndex;
                if (this.tempEntity.ArrSelectDimensionValue.Count > 0)
                {
                    this.tempEntity.ArrSelectDimensionValue.Clear();
                }
                int[] rowids = this.gridView2.GetSelectedRows();
                for (int i = 0; i < rowids.Length; i++)
                {
                    int rowindex = this.gridView2.GetSelectedRows()[i];
                    // The values are stored as bpmlineid rather than row handles, so
                    // SetDimensionCondition can find the rows again after the table is reloaded.
                    this.tempEntity.ArrSelectDimensionValue.Add(Convert.ToInt32(this.gridView2.GetDataRow(rowindex)["bpmlineid"]));
                }
            }
        }
        /// <summary>
        /// 设置其他选择条件
        /// </summary>
        private void SetOtherCondition()
        {
            // Analysemethod -1 means no earlier run was saved. Otherwise every page-three control
            // is restored from tempEntity.
            if (tempEntity.Analysemethod != -1)
            {
                // Restoring the method raises its change handler, which rewrites the title. The
                // saved ChartTitle is assigned afterwards, so it wins.
                this.cmbanalysemethod.SelectedIndex = tempEntity.Analysemethod;
                this.rgchart.SelectedIndex = tempEntity.ChartType;
                this.txtreport.Text = tempEntity.ChartTitle;
                this.txtforecast.Text = tempEntity.Forecastvalue.ToString();
                this.cmbhuimode.SelectedIndex = tempEntity.HuiMode;
                this.cmbcolhuimode.SelectedIndex = tempEntity.ColHuiMode;
                this.semove.Value = tempEntity.Movenum;
                this.txtsmooth.Text = tempEntity.SmoothNum.ToString();
                this.rgAnalyseMethod.SelectedIndex = tempEntity.Trendmethod;


            }
            else
            {
                // On a first visit, the model's default method is selected by its text, as in
                // SetAnalyseMethod.
                this.cmbanalysemethod.SelectedIndex = this.cmbanalysemethod.Properties.Items.IndexOf(_modelEntity.Defaultmethod.ToString());
            }

        }
        /// <summary>
        /// 上一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_pthree_Click(object sender, EventArgs e)
        {
            this.xtraTabPage1.PageEnabled = false;
            this.xtraTabPage2.PageEnabled = true;
            this.xtraTabPage3.PageEnabled = false;
            // selectColumnsDT is emptied because btn_nexttwo_Click appends to it.
            selectColumnsDT.Clear();
        }
        /// <summary>
        /// 获取分析类型
        /// </summary>
        private int GetAnalyseMethod()
        {
            // The codes follow this switch, not the combo positions. 结构分析 is inserted before 环比分析
            // in the combo, yet it returns 4 while 环比分析 returns 3. Any other text, including an
            // empty one, gives -1.
            switch (this.cmbanalysemethod.Text)
            {
                case "绝对数分析":
                    return 0;
                case "对比分析":
                    return 1;
                case "定基分析":
                    return 2;
                case "环比分析":
                    return 3;
                case "结构分析":
                    return 4;
                case "趋势分析":
                    return 5;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// 把传入的DataSet变成paraTables
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private ParaValueTables SetTableValue(DataSet ds)
        {
            // Each table of ParaValueTables is matched by name with a table in ds. A matching
            // table gets the same columns and a row-by-row copy; tables with no match stay as they
            // are.
            ParaValueTables paraTable = new ParaValueTables();
            DataRow dr = null;
            for (int i = 0; i < paraTable.Tables.Count; i++)
            {
                for (int j = 0; j < ds.Tables.Count; j++)
                {
                    if (paraTable.Tables[i].TableName.ToString() ==
                        ds.Tables[j].TableName.ToString())
                    {
                        for (int k = 0; k < ds.Tables[j].Columns.Count; k++)
                        {
                            paraTable.Tables[i].Columns.Add(ds.Tables[j].Columns[k].ColumnName
                                , ds.Tables[j].Columns[k].DataType);
                        }
                        for (int k = 0; k < ds.Tables[j].Rows.Count; k++)
                        {
                            dr = paraTable.Tables[i].NewRow();
                            for (int m = 0; m < ds.Tables[j].Columns.Count; m++)
                            {
                                // Values are copied by ordinal, which lines up because the columns
                                // were just added in the source's order.
                                dr[m] = ds.Tables[j].Rows[k][m];
                            }
                            paraTable.Tables[i].Rows.Add(dr);
                        }
                        // The inner loop stops after the first name match.
                        break;
                    }
                }
            }
            return paraTable;
        }
        /// <summary>
        /// 保存选择条件
        /// </summary>
        private void SaveParaTable()
        {
            SaveParaEntity saveEntity = new SaveParaEntity();
            DataSet ds = new DataSet();
            // These names are what SetTableValue matches against ParaValueTables' table names.
            selectRowsDT.TableName = "selectRowsDT";
            selectColumnsDT.TableName = "selectColumnsDT";
            // paraDT is null if no row item was ever processed; it is then left out of the set.
            if (paraDT != null)
            {
                paraDT.TableName = "paraDT";
            }
            powervalueDT.TableName = "powervalueDT";
            ds.Tables.Add(selectRowsDT);
            ds.Tables.Add(selectColumnsDT);
            if (paraDT != null)
            {
                ds.Tables.Add(paraDT);
            }
            ds.Tables.Add(powervalueDT);
            ParaValueTables paraTable = SetTableValue(ds);
            saveEntity.ParaTables = paraTable;
            //序列化后无法获取具体值，所以就目前已知给各属性
            saveEntity.Analysemethod = GetAnalyseMethod();
            saveEntity.ChartTitle = this.txtreport.Text;
            saveEntity.ChartType = this.rgchart.SelectedIndex;
            // double.Parse throws on blank or non-numeric text. The exception reaches
            // btn_nextthree_Click's handler.
            saveEntity.Forecastvalue = double.Parse(this.txtforecast.Text);
            saveEntity.ModelType = _grouptype;
            saveEntity.Movenum = int.Parse(this.semove.Value.ToString());
            saveEntity.SmoothNum = double.Parse(this.txtsmooth.Text);
            saveEntity.Trendmethod = methodNum;
            saveEntity.GroupCcode = groupccode;
            saveEntity.HuiMode = this.cmbhuimode.SelectedIndex;
            saveEntity.ColHuiMode = this.cmbcolhuimode.SelectedIndex;
            byte[] bytes = Serialization(saveEntity);
            // Group type "05" is stored as 1, "06" as 2 and anything else as 0. The same value
            // keys the update.
            int type = 0;
            if (_grouptype == "05")
            {
                type = 1;
            }
            else if (_grouptype == "06")
            {
                type = 2;
            }
            // Add inserts a new record. Edit updates the record keyed by model ccode, login id,
            // type and group ccode. Any other nType saves nothing.
            if (nType == NavType.Add)
            {
                new SaveParaUIP().Insert(bytes, BPMAppInfoEntity.LoginID, _modelEntity.Ccode, type, this.groupccode);
            }
            else if (nType == NavType.Edit)
            {
                SaveParaFilter saveFilter = new SaveParaFilter();
                saveFilter.Modelccode = _modelEntity.Ccode;
                saveFilter.Usercode = BPMAppInfoEntity.LoginID;
                saveFilter.Modeltype = type;
                saveFilter.GroupCcode = this.groupccode;
                new SaveParaUIP().Update(bytes, saveFilter);
            }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private byte[] Serialization(SaveParaEntity entity)
        {
            byte[] bytes = null;
            try
            {
                // BinaryFormatter requires SaveParaEntity and everything it holds to be
                // serializable.
                MemoryStream mStream = new MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormat =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bFormat.Serialize(mStream, entity);
                bytes = mStream.ToArray();
                mStream.Close();
            }
            catch
            {
                // On failure a message is shown and null is returned. SaveParaTable passes that
                // null on to the insert or update call.
                System.Windows.Forms.MessageBox.Show("序列化出错！");
            }
            return bytes;
        }
        /// <summary>
        /// 设置维度条件
        /// </summary>
        private void SetParaTable()
        {
            // Only group type "06" substitutes values; for other types paraDT is left untouched.
            if (_grouptype == "06")
            {
                // This local paraDT holds the group's parameters and hides the field, which is
                // reached as this.paraDT.
                DataTable paraDT = new AnalyseModelUIP().GetParaTable(groupccode, "20", "");
                for (int i = 0; i < this.paraDT.Rows.Count; i++)
                {
                    // GetValue parameters hold an expression. For each group parameter, a filter
                    // string is built from its dimension and ReplaceFilterStr edits the
                    // expression; a return of 0 writes the result back.
                    if (this.paraDT.Rows[i]["funcname"].ToString() == "GetValue")
                    {
                        for (int j = 0; j < paraDT.Rows.Count; j++)
                        {
                            // The expression is reread from the row on each pass, so every
                            // written-back replacement builds on the previous one.
                            string para_exp = this.paraDT.Rows[i]["paravalue"].ToString();
                            string str_replacepara = "";

                            ParaRegisterFilter praFilter = new ParaRegisterFilter();
                            praFilter.ParaCode = paraDT.Rows[j]["paracode"].ToString();
                            praFilter.Ocode = DataEntity.Common.BPMAppInfoEntity.OCode;
                            ParaRegisterEntity praEntity = new GetWebMethodUIP().GetInfoParaRegister(praFilter);

                            DimensionFilter dimFilter = new DimensionFilter();
                            dimFilter.Ccode = praEntity.DimenCcode;
                            // When the parameter has no dimension, the replacement string stays
                            // empty.
                            if (dimFilter.Ccode.ToString().Trim() != "")
                            {
                                DimensionEntity dimEntity = new GetWebMethodUIP().GetInfoDimension(dimFilter);

                                str_replacepara = new ModelAnalyseConditionUIP().GetFilterStr(dimEntity.Dimencode, paraDT.Rows[j]["paravalue"].ToString(), dimEntity.Dimencode);
                            }

                            int reint = new BPM.UIProcess.Common.CommonOperateUIP().ReplaceFilterStr(ref para_exp, str_replacepara);
                            if (reint == 0)
                            {
                                this.paraDT.Rows[i]["paravalue"] = para_exp;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < paraDT.Rows.Count; j++)
                        {
                            // Other parameters take the group's value for the same paracode; with
                            // several matches the last one wins.
                            if (this.paraDT.Rows[i]["paracode"].ToString() == paraDT.Rows[j]["paracode"].ToString())
                            {
                                this.paraDT.Rows[i]["paravalue"] = paraDT.Rows[j]["paravalue"].ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 分析参数列双击值选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paraedit_DoubleClick(object sender, EventArgs e)
        {
            // Double-click and the editor button both open the same value picker.
            this.SelectParaValue();
        }
        /// <summary>
        /// 分析参数列点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paraedit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.SelectParaValue();
        }
        /// <summary>
        /// 选择参数值
        /// </summary>
        private void SelectParaValue()
        {
            try
            {
                Presentation.Common.FrmDimensionDataCommonHelp frmpararef = new BPM.Presentation.Common.FrmDimensionDataCommonHelp();
                string paracode = "";
                // The paracode comes from the last handle that GetSelectedRows returns. With no
                // handle, paracode stays empty and no dialog opens.
                if (gridView3.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    DataRow dr = null;
                    foreach (Int32 i in this.gridView3.GetSelectedRows())
                    {
                        dr = this.gridView3.GetDataRow(i);
                        paracode = dr["paracode"].ToString();
                    }
                }
                if (paracode != "")
                {
                    frmpararef.paracode = paracode;
                    // On OK, the picker's dataValue is written into the paravalue cell of the
                    // focused row.
                    if (frmpararef.ShowDialog(this) == DialogResult.OK)
                    {
                        GridColumn paracol = this.gridView3.Columns["paravalue"];
                        this.gridView3.SetRowCellValue(this.gridView3.FocusedRowHandle, paracol, frmpararef.dataValue);
                    }
                    frmpararef.Close();
                }
                // The picker is disposed whether or not it was shown.
                frmpararef.Dispose();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 锁定标题
        /// </summary>
        private void ceislock_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means the title is locked. The designer starts the box checked, with
            // txtreport disabled.
            if (ceislock.Checked)
            {
                txtreport.Enabled = false;
            }
            else
            {
                txtreport.Enabled = true;
            }
        }
        /// <summary>
        /// 趋势分析采用方法改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// 趋势分析参数设定
        /// </remarks>
        private void rgAnalyseMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // methodNum follows the radio index, 0 to 4 as listed in its field comment. Each
                // case shows only the inputs that method uses.
                switch (rgAnalyseMethod.SelectedIndex)
                {
                    case 0:
                        this.methodNum = 0;
                        HideControl();
                        break;
                    case 1:
                        this.methodNum = 1;
                        HideControl();
                        this.bpmGridControl4.Visible = true;
                        // The weight grid is rebuilt from the current column values each time
                        // weighted average is chosen.
                        SetPowerValue();
                        break;
                    case 2:
                        // Moving average always starts with a distance of 0.
                        this.semove.Value = 0;
                        this.lblmove.Visible = true;
                        this.semove.Visible = true;
                        this.lblforecast.Visible = false;
                        this.lblsmooth.Visible = false;
                        this.txtforecast.Visible = false;
                        this.txtsmooth.Visible = false;
                        this.bpmGridControl4.Visible = false;
                        this.methodNum = 2;
                        break;
                    case 3:
                        this.lblmove.Visible = false;
                        this.semove.Visible = false;
                        this.lblforecast.Visible = true;
                        this.lblsmooth.Visible = true;
                        this.txtforecast.Visible = true;
                        this.txtsmooth.Visible = true;
                        this.bpmGridControl4.Visible = false;
                        // Exponential smoothing starts with a coefficient of 0.2 and a previous
                        // forecast of 0.0.
                        this.txtsmooth.EditValue = 0.2;
                        this.txtforecast.EditValue = 0.0;
                        this.methodNum = 3;
                        break;
                    case 4:
                        this.methodNum = 4;
                        HideControl();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 加权平均法时设置权值
        /// </summary>
        private void SetPowerValue()
        {
            DataRow dr = null;
            // Old weights are dropped, and each current column value gets a starting weight of
            // 0.1. For example, three values give three rows of 0.1.
            powervalueDT.Rows.Clear();
            for (int i = 0; i < this.selectColumnsDT.Rows.Count; i++)
            {
                dr = powervalueDT.NewRow();
                dr["valname"] = this.selectColumnsDT.Rows[i]["valname"].ToString();
                dr["powervalue"] = 0.1;
                powervalueDT.Rows.Add(dr);
            }
            this.bpmGridControl4.DataSource = this.powervalueDT;
        }
        /// <summary>
        /// 隐藏控件
        /// </summary>
        private void HideControl()
        {
            // Used when a method needs no extra inputs, and whenever the analysis method changes.
            this.lblmove.Visible = false;
            this.semove.Visible = false;
            this.lblforecast.Visible = false;
            this.lblsmooth.Visible = false;
            this.txtforecast.Visible = false;
            this.txtsmooth.Visible = false;
            this.bpmGridControl4.Visible = false;
        }

        /// <summary>
        /// 维度参数选择改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbdimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Old selections refer to the previous dimension's rows, so they are cleared
                // first.
                this.gridView2.ClearSelection();
                // "值" means no dimension; in that case the grid and dimendataDT keep their
                // previous content.
                if (this.cmbdimension.Text != "值")
                {
                    this.GetDimensionEntity(this.cmbdimension.SelectedIndex);
                    DataTable dimDT = new GetWebMethodUIP().CreateDimensionTable(_dimEntity);
                    if (_dimEntity != null)
                    {
                        // Columns are rebuilt for each dimension because every dimension table has
                        // its own fields. bpmlineid comes first as the row number.
                        gridView2.Columns.Clear();
                        GridColumn col = null;

                        col = new GridColumn();
                        col.FieldName = "bpmlineid";
                        col.Caption = "行号";
                        col.Name = "bpmlineid";
                        col.Visible = true;
                        col.VisibleIndex = 0;
                        col.Width = 20;
                        col.OptionsColumn.AllowEdit = false;
                        col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                        col.AppearanceHeader.Options.UseTextOptions = true;
                        col.OptionsColumn.AllowFocus = false;
                        gridView2.Columns.Add(col);
                        DataEntity.BD.DimensionDetailEntity.epm_dimension_detailRow dr = null;
                        for (int i = 0; i < dimDT.Columns.Count - 1; i++)
                        {
                            col = new GridColumn();
                            // Same offset rule as SelectColumns: uploaded tables map detail row i
                            // to column i, others map it to column i+1.
                            if (_dimEntity.Source == DimensionEntity.ESource.UpLoad)
                            {
                                col.FieldName = dimDT.Columns[i].ToString();
                            }
                            else
                            {
                                col.FieldName = dimDT.Columns[i + 1].ToString();
                            }

                            dr = (DataEntity.BD.DimensionDetailEntity.epm_dimension_detailRow)_dimEntity.DimensionDetail.epm_dimension_detail.Rows[i];
                            // A blank field 10 counts as isshow 0, and that value is written into
                            // the dimension entity's detail row. Only isshow 0 columns are added,
                            // captioned from field 3.
                            if (dr[10].ToString() == "")
                            {
                                dr.isshow = 0;
                            }
                            if (dr.isshow == 0)
                            {
                                col.Caption = dr[3].ToString();
                                col.Visible = true;
                                col.VisibleIndex = i + 1;
                                col.OptionsColumn.AllowEdit = false;

                                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                                col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                                col.AppearanceHeader.Options.UseTextOptions = true;

                                col.OptionsColumn.AllowFocus = false;
                                gridView2.Columns.Add(col);
                            }

                        }
                        // For group type "06" with parameters, a parameter on the same dimension
                        // with a non-blank value narrows the grid to the one row whose code column
                        // equals that value.
                        if (_grouptype == "06" && isitempara == true)
                        {
                            for (int i = 0; i < this.arrItemGroupdimEntity.Count; i++)
                            {
                                if ((DimensionEntity)arrItemGroupdimEntity[i] != null)
                                {
                                    if (((DimensionEntity)arrItemGroupdimEntity[i]).Dimencode.Trim() ==
                                        this._modelEntity.AnalyseModelDetail.epm_modeldimenselect.Rows[dimensionNum[this.cmbdimension.SelectedIndex]]["dimencode"].ToString().Trim()
                                        && arrItemDimValue[i].ToString().Trim() != "")
                                    {
                                        string selcolname = string.Empty;
                                        DataTable selDT = dimDT.Copy();
                                        selDT.Clear();
                                        DataEntity.BD.DimensionDetailEntity.epm_dimension_detailRow smallDr = null;
                                        // The code column is taken from the last detail row whose
                                        // charactertype is 1.
                                        for (int j = 0; j < ((DimensionEntity)arrItemGroupdimEntity[i]).DimensionDetail.epm_dimension_detail.Rows.Count; j++)
                                        {
                                            smallDr = (DataEntity.BD.DimensionDetailEntity.epm_dimension_detailRow)((DimensionEntity)arrItemGroupdimEntity[i]).DimensionDetail.epm_dimension_detail.Rows[j];
                                            if (smallDr.charactertype == 1)
                                            {
                                                selcolname = smallDr.charactercode;

                                            }
                                        }
                                        // Single quotes are doubled for the Select filter, so a
                                        // value A'B becomes 'A''B'.
                                        DataRow[] smalldr = dimDT.Select(selcolname + "='" + arrItemDimValue[i].ToString().Replace("'", "''") + "'");
                                        // With no match, an empty table with dimDT's columns is
                                        // bound, so no value can be chosen.
                                        if (smalldr.Length == 0)
                                        {
                                            this.bpmGridControl2.DataSource = selDT;
                                            this.dimendataDT = selDT;
                                            break;
                                        }
                                        DataRow newdr = selDT.NewRow();
                                        // Only the first matching row is copied.
                                        for (int k = 0; k < dimDT.Columns.Count; k++)
                                        {
                                            newdr[k] = smalldr[0][k];
                                        }
                                        selDT.Rows.Add(newdr);
                                        this.bpmGridControl2.DataSource = selDT;
                                        this.dimendataDT = selDT;
                                        break;
                                    }
                                    else
                                    {
                                        // A non-matching entry binds the full table, but the loop
                                        // continues, so a later matching entry can still narrow
                                        // it. If every entry is null, neither branch runs and the
                                        // grid keeps its earlier source.
                                        this.bpmGridControl2.DataSource = dimDT.DefaultView;
                                        this.dimendataDT = dimDT;
                                    }
                                }
                            }
                        }

                        else
                        {
                            this.bpmGridControl2.DataSource = dimDT.DefaultView;
                            this.dimendataDT = dimDT;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 行汇总方式改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbhuimode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #region 设置行汇总方式
        private void SetHuiZongCmb()
        {
            // The list order fixes the saved HuiMode index: 0 none, 1 sum, 2 maximum, 3 minimum, 4
            // average. The column combo uses the same order.
            this.cmbhuimode.Properties.Items.Insert(0, "无");
            this.cmbhuimode.Properties.Items.Insert(1, "总和");
            this.cmbhuimode.Properties.Items.Insert(2, "最大值");
            this.cmbhuimode.Properties.Items.Insert(3, "最小值");
            this.cmbhuimode.Properties.Items.Insert(4, "平均值");
            this.cmbhuimode.SelectedIndex = 0;
            this.cmbcolhuimode.Properties.Items.Insert(0, "无");
            this.cmbcolhuimode.Properties.Items.Insert(1, "总和");
            this.cmbcolhuimode.Properties.Items.Insert(2, "最大值");
            this.cmbcolhuimode.Properties.Items.Insert(3, "最小值");
            this.cmbcolhuimode.Properties.Items.Insert(4, "平均值");
            this.cmbcolhuimode.SelectedIndex = 0;
        }
        #endregion
        #region 得到设置的其他条件
        private void GetOtherCondition()
        {
            // The combo index is saved, not GetAnalyseMethod's code, because SetOtherCondition
            // restores the method by index.
            this.tempEntity.Analysemethod = this.cmbanalysemethod.SelectedIndex;
            this.tempEntity.ChartTitle = this.txtreport.Text;
            this.tempEntity.ChartType = this.rgchart.SelectedIndex;
            // double.Parse throws on blank or non-numeric text, and the exception reaches
            // btn_nextthree_Click's handler.
            this.tempEntity.Forecastvalue = double.Parse(this.txtforecast.Text);
            this.tempEntity.HuiMode = this.cmbhuimode.SelectedIndex;
            this.tempEntity.ColHuiMode = this.cmbcolhuimode.SelectedIndex;
            this.tempEntity.Movenum = int.Parse(this.semove.Value.ToString());
            this.tempEntity.SmoothNum = double.Parse(this.txtsmooth.Text);
            this.tempEntity.Trendmethod = this.methodNum;
        }
        #endregion
        #region 完成并打开报表窗口
        private void btn_nextthree_Click(object sender, EventArgs e)
        {
            try
            {
                // Comparison analysis (code 1) needs exactly two column values.
                if (GetAnalyseMethod() == 1)
                {
                    if (selectColumnsDT.Rows.Count != 2)
                    {
                        BPM.Framework.BPM.ShowMessage("采用对比分析方法分析时,选择的维度参数值只能为两个!");
                        return;
                    }
                }
                FrmModelAnalyseWindow frm = new FrmModelAnalyseWindow();
                // The report form receives the same DataTable objects, not copies.
                frm.rowDT = this.selectRowsDT;
                frm.allRowDT = this.itemDT;
                frm.columnDT = this.selectColumnsDT;
                frm.methodNum = this.methodNum;
                frm.moveNum = int.Parse(this.semove.Value.ToString());
                frm.smoothNum = double.Parse(this.txtsmooth.Text);
                frm.forecastvalue = double.Parse(this.txtforecast.Text);
                frm.powervalueDT = this.powervalueDT;
                frm.chartType = this.rgchart.SelectedIndex;
                frm.chartTitle = this.txtreport.Text;
                // An index equal to the column count is the "无" entry; in that case dingjiNum is
                // not set.
                if (this.cmbselectbase.SelectedIndex != -1 && this.cmbselectbase.SelectedIndex != selectColumnsDT.Rows.Count)
                {
                    frm.dingjiNum = this.cmbselectbase.SelectedIndex;
                }
                // The parent item follows the same rule: the last entry "无" leaves jiegouNum
                // unset.
                if (this.cmbparentitem.SelectedIndex != -1 && this.cmbparentitem.SelectedIndex != selectRowsDT.Rows.Count)
                {
                    frm.jiegouNum = this.cmbparentitem.SelectedIndex;
                }
                if (paraDT != null)
                {
                    // Group parameter values are substituted into paraDT before the report form
                    // receives it.
                    this.SetParaTable();
                    frm.paraDT = paraDT;
                }
                frm.AnalyseMethod = GetAnalyseMethod();
                frm._modelEntity = this._modelEntity;
                frm._grouptype = this._grouptype;
                frm._groupccode = this.groupccode;
                frm.huimode = this.cmbhuimode.SelectedIndex;
                frm.colhuimode = this.cmbcolhuimode.SelectedIndex;
                frm.rowitemshow = this.rowitemshow;
                // The list is handed over only when it has entries.
                if (this.arrSelectRowId.Count > 0)
                {
                    frm.arrSelectRowId = this.arrSelectRowId;
                }
                // Saving and recording into tempEntity happen before the report opens. Both read
                // the page-three controls and throw on bad numeric text; the error is then shown
                // and this form stays open.
                this.SaveParaTable();
                this.GetOtherCondition();
                frm.tempEntity = this.tempEntity;
                // The report is modal, so this form closes only after the report returns.
                frm.ShowDialog();
                this.Close();
                
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        #endregion
    }
}
