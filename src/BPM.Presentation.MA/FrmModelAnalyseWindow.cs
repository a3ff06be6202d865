/*
 * Evaluates each item of rowDT for each value column of columnDT with one of six analysis methods,
 * and shows the result in a pivot grid and a chart with summary, display, title, variable and
 * export options. The caller fills the public fields before the form is shown. PageInit runs three
 * steps in order. SetBindList resets columnDT and creates listDT. DataBind fills listDT, appends
 * summaries, numbers the labels and flattens it into bindDT for the grid. SetChartControl reads
 * listDT into chartDT. listDT, columnDT, rowDT and paraDT are shared and changed in place, and
 * later steps find the rows and columns each method adds by their position.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.BD;
using BPM.DataEntity.IC;
using BPM.DataEntity.MA;
using BPM.DataEntity.Common;
using BPM.Framework;
using BPM.Presentation.Common;
using BPM.UIProcess.Common;
using BPM.UIProcess.IC;
using BPM.UIProcess.MA;
using Hr.UIProcess.Common;
using DevExpress.XtraPivotGrid;
using BPM.ForecastMethod;
using System.IO;
using Microsoft.Office.Interop.Word;
using epm_performance_paraDataTable = BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable;
using epm_performance_paraRow = BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraRow;
using BPM.XtraControl;

namespace BPM.Presentation.MA
{
    public partial class FrmModelAnalyseWindow : BPM.XtraControl.BPMForm
    {
        #region "====================  变量  ===================="
        /// <summary>
        /// Selects the calculation in SetBindList, DataBind, GetRDTOEntity and the summary
        /// routines. Only values 0 to 5 have branches. With the default -1 no branch runs, so
        /// listDT stays empty and no chart points are produced. Values 2, 3 and 4 share an
        /// alternating layout of value rows and ratio rows, and the summary code depends on that
        /// layout.
        /// </summary>
        public int AnalyseMethod = -1;
        /// <summary>
        /// Read only by JieGouDataBind. With -1, the final row is the total of all item rows. Any
        /// other value n makes the final row a copy of item n, which sits at listDT row 2n. That
        /// final row is the denominator for every percentage row.
        /// </summary>
        public int jiegouNum = -1;
        /// <summary>
        /// Selects the forecaster in QuShiDataBind. Only 0 to 4 have a case.
        /// </summary>
        public int methodNum = -1;
        /// <summary>
        /// These two values are handed back unchanged to the condition form when the user starts a
        /// new analysis.
        /// </summary>
        public string _grouptype = string.Empty;
        public string _groupccode = string.Empty;
        /// <summary>
        /// The title label, the chart title and the default file name of every export dialog all
        /// read this value.
        /// </summary>
        public string chartTitle = "";

        /// <summary>
        /// Snapshot of rowDT taken after the first DataBind. SetVarValue rebuilds expressions from
        /// this snapshot, so repeated variable edits start from the expressions as they stood after
        /// the first calculation, not from an already substituted one.
        /// </summary>
        DataTable OldRowDT = new DataTable();
        /// <summary>
        /// Passed on to the condition form only when it holds at least one entry.
        /// </summary>
        public ArrayList arrSelectRowId = new ArrayList();
        /// <summary>
        /// DataBind clears this flag once OldRowDT has been taken, so later recalculations keep the
        /// first snapshot.
        /// </summary>
        bool isFirstCal = true;
        #endregion "类成员变量"
        #region  "====================  模型数据  ===================="
        /// <summary>
        /// Supplies item expressions to replaceCurModItem when allRowDT is null, and is passed back
        /// to the condition form on a new analysis.
        /// </summary>
        public BPM.DataEntity.MA.AnalyseModelEntity _modelEntity;
        /// <summary>
        /// SetChartControl casts this value directly to ChatEntity.Edefaultchart. The chart menu
        /// handlers set it to a value from 0 to 10.
        /// </summary>
        public int chartType;
        /// <summary>
        /// Zero-based index of the base column in DingJiDataBind. The base value is read from
        /// listDT column dingjiNum + 1, because column 0 holds the row label.
        /// </summary>
        public int dingjiNum = 0;

        /// <summary>
        /// Parameter rows for all items, matched to an item through code = itemccode. GetExpStr
        /// replaces this field with a copy that has one fewer GetVar row for each variable
        /// substituted, so the table shrinks as variables are applied.
        /// </summary>
        public BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable paraDT;
        /// <summary>
        /// Copy of paraDT taken in Load, before any calculation runs.
        /// </summary>
        public BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable OldParaDT;
        /// <summary>
        /// Inputs to QuShiDataBind's forecasters. moveNum becomes the MoveStep of method 2.
        /// smoothNum and forecastvalue are the two inputs of method 3.
        /// </summary>
        public int moveNum;
        public double smoothNum;
        public double forecastvalue;
        /// <summary>
        /// Weights for forecast method 1, read in row order from the powervalue column.
        /// </summary>
        public DataTable powervalueDT;
        /// <summary>
        /// One row per analysed item. The code reads itemccode, itemname, itemexpressions, itemcode
        /// and lineid. itemexpressions and itemcode are rewritten in place during evaluation.
        /// </summary>
        public DataTable rowDT;
        /// <summary>
        /// Optional source of lineid and itemexpressions for replaceCurModItem. When it is null,
        /// the items of the model entity are looked up instead.
        /// </summary>
        public DataTable allRowDT;
        /// <summary>
        /// One row per value column, with valcode, valname and values. Row j feeds listDT column j
        /// + 1. SetDuiBi, SetQuShi and CreateModeColumn append rows here. SetBindList trims those
        /// rows off again, keeping only the first listdtcount - 1.
        /// </summary>
        public DataTable columnDT;

        /// <summary>
        /// Working result table with columns named "0", "1" and so on. Column 0 is the row label;
        /// the other columns follow columnDT. The columns are untyped, so decimals written here are
        /// stored as text and parsed back with decimal.Parse or Convert.ToDecimal wherever they are
        /// read.
        /// </summary>
        DataTable listDT;
        /// <summary>
        /// Long-form copy of listDT with one row per cell: label, column name and decimal value.
        /// Its column names "0", "1" and "2" match the FieldName of the three pivot fields built in
        /// SetListControl.
        /// </summary>
        DataTable bindDT;
        /// <summary>
        /// CreateChartTable creates this table once. Every chart build clears and refills it.
        /// </summary>
        DataTable chartDT;
        #endregion  "模型数据"

        #region "========  行/列 计算方式  ========" 
        /// <summary>
        /// Row summary mode, dispatched by SetRowHui: 0 is off, 1 to 4 pick GetSum, GetMaxValue,
        /// GetMinValue or GetAverageValue. Any value above 0 adds one trailing column to both
        /// listDT and columnDT.
        /// </summary>
        public int huimode = 0;
        /// <summary>
        /// Column summary mode, numbered the same way and dispatched by SetColHui. Any value above
        /// 0 adds one trailing listDT row. The column routines exclude that row by stopping at
        /// Rows.Count - 1.
        /// </summary>
        public int colhuimode = 0;
        #endregion

        #region "==============  变元设置  =============="
        /// <summary>
        /// Built by SetToolBar from the rows of paraDT whose paracode is 'variable'. It stays null
        /// when there are none, and in that case the variable menu item is disabled.
        /// </summary>
        private DataTable varDT;
        /// <summary>
        /// Handed to the condition form on a new analysis, but only when it is not null.
        /// </summary>
        public TempAnalyseCondition tempEntity;
        #endregion

        // 列表列数
        int listdtcount;

        // 行列互换
        bool isrowcolrepalce = false;
        /// <summary>
        /// When set to 1, Load swaps the grid's row and column areas once, after the first
        /// calculation.
        /// </summary>
        public int rowitemshow = 0;

        //返回的变元设置表
        DataTable returnVarDT;

        #region "------------- 窗体设计 构造方法  -------------"
        public FrmModelAnalyseWindow()
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }
        #endregion "窗体设计构造函数"

        //窗体加载，初始化并执行分析
        private void FrmModelAnalyseWindow_Load(object sender, System.EventArgs e)
        {
            // All setup steps share this single handler. An exception in any of them stops the
            // remaining steps and is only shown as an error; for example, SetListControl throws
            // when columnDT has no rows.
            try
            {
                // Centres the title label horizontally using the current form width. Resize
                // repeats this calculation.
                lbltitle.Left = this.Width / 2 - lbltitle.Width / 2;
                //保存跨期期数计算之前的对象绩效参数表
                OldParaDT = (epm_performance_paraDataTable)paraDT.Copy();
                //设置按钮信息，并设置相应权限
                SetToolBar();
                CreateToolBar();
                // The pivot fields are created once here, not in PageInit. Recalculations
                // therefore only replace the grid's data source and keep any row/column swap that
                // has been applied.
                SetListControl();

                //设置显示列表的列数
                listdtcount = columnDT.Rows.Count + 1;
                //开始计算并最终显示
                OnExcuteLongWork += new BPM.XtraControl.BPMForm.ExcuteLongWorkHandler(PageInit);
                // listdtcount is set just above: the original number of columnDT rows plus one for
                // the label column, and it never changes afterwards. PageInit is attached to
                // OnExcuteLongWork only for this call and detached right after. AfreshLoadForm
                // attaches it again the same way, so it never runs twice per call.
                ExcuteLongWork("正在执行分析，请稍后……");
                OnExcuteLongWork -= new BPM.XtraControl.BPMForm.ExcuteLongWorkHandler(PageInit);
                // Applying the swap here also sets isrowcolrepalce. From the start, that flag
                // makes the summary menu items exchange their row and column targets.
                if (rowitemshow == 1)
                {
                    RowColConvertMethod();
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        #region    "------------- 设置工具条 -------------"
        //创建工具条
        private void CreateToolBar()
        {
            //增加退出按钮
            this.ngToolStrip1.AddButton("__fileExit", "tbb_exit", "退出", "退出", "exit.gif", "ueExit", 6);

            this.ngToolStrip1.AddButton("__filePrint", "tbb_print", "打印", "打印", "print.gif", "uePrint", 7);

            //增加帮助按钮
            this.ngToolStrip1.AddButton("__help", "tbb_help", "帮助", "帮助", "help.gif", "ueHelp", 8);


            // Right alignment moves the exit, help and print buttons added above to the far end of
            // the strip. The designer-made analysis buttons stay on the left.
            this.ngToolStrip1.SetButtonProperty("tbb_exit", "退出", "退出", "Exit.gif", ToolStripItemAlignment.Right);
            this.ngToolStrip1.SetButtonProperty("tbb_help", "帮助", "帮助", "Help.gif", ToolStripItemAlignment.Right);
            this.ngToolStrip1.SetButtonProperty("tbb_print", "打印", "打印", "Print.gif", ToolStripItemAlignment.Right);

            // Each right is applied only when FormRights contains its key; a missing key keeps the
            // designer's enabled state. The stored value is cast straight to bool, so it must be a
            // boxed bool.
            if (this.FormRights["tbb_afreshanalyse"] != null)
            {
                bool tbb_afreshanalyse = (bool)this.FormRights["tbb_afreshanalyse"];
                if (tbb_afreshanalyse == false)
                {
                    this.toolStripButton2.Enabled = false;
                }
                else
                {
                    this.toolStripButton2.Enabled = true;
                }

            }

            // The same rule applies to the display-mode drop-down.
            if (this.FormRights["tbb_unfurltype"] != null)
            {
                bool tbb_unfurltype = (bool)this.FormRights["tbb_unfurltype"];
                if (tbb_unfurltype == false)
                {
                    this.toolStripDropDownButton3.Enabled = false;
                }
                else
                {
                    this.toolStripDropDownButton3.Enabled = true;
                }
            }

            // The same rule applies to the chart-type drop-down.
            if (this.FormRights["tbb_charttype"] != null)
            {
                bool tbb_charttype = (bool)this.FormRights["tbb_charttype"];
                if (tbb_charttype == false)
                {
                    this.toolStripDropDownButton4.Enabled = false;
                }
                else
                {
                    this.toolStripDropDownButton4.Enabled = true;
                }
            }
        }

        //设置工具条
        private void SetToolBar()
        {
            // Select returns the variable rows. If there are none, the variable dialog would have
            // nothing to edit, so its menu item is disabled further down.
            DataRow[] varDRS = paraDT.Select("paracode='variable'");
            if (varDRS.Length > 0)
            {
                // Copy followed by Clear gives varDT the schema of paraDT with no rows. The
                // matching rows are then copied field by field, by column index.
                varDT = paraDT.Copy();
                varDT.Clear();
                for (int i = 0; i < varDRS.Length; i++)
                {
                    DataRow varDR = varDT.NewRow();
                    for (int j = 0; j < varDT.Columns.Count; j++)
                    {
                        varDR[j] = varDRS[i][j];
                    }
                    varDT.Rows.Add(varDR);
                }
            }
            else
            {
                tbar_varedit.Enabled = false;
            }
        }
        #endregion  "设置工具条""

        #region  "----------------  窗体大小变化，调整数据  -------------------"
        private void FrmModelAnalyseWindow_Resize(object sender, System.EventArgs e)
        {
            // The label keeps its own width, so only its left edge moves as the form changes size.
            lbltitle.Left = this.Width / 2 - lbltitle.Width / 2;
        }
        #endregion "窗体大小变化"

        #region “---------------  页面初始化 数据绑定 数据集  -----------------”	
        //页面初始化
        public void PageInit()
        {
            // The step order is required. SetBindList rebuilds listDT and trims columnDT; DataBind
            // fills and summarises listDT; SetChartControl reads the finished listDT, so the grid
            // and the chart show the same numbers. An exception that escapes a step skips the
            // steps after it.
            try
            {
                SetBindList();
                DataBind();
                SetChartControl();
                lbltitle.Text = "" + chartTitle + "";
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        //获取自定义统计图数据源
        private BPM.DataEntity.Common.R_DTOEntity GetRDTOEntity()
        {
            try
            {
                // The result describes the chart data for UserGraphics. GetRDTOEntity returns it
                // with or without values: when no chart points exist, it carries only the column
                // descriptions.
                BPM.DataEntity.Common.R_DTOEntity R_DTO = null;
                R_DTO = new BPM.DataEntity.Common.R_DTOEntity();

                //维度信息列表
                ArrayList diminfos = new ArrayList();
                //主指标列表
                ArrayList mainchars = new ArrayList();
                //创建设定维度
                R_DTOItemEntity columninfo = null;
                R_DTOItemEntity column = null;
                //生成项目列信息
                columninfo = new R_DTOItemEntity();
                // Two dimensions are declared: "item" for the row label, and the first value
                // column's valcode for the column label. One numeric measure, "value", is added
                // below. These three codes match the column names CreateChartTable gives chartDT.
                columninfo.ColumnCode = "item";
                columninfo.ColumnName = "项目";
                columninfo.ColumnType = "varchar";
                diminfos.Add(columninfo);
                columninfo = new R_DTOItemEntity();
                columninfo.ColumnCode = columnDT.Rows[0]["valcode"].ToString();
                // For the code "tempvalue", the caption comes straight from columnDT. Any other
                // code is treated as a dimension, and its display name is fetched through
                // GetInfoDimension. SetListControl uses the same lookup for the grid caption.
                if (columnDT.Rows[0]["valcode"].ToString().Trim() == "tempvalue")
                {
                    columninfo.ColumnName = columnDT.Rows[0]["valname"].ToString();
                }
                else
                {
                    DimensionFilter dimfilter = new DimensionFilter();
                    dimfilter.Dimencode = columnDT.Rows[0]["valcode"].ToString();
                    BPM.UIProcess.MA.GetWebMethodUIP webuip = new BPM.UIProcess.MA.GetWebMethodUIP();
                    DimensionEntity dimentity = webuip.GetInfoDimension(dimfilter);
                    columninfo.ColumnName = dimentity.DimenName;
                }
                columninfo.ColumnType = "varchar";
                diminfos.Add(columninfo);

                //生成数据列信息
                column = new R_DTOItemEntity();
                column.ColumnCode = "value";
                column.ColumnName = "值";
                column.ColumnType = "numeric";
                mainchars.Add(column);

                R_DTO.DimensionalInfos = diminfos;
                R_DTO.MainCharacterInfos = mainchars;

                // chartDT persists between builds, so it is emptied first. Without this, each
                // chart-type change would add a second copy of every point.
                chartDT.Rows.Clear();

                //获取定制图的DataTable结构
                switch (AnalyseMethod)
                {
                    //绝对数分析
                    case 0:
                        {
                            GetJueDuiChart();
                            break;
                        }
                    //对比分析
                    case 1:
                        {
                            GetDuiBiChart();
                            break;
                        }
                    //定基分析
                    case 2:
                        {
                            GetDingJiChart();
                            break;
                        }
                    //环比分析
                    case 3:
                        {
                            GetHuanBiChart();
                            break;
                        }
                    //结构分析
                    case 4:
                        {
                            GetJieGouChart();
                            break;
                        }
                    //趋势分析
                    case 5:
                        {
                            GetQuShiChart();
                            break;
                        }
                }

                // chartDT's columns and rows are copied cell by cell into a new RDTOValue, which
                // becomes the entity's Value. When there are no points, Value is never assigned.
                if (chartDT.Rows.Count > 0)
                {
                    DataRow datas = null;
                    RDTOValue values = new RDTOValue();
                    for (int i = 0; i < chartDT.Columns.Count; i++)
                    {
                        values.RDTOTable.Columns.Add(chartDT.Columns[i].ColumnName, chartDT.Columns[i].DataType);
                    }
                    for (int i = 0; i < chartDT.Rows.Count; i++)
                    {
                        datas = values.Tables[0].NewRow();
                        for (int j = 0; j < chartDT.Columns.Count; j++)
                        {
                            datas[j] = chartDT.Rows[i][j];
                        }
                        values.Tables[0].Rows.Add(datas);
                    }
                    R_DTO.Value = values;
                }
                return R_DTO;
            }
            catch (System.Exception ex)
            {
                // Returns null after showing the message. SetChartControl then passes that null on
                // to userGraphics1.
                BPM.Framework.BPM.ShowMessage(ex.Message);
                return null;
            }
        }

        //将列值/年份填入图列表
        private void ChartTableAddRow(int i, int j)
        {
            // Adds one chart point for listDT row i and columnDT row j; the value is in listDT
            // column j + 1. The point keeps the numbered label. The summary check uses the text
            // after the first ')', so a numbered summary row is still recognised by its plain
            // summary label and skipped. Columns whose valname is a summary label are skipped too.
            string col1value = listDT.Rows[i][0].ToString().Trim();
            //行名前有项目名编号，去掉编号再判断是否汇总行
            string rowname = col1value.Substring(col1value.IndexOf(')') + 1);
            string col2value = columnDT.Rows[j]["valname"].ToString();
            if (rowname != "总和" && rowname != "最大值" && rowname != "最小值"
                && rowname != "平均值" && col2value != "总和" && col2value != "最大值"
                && col2value != "最小值" && col2value != "平均值")
            {
                DataRow chartrow = chartDT.NewRow();
                chartrow[0] = col1value;
                chartrow[1] = col2value;
                // An empty cell becomes 0. Any other text must parse as a decimal, otherwise the
                // build falls into GetRDTOEntity's catch.
                if (listDT.Rows[i][j + 1].ToString().Trim() == "")
                {
                    chartrow[2] = 0;
                }
                else
                {
                    chartrow[2] = decimal.Parse(listDT.Rows[i][j + 1].ToString());
                }
                chartDT.Rows.Add(chartrow);
            }
        }

        /// <summary>行项目，列年份</summary>
        private void GetJueDuiChart()
        {
            // Crosses every row with every current columnDT row, including columns appended by the
            // summary modes. ChartTableAddRow filters those summary columns out.
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                for (int j = 0; j < columnDT.Rows.Count; j++)
                {
                    ChartTableAddRow(i, j);
                }
            }
        }

        /// <summary>
        /// Same full cross as GetJueDuiChart, so the difference and ratio columns appended by
        /// SetDuiBi are charted next to the two compared values.
        /// </summary>
        private void GetDuiBiChart()
        {
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                for (int j = 0; j < columnDT.Rows.Count; j++)
                {
                    ChartTableAddRow(i, j);
                }
            }
        }

        /// <summary>
        /// Charts only the odd rows, which DingJiDataBind fills with base-relative percentages; the
        /// even rows hold raw values and are left out. With three items, rows 1, 3 and 5 are
        /// charted.
        /// </summary>
        private void GetDingJiChart()
        {
            for (int i = 1; i < listDT.Rows.Count; i++)
            {
                for (int j = 0; j < columnDT.Rows.Count; j++)
                {
                    if (i != 0 && i % 2 != 0)
                    {
                        ChartTableAddRow(i, j);
                    }
                }
            }
        }

        /// <summary>
        /// Charts row 0 and the other even rows, which hold the raw item values; the ratio rows at
        /// odd indexes are left out. A column-summary row that lands on an even index is dropped by
        /// ChartTableAddRow's label check.
        /// </summary>
        private void GetHuanBiChart()
        {
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                for (int j = 0; j < columnDT.Rows.Count; j++)
                {
                    if (i == 0 || i % 2 == 0)
                    {
                        ChartTableAddRow(i, j);
                    }
                }
            }
        }

        /// <summary>
        /// Charts the odd rows, which are JieGouDataBind's percentage rows. The total or parent row
        /// sits at the even index 2n, so it is not charted.
        /// </summary>
        private void GetJieGouChart()
        {
            for (int i = 1; i < listDT.Rows.Count; i++)
            {
                for (int j = 0; j < columnDT.Rows.Count; j++)
                {
                    if (i != 0 && i % 2 != 0)
                    {
                        ChartTableAddRow(i, j);
                    }
                }
            }
        }

        /// <summary>
        /// For each row, charts the original columns (listdtcount - 1 of them) through
        /// ChartTableAddRow. It then adds the forecast as a separate point under a fixed column
        /// name. The forecast is read from the last listDT column, or from the one before it when a
        /// row-summary column has been appended after it.
        /// </summary>
        private void GetQuShiChart()
        {
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                //趋势值列在下面单独加入
                for (int j = 0; j < listdtcount - 1; j++)
                {
                    ChartTableAddRow(i, j);
                }

                //设置了列汇总后，最后一行不显示在图上
                if (colhuimode > 0 && i == listDT.Rows.Count - 1)
                {
                    return;
                }

                DataRow chartrow = chartDT.NewRow();
                chartrow[0] = listDT.Rows[i][0].ToString();
                chartrow[1] = "趋势值";
                if (huimode > 0)
                {
                    // decimal.Parse needs a non-empty cell here. QuShiDataBind writes a rounded
                    // value into the forecast column of every item row.
                    chartrow[2] = decimal.Parse(listDT.Rows[i][listDT.Columns.Count - 2].ToString());
                }
                else
                {
                    chartrow[2] = decimal.Parse(listDT.Rows[i][listDT.Columns.Count - 1].ToString());
                }
                chartDT.Rows.Add(chartrow);
            }
        }

        private void CreateChartTable()
        {
            // Built only once, so its middle column is named after the first valcode seen at the
            // first build; GetRDTOEntity declares that same code as its second dimension. The
            // value column is typed decimal, which suits the parsed values ChartTableAddRow
            // stores.
            if (chartDT == null)
            {
                chartDT = new DataTable();
                chartDT.Columns.Add("item");
                chartDT.Columns.Add(columnDT.Rows[0]["valcode"].ToString());
                chartDT.Columns.Add("value", typeof(decimal));
            }
        }

        //设置显示统计图
        private void SetChartControl()
        {
            // PageInit calls this after DataBind. The chart-type handlers also call it on its own,
            // and then it redraws from the existing listDT without recalculating.
            CreateChartTable();
            BPM.DataEntity.Common.R_DTOEntity r_dto = new BPM.DataEntity.Common.R_DTOEntity();
            try
            {
                r_dto = GetRDTOEntity();
                userGraphics1.entity = r_dto;
                userGraphics1.chartSource = BPM.DataEntity.Common.ChatEntity.EChartSource.WebCustDef;

                // The integer is cast straight to the enum, so the menu indexes 0 to 10 must line
                // up with the numeric values of Edefaultchart.
                userGraphics1.chartType = (BPM.DataEntity.Common.ChatEntity.Edefaultchart)chartType;
                userGraphics1.Title = chartTitle;
                userGraphics1.PageInit();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        //设置显示列表
        private void SetListControl()
        {
            // Defines the three pivot fields. FieldName "0", "1" and "2" bind to bindDT's label,
            // column-name and value columns. Dragging is turned off on the row and column fields;
            // RowColConvertMethod moves them instead.
            PivotGridField pivotField = null;
            //行项目
            pivotField = new PivotGridField();
            pivotField.Area = PivotArea.RowArea;
            pivotField.Name = "field0";
            pivotField.FieldName = "0";
            pivotField.Caption = "项目";
            pivotField.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            pivotField.CellFormat.FormatString = "#.##";
            this.bpmXtraPivotGridControl1.Fields.Add(pivotField);
            //列年份
            pivotField = new PivotGridField();
            pivotField.Area = PivotArea.ColumnArea;
            pivotField.Name = "field1";
            pivotField.FieldName = "1";

            // Same caption rule as in GetRDTOEntity: the stored valname for "tempvalue", otherwise
            // the dimension name from the web lookup. columnDT must already have at least one row
            // at this point.
            if (columnDT.Rows[0]["valcode"].ToString().Trim() == "tempvalue")
            {
                pivotField.Caption = columnDT.Rows[0]["valname"].ToString();
            }
            else
            {
                DimensionFilter dimfilter = new DimensionFilter();
                dimfilter.Dimencode = columnDT.Rows[0]["valcode"].ToString();
                BPM.UIProcess.MA.GetWebMethodUIP webuip = new BPM.UIProcess.MA.GetWebMethodUIP();
                DimensionEntity dimentity = webuip.GetInfoDimension(dimfilter);
                pivotField.Caption = dimentity.DimenName;
            }

            pivotField.CellFormat.FormatString = "#.##";
            pivotField.Appearance.Value.Options.UseTextOptions = true;
            pivotField.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            pivotField.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            this.bpmXtraPivotGridControl1.Fields.Add(pivotField);
            //结果
            pivotField = new PivotGridField();
            pivotField.Area = PivotArea.DataArea;
            pivotField.Name = "field2";
            pivotField.FieldName = "2";
            pivotField.Caption = "结果";
            // Data cells show exactly two decimals, so 125 is displayed as 125.00.
            pivotField.CellFormat.FormatString = "0.00";
            pivotField.TopValueShowOthers = true;
            this.bpmXtraPivotGridControl1.Fields.Add(pivotField);
        }

        //设置绑定列表
        private void SetBindList()
        {
            //算出结果表格
            while (columnDT.Rows.Count > listdtcount - 1) columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);
            // The trimming above removes every row appended to columnDT by the previous run, so
            // each run starts again from the original listdtcount - 1 columns. A new listDT is
            // then created with those columns plus the label column "0".
            listDT = new DataTable();
            // Columns are named by their index as text. Columns appended later continue the
            // sequence through listDT.Columns.Count.ToString().
            for (int i = 0; i < listdtcount; i++)
            {
                listDT.Columns.Add(i.ToString());
            }

            //绑定表格
            bindDT = new DataTable();
            // bindDT always has three columns. Only the value column is typed decimal, to match
            // the pivot data field.
            for (int i = 0; i < 3; i++)
            {
                bindDT.Columns.Add(i.ToString());
            }
            bindDT.Columns[2].DataType = typeof(decimal);

            //分析方法
            switch (AnalyseMethod)
            {
                //绝对数分析
                case 0:
                    {
                        break;
                    }
                //对比分析
                case 1:
                    {
                        // Method 1 needs two extra result columns and method 5 needs one. The
                        // other methods keep one result column per original column and add rows
                        // instead.
                        SetDuiBi();
                        break;
                    }
                //定基分析
                case 2:
                    break;
                //环比分析
                case 3:
                    break;
                //结构分析
                case 4:
                    break;
                //趋势分析
                case 5:
                    {
                        SetQuShi();
                        break;
                    }
            }
        }

        private void SetJueDuiShu()
        {
        }

        /// <summary>
        /// 计算对比分析时，使用的计算方法
        /// </summary>
        private void SetDuiBi()
        {
            // Appends the difference and ratio columns. Each gets the row count before it is added
            // as its valcode, so after two original columns they become "2" and "3". DuiBiDataBind
            // requires exactly four columnDT rows, so method 1 only produces results when two
            // columns were chosen.
            DataRow column = null;

            //需要添加2个统计数字列
            //对比差值
            column = columnDT.NewRow();
            column["values"] = "";
            column["valname"] = "对比差值";
            column["valcode"] = columnDT.Rows.Count.ToString();
            columnDT.Rows.Add(column);

            //对比比例
            column = columnDT.NewRow();
            column["values"] = "";
            column["valname"] = "对比比例(%)";
            column["valcode"] = columnDT.Rows.Count.ToString();
            columnDT.Rows.Add(column);

            //计算表的列数等于选择年份的两列和对比差值两个数
            listDT.Columns.Add(listDT.Columns.Count.ToString());
            listDT.Columns.Add(listDT.Columns.Count.ToString());
        }

        private void SetDingJi()
        {
        }

        private void SetHuanBi()
        {
        }

        private void JieGou()
        {
        }

        /// <summary>
        /// 计算趋势分析时，使用的计算方法
        /// </summary>
        private void SetQuShi()
        {
            // Appends one forecast column after the original columns. QuShiDataBind calculates all
            // the other columns and writes the forecast into this last one, listDT column
            // columnDT.Rows.Count.
            DataRow column = null;

            //需要添加1个统计数字列
            //趋势预测值
            column = columnDT.NewRow();
            column["values"] = "";
            column["valname"] = "趋势值";
            column["valcode"] = columnDT.Rows.Count.ToString();
            columnDT.Rows.Add(column);

            //计算表的列数等于选择年份的列数和趋势值
            listDT.Columns.Add(listDT.Columns.Count.ToString());
        }

        //数据绑定
        private void DataBind()
        {
            // Summaries are appended before SetCompositor, so the summary row is numbered like
            // every other row; this is why ChartTableAddRow strips the number before comparing
            // labels. SetBindTable comes last so that it flattens the final listDT.
            try
            {
                //数据计算
                switch (AnalyseMethod)
                {
                    //绝对数分析
                    case 0:
                        {
                            JueDuiDataBind();
                            break;
                        }
                    //对比分析
                    case 1:
                        {
                            DuiBiDataBind();
                            break;
                        }
                    //定基分析
                    case 2:
                        {
                            DingJiDataBind();
                            break;
                        }
                    //环比分析
                    case 3:
                        {
                            HuangBiDataBind();
                            break;
                        }
                    //结构分析
                    case 4:
                        {
                            JieGouDataBind();
                            break;
                        }
                    //趋势分析
                    case 5:
                        {
                            QuShiDataBind();
                            break;
                        }
                }

                //判断是否是第一次计算，目的是为了保存初始项目表，作为变元设置的原始表保留
                if (isFirstCal)
                {
                    // The snapshot is taken here, after the first calculation may already have
                    // rewritten expressions through replaceItem or replaceCurModItem.
                    OldRowDT = rowDT.Copy();
                    isFirstCal = false;
                }

                //横纵汇总
                SetHuiMode();
                //项目名编号
                SetCompositor();
                //绑定表
                SetBindTable();
                // Only the data source is replaced. The fields created in SetListControl are
                // reused with the new bindDT.
                this.bpmXtraPivotGridControl1.DataSource = bindDT;
            }
            catch (System.Exception ex)
            {
                // Calculation errors are only shown here. PageInit then goes on to build the chart
                // from whatever listDT holds.
                BPM.Framework.BPM.ShowMessage(ex.Message);
            }
        }

        //添加项目名编号
        private void SetCompositor()
        {
            // Prefixes each label with its zero-based row index in parentheses, zero-padded to the
            // width of the largest index so the labels compare as text in row order. With 12 rows,
            // row 3 becomes "(03)" plus the name and row 11 becomes "(11)" plus the name. Lists of
            // 1000 or more rows get no prefix.
            if (listDT.Rows.Count > 0)
            {
                int dtcount = listDT.Rows.Count;
                if (dtcount < 10)
                {
                    for (int i = 0; i < dtcount; i++)
                    {
                        listDT.Rows[i][0] = "(" + i.ToString() + ")" + listDT.Rows[i][0].ToString();
                    }
                }
                else if (dtcount > 9 && dtcount < 100)
                {
                    for (int i = 0; i < dtcount; i++)
                    {
                        if (i < 10)
                        {
                            listDT.Rows[i][0] = "(0" + i.ToString() + ")" + listDT.Rows[i][0].ToString();
                        }
                        else
                        {
                            listDT.Rows[i][0] = "(" + i.ToString() + ")" + listDT.Rows[i][0].ToString();
                        }
                    }
                }
                else if (dtcount > 99 && dtcount < 1000)
                {
                    for (int i = 0; i < dtcount; i++)
                    {
                        if (i < 10)
                        {
                            listDT.Rows[i][0] = "(00" + i.ToString() + ")" + listDT.Rows[i][0].ToString();
                        }
                        else if (i > 9 && i < 100)
                        {
                            listDT.Rows[i][0] = "(0" + i.ToString() + ")" + listDT.Rows[i][0].ToString();
                        }
                        else
                        {
                            listDT.Rows[i][0] = "(" + i.ToString() + ")" + listDT.Rows[i][0].ToString();
                        }
                    }
                }
            }
        }

        //生成绑定表
        private void SetBindTable()
        {
            // Emits one bindDT row for each listDT row and each current columnDT row, so summary
            // columns are included. Empty cells become 0. Every other cell goes through
            // Convert.ToDecimal, so text that is not a number aborts DataBind.
            if (listDT.Rows.Count > 0)
            {
                DataRow column = null;
                bindDT.Rows.Clear();
                for (int i = 0; i < listDT.Rows.Count; i++)
                {
                    for (int j = 0; j < columnDT.Rows.Count; j++)
                    {
                        column = bindDT.NewRow();
                        column[0] = listDT.Rows[i][0].ToString();
                        column[1] = columnDT.Rows[j]["valname"].ToString();
                        // A DBNull cell converts to the empty string, and this check catches that
                        // case.
                        if (listDT.Rows[i][j + 1].ToString() == "")
                        {
                            column[2] = 0;
                        }
                        else
                        {
                            column[2] = Convert.ToDecimal(listDT.Rows[i][j + 1]);
                        }
                        bindDT.Rows.Add(column);
                    }
                }
            }
        }

        /// <summary>
        /// 绝对数分析计算方法
        /// </summary>
        private void JueDuiDataBind()
        {
            // For each item, selects its parameter rows from paraDT. Then, for each column, it
            // fills in the column's values with SetParaValue, builds the expression text with
            // Expressions.SetExpressionShow and evaluates it. Unset or empty results end up as 0.
            for (int i = 0; i < rowDT.Rows.Count; i++)
            {
                epm_performance_paraDataTable pdt = null;
                DataRow[] rows;
                //取得项目的参数表
                if (paraDT.Rows.Count > 0 && paraDT != null)
                {
                    //查找选中行对应当前活动对象绩效指标的参数
                    rows = paraDT.Select("code='" + rowDT.Rows[i]["itemccode"].ToString() + "'");
                    pdt = SetParaTable(rows);
                }
                else
                {
                    // When paraDT has no rows, its empty copy becomes the item's parameter table.
                    pdt = (epm_performance_paraDataTable)paraDT.Copy();
                }
                DataRow col = listDT.NewRow();
                col[0] = rowDT.Rows[i]["itemname"].ToString();
                for (int j = 0; j < columnDT.Rows.Count; j++)
                {
                    // pdt.Copy keeps the item's base parameters intact for the next column,
                    // because SetParaValue changes and deletes rows in the table it receives.
                    epm_performance_paraDataTable crosspdt = (epm_performance_paraDataTable)pdt.Copy();
                    // 设置不同的年/月值的计算参数
                    epm_performance_paraDataTable temppdt = SetParaValue(crosspdt, j, i);
                    IndicationEntity tempie = new IndicationEntity();
                    // Rewrites item i's expression in rowDT from the OldRowDT original, using the
                    // chosen variable values. It has no effect until the variable dialog has
                    // returned rows.
                    SetVarValue(returnVarDT, i);
                    //计算结果
                    string expre = Expressions.SetExpressionShow(rowDT.Rows[i]["itemexpressions"].ToString(), temppdt);
                    int errorID = 0;
                    // The expression is evaluated once for the emptiness test and again for the
                    // stored value. An empty result leaves the cell DBNull, and the next check
                    // turns it into 0.
                    if (Expressions.Calculate(expre, ref errorID).ToString().Trim() != "")
                    {
                        col[j + 1] = Convert.ToDecimal(Expressions.Calculate(expre, ref errorID));
                    }
                    if (col[j + 1].ToString().Trim() == "")
                    {
                        col[j + 1] = 0;
                    }
                }
                listDT.Rows.Add(col);
            }
        }

        //对比分析计算方法
        private void DuiBiDataBind()
        {
            // Requires exactly four columnDT rows: the two compared columns plus the two added by
            // SetDuiBi. With any other count, listDT stays empty.
            if (columnDT.Rows.Count != 4)
            {
                return;
            }
            DataRow[] rows = null;
            for (int i = 0; i < rowDT.Rows.Count; i++)
            {
                //前两列计算
                if (paraDT.Rows.Count > 0 && paraDT != null)
                {
                    //查找选中行对应当前活动对象绩效指标的参数
                    rows = paraDT.Select("code='" + rowDT.Rows[i]["itemccode"].ToString() + "'");
                }
                // When paraDT is empty, rows is still null and SetParaTable returns an empty
                // table.
                epm_performance_paraDataTable pdt = SetParaTable(rows);
                DataRow col = listDT.NewRow();
                col[0] = rowDT.Rows[i]["itemname"].ToString();
                // Only the two compared columns are evaluated. The difference and ratio cells are
                // derived from them afterwards.
                for (int j = 0; j < columnDT.Rows.Count - 2; j++)
                {
                    epm_performance_paraDataTable crosspdt = (epm_performance_paraDataTable)pdt.Copy();
                    // 设置不同的年/月值的计算参数
                    epm_performance_paraDataTable temppdt = SetParaValue(crosspdt, j, i);
                    SetVarValue(returnVarDT, i);
                    //计算结果
                    string expre = Expressions.SetExpressionShow(rowDT.Rows[i]["itemexpressions"].ToString(), temppdt);
                    int errorID = 0;
                    if (Expressions.Calculate(expre, ref errorID).ToString().Trim() != "")
                    {
                        col[j + 1] = Convert.ToDecimal(Expressions.Calculate(expre, ref errorID));
                    }
                    if (col[j + 1].ToString().Trim() == "")
                    {
                        col[j + 1] = 0;
                    }
                }

                //对比差值
                col[columnDT.Rows.Count - 1] = decimal.Parse(col[columnDT.Rows.Count - 2].ToString()) - decimal.Parse(col[columnDT.Rows.Count - 3].ToString());

                //对比比例
                if (decimal.Parse(col[columnDT.Rows.Count - 3].ToString()) != 0)
                {
                    //取绝对值
                    col[columnDT.Rows.Count] = Math.Abs(decimal.Parse(col[columnDT.Rows.Count - 2].ToString()) / decimal.Parse(col[columnDT.Rows.Count - 3].ToString()) * 100).ToString("0.00");
                }
                else
                {
                    // A first value of 0 would make the decimal division throw, so the ratio is
                    // set to 0 instead.
                    col[columnDT.Rows.Count] = 0;
                }
                if (col[columnDT.Rows.Count].ToString().Trim() == "")
                {
                    col[columnDT.Rows.Count] = 0;
                }

                // Example with compared values 80 and 100: the difference cell col[3] is 100 - 80
                // = 20, and the ratio cell col[4] is |100 / 80 × 100| = "125.00".
                listDT.Rows.Add(col);
            }
        }

        //定基分析计算方法
        private void DingJiDataBind()
        {
            // Produces two listDT rows per item. The even row holds the item's calculated values.
            // The odd row after it holds each of those values as a percentage of the value in base
            // column dingjiNum. baizhi numbers the percentage rows 1, 2, 3 in their labels.
            int baizhi = 1;
            for (int i = 0; i < rowDT.Rows.Count * 2; i++)
            {
                DataRow col = listDT.NewRow();
                if (i == 0 || i % 2 == 0)
                {
                    // roworder maps listDT rows 0, 2, 4 to items 0, 1, 2; the i == 0 branch gives
                    // the same result as i / 2.
                    int roworder = 0;
                    if (i == 0)
                    {
                        roworder = i;
                    }
                    else
                    {
                        roworder = i / 2;
                    }
                    DataRow[] paraRows = null;
                    epm_performance_paraDataTable pdt = null;
                    if (paraDT.Rows.Count > 0 && paraDT != null)
                    {
                        //查找选中行对应当前活动对象绩效指标的参数
                        paraRows = paraDT.Select("code='" + rowDT.Rows[roworder]["itemccode"].ToString() + "'");
                        pdt = SetParaTable(paraRows);
                    }
                    else
                    {
                        // When paraDT has no rows at all, the item uses an empty copy of it.
                        pdt = (epm_performance_paraDataTable)paraDT.Copy();
                    }
                    epm_performance_paraDataTable crosspdt = null;
                    col[0] = rowDT.Rows[roworder]["itemname"].ToString();
                    for (int j = 0; j < columnDT.Rows.Count; j++)
                    {
                        crosspdt = (epm_performance_paraDataTable)pdt.Copy();
                        // 设置不同的年/月值的计算参数
                        epm_performance_paraDataTable temppdt = SetParaValue(crosspdt, j, roworder);
                        SetVarValue(returnVarDT, roworder);
                        //计算结果
                        string expre = Expressions.SetExpressionShow(rowDT.Rows[roworder]["itemexpressions"].ToString(), temppdt);
                        int errorID = 0;
                        if (Expressions.Calculate(expre, ref errorID).ToString().Trim() != "")
                        {
                            col[j + 1] = Convert.ToDecimal(Expressions.Calculate(expre, ref errorID));
                        }
                        if (col[j + 1].ToString().Trim() == "")
                        {
                            col[j + 1] = 0;
                        }
                    }
                }
                else
                {
                    //计算定基比例值
                    col[0] = baizhi.ToString() + "定基比例(%)";
                    for (int j = 0; j < columnDT.Rows.Count; j++)
                    {
                        // Reads the item row added just before, listDT.Rows[i - 1], which only
                        // works because listDT starts empty. Example with dingjiNum 0 and values
                        // 50, 60, 75: the percentages are 100.00, 120.00 and 150.00. A base value
                        // of 0 makes the whole row 0.
                        if (decimal.Parse(listDT.Rows[i - 1][dingjiNum + 1].ToString()) != 0)
                        {
                            col[j + 1] = decimal.Parse(((decimal.Parse(listDT.Rows[i - 1][j + 1].ToString()) / decimal.Parse(listDT.Rows[i - 1][dingjiNum + 1].ToString()))*100).ToString("0.00"));
                        }
                        else
                        {
                            col[j + 1] = 0;
                        }
                        if (col[j + 1].ToString().Trim() == "")
                        {
                            col[j + 1] = 0;
                        }
                    }
                    baizhi = baizhi + 1;
                }
                listDT.Rows.Add(col);
            }
        }

        //环比分析计算方法
        private void HuangBiDataBind()
        {
            // Same two-rows-per-item layout as DingJiDataBind. Here each percentage compares a
            // column with the column before it, not with a fixed base column.
            int baizhi = 1;
            for (int i = 0; i < rowDT.Rows.Count * 2; i++)
            {
                DataRow col = listDT.NewRow();
                if (i == 0 || i % 2 == 0)
                {
                    int roworder = 0;
                    if (i == 0)
                    {
                        roworder = i;
                    }
                    else
                    {
                        roworder = i / 2;
                    }
                    DataRow[] paraRows = null;
                    if (paraDT.Rows.Count > 0 && paraDT != null)
                    {
                        //查找选中行对应当前活动对象绩效指标的参数
                        paraRows = paraDT.Select("code='" + rowDT.Rows[roworder]["itemccode"].ToString() + "'");
                    }
                    // paraRows stays null when paraDT is empty, and SetParaTable then returns an
                    // empty table.
                    epm_performance_paraDataTable pdt = SetParaTable(paraRows);
                    epm_performance_paraDataTable crosspdt = null;
                    col[0] = rowDT.Rows[roworder]["itemname"].ToString();
                    for (int j = 0; j < columnDT.Rows.Count; j++)
                    {
                        crosspdt = (epm_performance_paraDataTable)pdt.Copy();
                        // 设置不同的年/月值的计算参数
                        epm_performance_paraDataTable temppdt = SetParaValue(crosspdt, j, roworder);
                        SetVarValue(returnVarDT, roworder);
                        //计算结果
                        string expre = Expressions.SetExpressionShow(rowDT.Rows[roworder]["itemexpressions"].ToString(), temppdt);
                        int errorID = 0;
                        if (Expressions.Calculate(expre, ref errorID).ToString().Trim() != "")
                        {
                            col[j + 1] = Convert.ToDecimal(Expressions.Calculate(expre, ref errorID));
                        }
                        if (col[j + 1].ToString().Trim() == "")
                        {
                            col[j + 1] = 0;
                        }
                    }
                }
                else
                {
                    //计算环比比值值
                    col[0] = baizhi.ToString() + "环比比例(%)";
                    for (int j = 0; j < columnDT.Rows.Count; j++)
                    {
                        // Column 1 has no predecessor and is compared with itself, so a nonzero
                        // value gives 100.00. Example with values 50, 60, 75: the row becomes
                        // 100.00, 120.00, 125.00. A predecessor of 0 gives 0.
                        if (j == 0)
                        {
                            if (decimal.Parse(listDT.Rows[i - 1][1].ToString()) != 0)
                            {
                                col[1] = (decimal.Parse(listDT.Rows[i - 1][1].ToString()) / decimal.Parse(listDT.Rows[i - 1][1].ToString()) * 100).ToString("0.00");
                            }
                            else
                            {
                                col[1] = 0;
                            }
                        }
                        else
                        {
                            if (decimal.Parse(listDT.Rows[i - 1][j].ToString()) != 0)
                            {
                                col[j + 1] = (decimal.Parse(listDT.Rows[i - 1][j + 1].ToString()) / decimal.Parse(listDT.Rows[i - 1][j].ToString()) * 100).ToString("0.00");
                            }
                            else
                            {
                                col[j + 1] = 0;
                            }
                            if (col[j + 1].ToString().Trim() == "")
                            {
                                col[j + 1] = 0;
                            }
                        }
                    }
                    baizhi = baizhi + 1;
                }
                listDT.Rows.Add(col);
            }
        }

        //结构分析计算方法
        private void JieGouDataBind()
        {
            // Builds 2n + 1 rows for n items. Item values go at even indexes and their percentage
            // rows at odd indexes. Index 2n holds either a total or a copy of the parent item.
            // Percentage rows are zero-filled in this first pass and filled in the second pass,
            // once the final row exists.
            int baizhi = 1;
            for (int i = 0; i < rowDT.Rows.Count * 2 + 1; i++)
            {
                DataRow col = listDT.NewRow();
                if (i == 0 || i % 2 == 0)
                {
                    // Index 2n is the final row. It is built from item rows already added to
                    // listDT.
                    if (i == rowDT.Rows.Count * 2)
                    {
                        if (jiegouNum == -1)
                        {
                            col[0] = "合计";
                            // The total starts from row 0 and adds every even row 2, 4 and so on
                            // up to 2n - 2. Items with values 30 and 70 give a total of 100.
                            for (int j = 0; j < columnDT.Rows.Count; j++)
                            {
                                col[j + 1] = decimal.Parse(listDT.Rows[0][j + 1].ToString());
                                for (int k = 1; k < rowDT.Rows.Count * 2; k++)
                                {
                                    if (k % 2 == 0)
                                    {
                                        col[j + 1] = decimal.Parse(col[j + 1].ToString()) + decimal.Parse(listDT.Rows[k][j + 1].ToString());
                                    }
                                }
                                if (col[j + 1].ToString().Trim() == "")
                                {
                                    col[j + 1] = 0;
                                }
                            }
                        }
                        else
                        {
                            col[0] = "父项目";
                            for (int j = 0; j < columnDT.Rows.Count; j++)
                            {
                                // Copies item jiegouNum, which sits at listDT row jiegouNum × 2,
                                // so jiegouNum must be below n.
                                col[j + 1] = decimal.Parse(listDT.Rows[jiegouNum * 2][j + 1].ToString());
                                if (col[j + 1].ToString().Trim() == "")
                                {
                                    col[j + 1] = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        int roworder = 0;
                        if (i == 0)
                        {
                            roworder = i;
                        }
                        else
                        {
                            roworder = i / 2;
                        }
                        DataRow[] paraRows = null;
                        if (paraDT.Rows.Count > 0 && paraDT != null)
                        {
                            //查找选中行对应当前活动对象绩效指标的参数
                            paraRows = paraDT.Select("code='" + rowDT.Rows[roworder]["itemccode"].ToString() + "'");
                        }
                        // When paraDT is empty, paraRows stays null and the item gets an empty
                        // parameter table.
                        epm_performance_paraDataTable pdt = SetParaTable(paraRows);
                        int errorID = 0;
                        col[0] = rowDT.Rows[roworder]["itemname"].ToString();
                        for (int j = 0; j < columnDT.Rows.Count; j++)
                        {
                            epm_performance_paraDataTable crosspdt = (epm_performance_paraDataTable)pdt.Copy();
                            // 设置不同的年/月值的计算参数
                            epm_performance_paraDataTable temppdt = SetParaValue(crosspdt, j, roworder);
                            SetVarValue(returnVarDT, roworder);
                            //计算结果
                            string expre = Expressions.SetExpressionShow(rowDT.Rows[roworder]["itemexpressions"].ToString(), temppdt);

                            if (Expressions.Calculate(expre, ref errorID).ToString().Trim() != "")
                            {
                                col[j + 1] = Convert.ToDecimal(Expressions.Calculate(expre, ref errorID));
                            }
                            if (col[j + 1].ToString().Trim() == "")
                            {
                                col[j + 1] = 0;
                            }
                        }
                    }
                }
                else
                {
                    //计算相对百分比
                    col[0] = baizhi.ToString() + "相对百分比(%)";

                    for (int j = 0; j < columnDT.Rows.Count; j++)
                    {
                        col[j + 1] = 0;
                    }

                    baizhi = baizhi + 1;
                }
                listDT.Rows.Add(col);
            }
            //计算相对百分比的值
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                // Second pass over the odd rows. Each value is the item value directly above it,
                // taken as an absolute percentage of the same column in the denominator row and
                // rounded to two places. With a total of 100, items 30 and 70 give 30.00 and
                // 70.00. With jiegouNum 1 the denominator is 70, giving 42.86 and 100.00. A zero
                // denominator gives 0.
                if (i != 0 && i % 2 != 0)
                {
                    for (int j = 0; j < columnDT.Rows.Count; j++)
                    {
                        if (jiegouNum == -1)
                        {
                            if (decimal.Parse(listDT.Rows[listDT.Rows.Count - 1][j + 1].ToString()) != 0)
                            {
                                listDT.Rows[i][j + 1] = Math.Abs(decimal.Parse((decimal.Parse(listDT.Rows[i - 1][j + 1].ToString()) / decimal.Parse(listDT.Rows[listDT.Rows.Count - 1][j + 1].ToString())*100).ToString("0.00")));
                            }                           
                            else
                            {
                                listDT.Rows[i][j + 1] = 0;
                            }
                        }
                        else
                        {
                            if (decimal.Parse(listDT.Rows[jiegouNum * 2][j + 1].ToString()) != 0)
                            {
                                listDT.Rows[i][j + 1] = Math.Abs(decimal.Parse((decimal.Parse(listDT.Rows[i - 1][j + 1].ToString()) / decimal.Parse(listDT.Rows[jiegouNum * 2][j + 1].ToString())*100).ToString("0.00")));
                            }
                            else
                            {
                                listDT.Rows[i][j + 1] = 0;
                            }
                        }
                    }
                }
            }
        }

        //趋势分析计算方法
        private void QuShiDataBind()
        {
            // Evaluates every column except the appended forecast column, in the same way as
            // JueDuiDataBind. It then passes those values, in column order, to the chosen
            // forecaster and stores the rounded forecast in the last column.
            for (int i = 0; i < rowDT.Rows.Count; i++)
            {
                DataRow[] paraRows = null;
                if (paraDT.Rows.Count > 0 && paraDT != null)
                {
                    //查找选中行对应当前活动对象绩效指标的参数
                    paraRows = paraDT.Select("code='" + rowDT.Rows[i]["itemccode"].ToString() + "'");
                }
                epm_performance_paraDataTable pdt = SetParaTable(paraRows);
                DataRow col = listDT.NewRow();
                col[0] = rowDT.Rows[i]["itemname"].ToString();

                for (int j = 0; j < columnDT.Rows.Count - 1; j++)
                {
                    epm_performance_paraDataTable crosspdt = (epm_performance_paraDataTable)pdt.Copy();
                    // 设置不同的年/月值的计算参数
                    epm_performance_paraDataTable temppdt = SetParaValue(crosspdt, j, i);
                    SetVarValue(returnVarDT, i);
                    //计算结果
                    string expre = Expressions.SetExpressionShow(rowDT.Rows[i]["itemexpressions"].ToString(), temppdt);
                    int errorID = 0;
                    if (Expressions.Calculate(expre, ref errorID).ToString().Trim() != "")
                    {
                        col[j + 1] = Convert.ToDecimal(Expressions.Calculate(expre, ref errorID));
                    }
                    if (col[j + 1].ToString().Trim() == "")
                    {
                        col[j + 1] = 0;
                    }
                }

                //在对应的时间序列的基础上，求出预测值
                ForecastParm fParm = new ForecastParm();
                // initvalue has one entry per original column. For example, three periods give a
                // three-element series read from listDT columns 1 to 3.
                double[] initvalue = new double[(columnDT.Rows.Count - 1)];
                for (int j = 0; j < (columnDT.Rows.Count - 1); j++)
                {
                    initvalue[j] = double.Parse(col[j + 1].ToString());
                }
                fParm.InitValue = initvalue;

                ForecastFactory forecast = null;

                //对应不同的方法
                switch (methodNum)
                {
                    //简单平均法
                    case 0:
                        {
                            forecast = new ForecastFactory(new SingleAverage(), fParm);
                            break;
                        }
                    //加权计算法
                    case 1:
                        {
                            // The weight array takes powervalueDT's rows in order. Its length is
                            // the row count of powervalueDT, independent of the series length.
                            double[] powervalue = new double[powervalueDT.Rows.Count];
                            for (int j = 0; j < powervalueDT.Rows.Count; j++)
                            {
                                powervalue[j] = double.Parse(powervalueDT.Rows[j]["powervalue"].ToString());
                            }
                            fParm.InitPower = powervalue;
                            forecast = new ForecastFactory(new PowerAverage(), fParm);
                            break;
                        }
                    //移动平均法
                    case 2:
                        {
                            fParm.MoveStep = moveNum;
                            forecast = new ForecastFactory(new MoveAverage(), fParm);
                            break;
                        }
                    //指数平滑法
                    case 3:
                        {
                            fParm.FlatnessQuotiety = smoothNum;
                            fParm.PreviousForecastValue = forecastvalue;
                            forecast = new ForecastFactory(new IndexSmooth(), fParm);
                            break;
                        }
                    //直线趋势法
                    case 4:
                        {
                            forecast = new ForecastFactory(new LineTrend(), fParm);
                            break;
                        }
                }

                // methodNum must be 0 to 4. Any other value leaves forecast null, GetResult then
                // throws, and DataBind's handler reports the exception. The result is rounded to
                // two decimals before it is stored, so 12.3456 becomes 12.35.
                col[columnDT.Rows.Count] = Convert.ToDecimal(forecast.GetResult().ToString("0.00"));
                if (col[columnDT.Rows.Count].ToString().Trim() == "")
                {
                    col[columnDT.Rows.Count] = 0;
                }
                listDT.Rows.Add(col);
            }
        }

        /// <summary>
        /// The row summary runs first and adds its column. The column summary runs second and adds
        /// its row, so the column loops see the extra column and rely on GetColCount to skip it.
        /// The new summary row is never fed into the row summary.
        /// </summary>
        private void SetHuiMode()
        {
            //行汇总
            SetRowHui();
            //列汇总
            SetColHui();
        }

        private void SetRowHui()
        {
            // CreateModeColumn has to run before the routine selected below, because every one of
            // them writes into listDT's last column.
            if (huimode > 0)
            {
                CreateModeColumn();
                switch (huimode)
                {
                    //汇总求和
                    case 1:
                        {
                            GetSum();
                            break;
                        }
                    //最大值
                    case 2:
                        {
                            GetMaxValue();
                            break;
                        }
                    //最小值
                    case 3:
                        {
                            GetMinValue();
                            break;
                        }
                    //平均值
                    case 4:
                        {
                            GetAverageValue();
                            break;
                        }
                }
            }
        }

        private void SetColHui()
        {
            if (colhuimode > 0)
            {
                // CreateColModeRow appends the target row first. The column routines write into
                // listDT's last row and read rows 0 to Rows.Count - 2.
                CreateColModeRow();
                switch (colhuimode)
                {
                    //汇总求和
                    case 1:
                        {
                            GetColSum();
                            break;
                        }
                    //最大值
                    case 2:
                        {
                            GetColMaxValue();
                            break;
                        }
                    //最小值
                    case 3:
                        {
                            GetColMinValue();
                            break;
                        }
                    //平均值
                    case 4:
                        {
                            GetColAverageValue();
                            break;
                        }
                }
            }
        }

        //增加汇总列
        private void CreateModeColumn()
        {
            // Adds a columnDT row whose valname is the summary label, so SetBindTable shows it as
            // a grid column and ChartTableAddRow recognises it by that label. The matching listDT
            // column is added as well. Its valcode is the previous row count as text, like the
            // columns SetDuiBi adds.
            DataRow column = null;
            column = columnDT.NewRow();
            column["values"] = "";
            column["valcode"] = columnDT.Rows.Count.ToString();
            switch (huimode)
            {
                //汇总求和
                case 1:
                    column["valname"] = "总和";
                    break;
                //最大值
                case 2:
                    column["valname"] = "最大值";
                    break;
                //最小值
                case 3:
                    column["valname"] = "最小值";
                    break;
                //平均值
                case 4:
                    column["valname"] = "平均值";
                    break;
            }
            columnDT.Rows.Add(column);

            listDT.Columns.Add(listDT.Columns.Count.ToString());
        }

        //增加汇总行
        private void CreateColModeRow()
        {
            // Appends a listDT row that carries only the summary label. The column routines fill
            // its cells; any cell they skip stays empty, and SetBindTable shows it as 0.
            DataRow row = listDT.NewRow();
            switch (colhuimode)
            {
                //汇总求和
                case 1:
                    row[0] = "总和";
                    break;
                //最大值
                case 2:
                    row[0] = "最大值";
                    break;
                //最小值
                case 3:
                    row[0] = "最小值";
                    break;
                //平均值
                case 4:
                    row[0] = "平均值";
                    break;
            }
            listDT.Rows.Add(row);
        }

        //获取汇总——行
        private void GetSum()
        {
            // Writes each row's total into the last listDT column. Method 1 adds only the two
            // compared values and leaves out the difference and ratio. Methods 2 to 4 total the
            // item rows and put 0 on the percentage rows. Method 5 stops two columns early to
            // leave out the forecast. All other methods add every value column.
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    //取得总和
                    listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][1].ToString()) + Convert.ToDecimal(listDT.Rows[i][2].ToString());
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    if (i == 0 || i % 2 == 0)
                    {
                        for (int j = 1; j < listDT.Columns.Count - 1; j++)
                        {
                            SetRowSumValue(i, j);
                        }
                    }
                    else
                    {
                        // Percentage rows of methods 2 to 4 get 0 in the summary column, not a
                        // total of their percentages.
                        listDT.Rows[i][listDT.Columns.Count - 1] = 0;
                    }
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 1; j < listDT.Columns.Count - 2; j++)
                    {
                        SetRowSumValue(i, j);
                    }
                }
                else
                {
                    for (int j = 1; j < listDT.Columns.Count - 1; j++)
                    {
                        SetRowSumValue(i, j);
                    }
                }
            }
        }

        //获取汇总——列
        private void GetColSum()
        {
            // Writes each column's total into the last listDT row; that row is never part of its
            // own input. Method 1 totals only columns 1 and 2. Methods 2 to 4 add only the even
            // item rows. Method 5 also skips the forecast column. GetColCount keeps the
            // row-summary column out, and methods 2 to 4 set that cell to 0 explicitly.
            int dtcount = 0;
            for (int i = 1; i < listDT.Columns.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    // Only the two compared columns are totalled. The difference, ratio and
                    // row-summary cells of the summary row stay empty and are shown as 0.
                    if (i == 1 || i == 2)
                    {
                        for (int j = 0; j < listDT.Rows.Count - 1; j++)
                        {
                            SetColSumValue(i, j);
                        }
                    }
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        // Only the even item rows are added; the ratio rows are skipped.
                        if (j == 0 || j % 2 == 0)
                        {
                            dtcount = GetColCount();
                            if (i < dtcount)
                            {
                                SetColSumValue(i, j);
                            }
                            else
                            {
                                listDT.Rows[listDT.Rows.Count - 1][i] = 0;
                            }
                        }
                    }
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        // Method 5 excludes one more column: the forecast column. It is either the
                        // last column or the one just before the row-summary column.
                        dtcount = GetColCount();
                        dtcount = dtcount - 1;
                        if (i < dtcount)
                        {
                            SetColSumValue(i, j);
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        dtcount = GetColCount();
                        if (i < dtcount)
                        {
                            SetColSumValue(i, j);
                        }
                    }
                }
            }
        }

        //求行的和值
        private void SetRowSumValue(int i, int j)
        {
            // j == 1 starts the total from the first value column, so every caller begins its loop
            // at 1. Each later column is added to the running total kept in the last cell. Values
            // 10, 20, 30 give 10, then 30, then 60.
            if (j == 1)
            {
                listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][j].ToString());
            }
            else
            {
                listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) + Convert.ToDecimal(listDT.Rows[i][j].ToString());
            }
        }

        //求列的和值
        private void SetColSumValue(int i, int j)
        {
            // Same running-total pattern down a column. Row 0 seeds the total, so callers must
            // visit row 0 first.
            if (j == 0)
            {
                listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[j][i]);
            }
            else
            {
                listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i]) + Convert.ToDecimal(listDT.Rows[j][i]);
            }
        }

        //设置列总和时，要遍历的次数
        private int GetColCount()
        {
            // Exclusive upper bound on the value columns the column summaries visit; when a
            // row-summary column exists, it is excluded. For example, three value columns plus a
            // summary column make five listDT columns and a bound of 4, so columns 1 to 3 are
            // summarised.
            int dtcount = 0;
            if (huimode > 0)
            {
                dtcount = listDT.Columns.Count - 1;
            }
            else
            {
                dtcount = listDT.Columns.Count;
            }
            return dtcount;
        }

        //获取汇总——行最大值
        private void GetMaxValue()
        {
            // Same row selection as GetSum, but it keeps the largest value instead of a total. For
            // method 1 that is the larger of the two compared values.
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    //取得最大值
                    if (Convert.ToDecimal(listDT.Rows[i][1].ToString()) > Convert.ToDecimal(listDT.Rows[i][2].ToString()))
                    {
                        listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][1].ToString());
                    }
                    else
                    {
                        listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][2].ToString());
                    }
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    if (i == 0 || i % 2 == 0)
                    {
                        for (int j = 1; j < listDT.Columns.Count - 1; j++)
                        {
                            SetRowMaxValue(i, j);
                        }
                    }
                    else
                    {
                        listDT.Rows[i][listDT.Columns.Count - 1] = 0;
                    }
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 1; j < listDT.Columns.Count - 2; j++)
                    {
                        SetRowMaxValue(i, j);
                    }
                }
                else
                {
                    for (int j = 1; j < listDT.Columns.Count - 1; j++)
                    {
                        SetRowMaxValue(i, j);
                    }
                }
            }
        }

        //获取汇总——列最大值
        private void GetColMaxValue()
        {
            // Same column and row selection as GetColSum, keeping the largest value found.
            int dtcount = 0;
            for (int i = 1; i < listDT.Columns.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        if (i == 1 || i == 2)
                        {
                            SetColMaxValue(i, j);
                        }
                    }
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        if (j == 0 || j % 2 == 0)
                        {
                            dtcount = GetColCount();
                            if (i < dtcount)
                            {
                                SetColMaxValue(i, j);
                            }
                            else
                            {
                                listDT.Rows[listDT.Rows.Count - 1][i] = 0;
                            }
                        }
                    }
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        dtcount = GetColCount();
                        dtcount = dtcount - 1;
                        if (i < dtcount)
                        {
                            SetColMaxValue(i, j);
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        dtcount = GetColCount();
                        if (i < dtcount)
                        {
                            SetColMaxValue(i, j);
                        }
                    }
                }
            }
        }

        //求行的最大值
        private void SetRowMaxValue(int i, int j)
        {
            // Seeds the running maximum from column 1 and replaces it whenever a later column is
            // larger. Values 10, 40, 30 give 40.
            if (j == 1)
            {
                listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][j].ToString());
            }
            else
            {
                if (Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) < Convert.ToDecimal(listDT.Rows[i][j].ToString()))
                {
                    listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][j].ToString());
                }
            }
        }

        //求列的最大值
        private void SetColMaxValue(int i, int j)
        {
            // Seeds from row 0 and replaces the value whenever a later row is larger, so rows must
            // be visited starting at 0.
            if (j == 0)
            {
                listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[j][i]);
            }
            else
            {
                if (Convert.ToDecimal(listDT.Rows[j][i]) > Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i]))
                {
                    listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[j][i]);
                }
            }
        }

        //获取汇总——行最小值
        private void GetMinValue()
        {
            // Same row selection as GetSum, keeping the smallest value. For method 1 that is the
            // smaller of the two compared values.
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    //取得最小值
                    if (Convert.ToDecimal(listDT.Rows[i][1].ToString()) > Convert.ToDecimal(listDT.Rows[i][2].ToString()))
                    {
                        listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][2].ToString());
                    }
                    else
                    {
                        listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][1].ToString());
                    }
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    if (i == 0 || i % 2 == 0)
                    {
                        for (int j = 1; j < listDT.Columns.Count - 1; j++)
                        {
                            SetRowMinValue(i, j);
                        }
                    }
                    else
                    {
                        listDT.Rows[i][listDT.Columns.Count - 1] = 0;
                    }
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 1; j < listDT.Columns.Count - 2; j++)
                    {
                        SetRowMinValue(i, j);
                    }
                }
                else
                {
                    for (int j = 1; j < listDT.Columns.Count - 1; j++)
                    {
                        SetRowMinValue(i, j);
                    }
                }
            }
        }

        //获取汇总——列最小值
        private void GetColMinValue()
        {
            // Same column and row selection as GetColSum, keeping the smallest value found.
            int dtcount = 0;
            for (int i = 1; i < listDT.Columns.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    if (i == 1 || i == 2)
                    {
                        for (int j = 0; j < listDT.Rows.Count - 1; j++)
                        {
                            SetColMinValue(i, j);
                        }
                    }
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        if (j == 0 || j % 2 == 0)
                        {
                            dtcount = GetColCount();
                            if (i < dtcount)
                            {
                                SetColMinValue(i, j);
                            }
                            else
                            {
                                listDT.Rows[listDT.Rows.Count - 1][i] = 0;
                            }
                        }
                    }
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        dtcount = GetColCount();
                        dtcount = dtcount - 1;
                        if (i < dtcount)
                        {
                            SetColMinValue(i, j);
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        dtcount = GetColCount();
                        if (i < dtcount)
                        {
                            SetColMinValue(i, j);
                        }
                    }
                }
            }
        }

        //求行的最小值
        private void SetRowMinValue(int i, int j)
        {
            // Seeds the running minimum from column 1 and replaces it whenever a later column is
            // smaller. Values 10, 40, 5 give 5.
            if (j == 1)
            {
                listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][j].ToString());
            }
            else
            {
                if (Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) > Convert.ToDecimal(listDT.Rows[i][j].ToString()))
                {
                    listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][j].ToString());
                }
            }
        }

        //求列的最小值
        private void SetColMinValue(int i, int j)
        {
            // Seeds from row 0 and replaces the value whenever a later row is smaller.
            if (j == 0)
            {
                listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[j][i]);
            }
            else
            {
                if (Convert.ToDecimal(listDT.Rows[j][i]) < Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i]))
                {
                    listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[j][i]);
                }
            }
        }

        //获取汇总——行平均值
        private void GetAverageValue()
        {
            // Builds each row's total with SetRowAvgValue, then divides by the number of value
            // columns. The result is stored as text with two decimals. Method 1 averages the two
            // compared values, so 80 and 100 give "90.00".
            for (int i = 0; i < listDT.Rows.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][1].ToString()) + Convert.ToDecimal(listDT.Rows[i][2].ToString());
                    // The formatted average replaces the sum written just above.
                    listDT.Rows[i][listDT.Columns.Count - 1] = (Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) / 2).ToString("0.00");
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    if (i == 0 || i % 2 == 0)
                    {
                        for (int j = 1; j < listDT.Columns.Count - 1; j++)
                        {
                            SetRowAvgValue(i, j);
                        }
                    }
                    else
                    {
                        listDT.Rows[i][listDT.Columns.Count - 1] = 0;
                    }
                    // The divisor is the number of value columns: listDT's columns minus the label
                    // column and the summary column. Values 10, 20, 30 give 60 / 3 = "20.00".
                    // Percentage rows hold 0 and therefore come out as 0.00.
                    listDT.Rows[i][listDT.Columns.Count - 1] = (Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) / (listDT.Columns.Count - 2)).ToString("0.00");
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 1; j < listDT.Columns.Count - 2; j++)
                    {
                        SetRowAvgValue(i, j);
                    }
                    // The forecast column is left out of the divisor as well. For example, three
                    // periods give six listDT columns and a divisor of 3.
                    listDT.Rows[i][listDT.Columns.Count - 1] = (Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) / (listDT.Columns.Count - 3)).ToString("0.00");
                }
                else
                {
                    for (int j = 1; j < listDT.Columns.Count - 1; j++)
                    {
                        SetRowAvgValue(i, j);
                    }
                    listDT.Rows[i][listDT.Columns.Count - 1] = (Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) / (listDT.Columns.Count - 2)).ToString("0.00");
                }
            }
        }

        //获取汇总——列平均值
        private void GetColAverageValue()
        {
            // Totals each column into the last row with SetColAvgValue, then divides. Methods 0, 1
            // and 5 divide by all rows above the summary row, Rows.Count - 1. Methods 2 to 4
            // divide by the number of even item rows they visited. Columns that are not summarised
            // are set to 0 first, so they come out as 0.00.
            int dtcount = 0;
            for (int i = 1; i < listDT.Columns.Count; i++)
            {
                if (AnalyseMethod == 1)
                {
                    if (i == 1 || i == 2)
                    {
                        for (int j = 0; j < listDT.Rows.Count - 1; j++)
                        {
                            SetColAvgValue(i, j);
                        }
                    }
                    else
                    {
                        listDT.Rows[listDT.Rows.Count - 1][i] = 0;
                    }
                    // Columns other than 1 and 2 were set to 0 just above, so they come out as
                    // 0.00.
                    listDT.Rows[listDT.Rows.Count - 1][i] = (Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i]) / (listDT.Rows.Count - 1)).ToString("0.00");
                }
                else if (AnalyseMethod == 2 || AnalyseMethod == 3 || AnalyseMethod == 4)
                {
                    // avgcount restarts at 0 for each column. Two items give rows 0 and 2, so
                    // avgcount is 2 even though four rows sit above the summary row.
                    int avgcount = 0;
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        if (j == 0 || j % 2 == 0)
                        {
                            dtcount = GetColCount();
                            if (i < dtcount)
                            {
                                SetColAvgValue(i, j);
                            }
                            else
                            {
                                listDT.Rows[listDT.Rows.Count - 1][i] = 0;
                            }
                            avgcount = avgcount + 1;
                        }
                    }
                    listDT.Rows[listDT.Rows.Count - 1][i] = (Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i].ToString()) / avgcount).ToString("0.00");
                }
                else if (AnalyseMethod == 5)
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        dtcount = GetColCount();
                        dtcount = dtcount - 1;
                        if (i < dtcount)
                        {
                            SetColAvgValue(i, j);
                        }
                        else
                        {
                            listDT.Rows[listDT.Rows.Count - 1][i] = 0;
                        }
                    }
                    // Cells at dtcount - 1 and beyond, including the forecast column, were set to
                    // 0 and therefore come out as 0.00.
                    listDT.Rows[listDT.Rows.Count - 1][i] = (Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i].ToString()) / (listDT.Rows.Count - 1)).ToString("0.00");
                }
                else
                {
                    for (int j = 0; j < listDT.Rows.Count - 1; j++)
                    {
                        dtcount = GetColCount();
                        if (i < dtcount)
                        {
                            SetColAvgValue(i, j);
                        }
                        else
                        {
                            listDT.Rows[listDT.Rows.Count - 1][i] = 0;
                        }
                    }
                    listDT.Rows[listDT.Rows.Count - 1][i] = (Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i].ToString()) / (listDT.Rows.Count - 1)).ToString("0.00");
                }
            }
        }

        //求行的平均值
        private void SetRowAvgValue(int i, int j)
        {
            // Builds the same running total as SetRowSumValue; the division happens afterwards in
            // GetAverageValue.
            if (j == 1)
            {
                listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][j].ToString());
            }
            else
            {
                listDT.Rows[i][listDT.Columns.Count - 1] = Convert.ToDecimal(listDT.Rows[i][listDT.Columns.Count - 1].ToString()) + Convert.ToDecimal(listDT.Rows[i][j].ToString());
            }
        }

        //求列的平均值
        private void SetColAvgValue(int i, int j)
        {
            // Builds the same running column total as SetColSumValue; GetColAverageValue does the
            // division.
            if (j == 0)
            {
                listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[j][i]);
            }
            else
            {
                listDT.Rows[listDT.Rows.Count - 1][i] = Convert.ToDecimal(listDT.Rows[listDT.Rows.Count - 1][i]) + Convert.ToDecimal(listDT.Rows[j][i]);
            }
        }

        //参数设置
        /// <summary>
        /// 建立参数列表
        /// </summary>
        private epm_performance_paraDataTable SetParaTable(DataRow[] drs)
        {
            // Copies the given rows field by field into a new typed table; a null array gives an
            // empty table. No AcceptChanges is called here, so the new rows stay in the Added
            // state.
            epm_performance_paraDataTable pdt = new epm_performance_paraDataTable();
            if (drs != null)
            {
                epm_performance_paraRow c = null;
                for (int i = 0; i < drs.Length; i++)
                {
                    //计算需要的参数{+ -} 
                    c = pdt.Newepm_performance_paraRow();
                    c.ccode = drs[i]["ccode"].ToString();
                    c.code = drs[i]["code"].ToString();
                    c.funcname = drs[i]["funcname"].ToString();
                    // Blank text leaves funcpos unset instead of failing in Convert.ToInt32.
                    // isfixable, ismeasure, lineid and parapos are handled the same way.
                    if (drs[i]["funcpos"].ToString().Trim() != "")
                    {
                        c.funcpos = Convert.ToInt32(drs[i]["funcpos"].ToString());
                    }
                    if (drs[i]["isfixable"].ToString().Trim() != "")
                    {
                        c.isfixable = Convert.ToInt32(drs[i]["isfixable"].ToString());
                    }
                    if (drs[i]["ismeasure"].ToString().Trim() != "")
                    {
                        c.ismeasure = Convert.ToInt32(drs[i]["ismeasure"].ToString());
                    }
                    if (drs[i]["lineid"].ToString().Trim() != "")
                    {
                        c.lineid = Convert.ToInt32(drs[i]["lineid"].ToString());
                    }
                    c.moduletype = drs[i]["moduletype"].ToString();
                    c.paracode = drs[i]["paracode"].ToString();
                    c.paradescript = drs[i]["paradescript"].ToString();
                    if (drs[i]["parapos"].ToString().Trim() != "")
                    {
                        c.parapos = Convert.ToInt32(drs[i]["parapos"].ToString());
                    }
                    c.paravalue = drs[i]["paravalue"].ToString();
                    c.pcode = drs[i]["pcode"].ToString();
                    pdt.Addepm_performance_paraRow(c);
                }
            }

            return pdt;
        }

        //设置不同的年/月值的计算参数
        private BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable SetParaValue(BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable dt, int j, int k)
        {
            // Adjusts a copied parameter table for column j and item k according to each row's
            // paracode. The table is changed in place and also returned. FiltrateInfo rows have
            // their filter string passed through GetFilterStr and ReplaceFilterStr. A paracode
            // equal to the column's valcode takes the column's values. The analyseitem and itemid
            // markers pull in the parameters of item k's rewritten expression.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                epm_performance_paraDataTable newdt = null;
                if (dt.Rows[i]["paracode"].ToString() == "FiltrateInfo")
                {
                    string filterstr = dt.Rows[i]["paravalue"].ToString();
                    string returnstr = new ModelAnalyseConditionUIP().GetFilterStr(columnDT.Rows[j]["valcode"].ToString(), columnDT.Rows[j]["values"].ToString(), columnDT.Rows[j]["valcode"].ToString());
                    int result = new CommonOperateUIP().ReplaceFilterStr(ref filterstr, returnstr);
                    // The rewritten filter is kept only when ReplaceFilterStr returns 0. Any other
                    // result leaves the original string.
                    if (result == 0)
                    {
                        dt.Rows[i]["paravalue"] = filterstr;
                    }
                }
                else if (dt.Rows[i]["paracode"].ToString() == "analyseitem")
                {
                    // When the rewrite succeeds, the parameters of item k's new expression are
                    // appended, the analyseitem markers are deleted, and the whole table is
                    // processed again so the appended rows also get this column's values. Delete
                    // removes rows in the Added state outright, and the rows from SetParaTable and
                    // UpdateParaTable are in that state, so the recursive pass does not see the
                    // marker again.
                    if (replaceItem())
                    {
                        newdt = Expressions.GetExpressionParaList(rowDT.Rows[k]["itemexpressions"].ToString());
                        UpdateParaTable(ref dt, newdt);
                        DeleteGetItemPara(ref dt);
                        dt = SetParaValue(dt, j, k);
                    }
                  
                }
                else if (dt.Rows[i]["paracode"].ToString() == "itemid")
                {
                    // Same sequence for the itemid marker, using replaceCurModItem and
                    // DeleteGetCurModItemPara.
                    if (replaceCurModItem())
                    {
                        newdt = Expressions.GetExpressionParaList(rowDT.Rows[k]["itemexpressions"].ToString());
                        UpdateParaTable(ref dt, newdt);
                        DeleteGetCurModItemPara(ref dt);
                        dt = SetParaValue(dt, j, k);
                    }
                }
                //判断是否是列值对应的编号
                else if (dt.Rows[i]["paracode"].ToString().Trim() == columnDT.Rows[j]["valcode"].ToString().Trim())
                {
                    // This is how one item expression yields different numbers per column: the
                    // parameter named by the column's valcode takes that column's values string.
                    dt.Rows[i]["paravalue"] = columnDT.Rows[j]["values"].ToString();
                }
            }
            // Both kinds of marker are removed before returning, including markers whose rewrite
            // failed, so none of them reach SetExpressionShow.
            DeleteGetCurModItemPara(ref dt);
            DeleteGetItemPara(ref dt);
            return dt;
        }

        /// <summary>
        /// Appends copies of newtable's rows to oldtable by column index, so both tables must share
        /// the epm_performance_paraDataTable layout.
        /// </summary>
        private void UpdateParaTable(ref BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable oldtable, BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable newtable)
        {
            for (int i = 0; i < newtable.Rows.Count; i++)
            {
                epm_performance_paraRow row = oldtable.Newepm_performance_paraRow();
                for (int j = 0; j < newtable.Columns.Count; j++)
                {
                    row[j] = newtable.Rows[i][j];
                }
                oldtable.Addepm_performance_paraRow(row);
            }
        }

        //删除当前环节指标的参数
        private void DeleteGetCurModItemPara(ref BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable dt)
        {
            // Deletes every row whose paracode is 'itemid'. Select collects the rows first, so
            // deleting them does not disturb the loop.
            if (dt.Rows.Count > 0)
            {
                DataRow[] dataRowArray = dt.Select("paracode='itemid'");
                if (dataRowArray.Length > 0)
                {
                    for (int i = 0; i < dataRowArray.Length; i++)
                    {
                        dataRowArray[i].Delete();
                    }
                }
            }
        }

        private void DeleteGetItemPara(ref BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                // Deletes every row whose paracode is 'analyseitem', using the same
                // collect-then-delete pattern.
                DataRow[] dataRowArray = dt.Select("paracode='analyseitem'");
                if (dataRowArray.Length > 0)
                {
                    for (int i = 0; i < dataRowArray.Length; i++)
                    {
                        dataRowArray[i].Delete();
                    }
                }
            }
        }

        //替换公式中绝对、分解、驱动的项目
        private bool replaceItem()
        {
            // Sends every item's itemcode and expression to
            // ModelAnalyseConditionUIP.ReplaceAnalyseItem. On an empty message it writes both
            // values back into rowDT by position, so the returned table must keep the same row
            // count and order. A non-empty message leaves rowDT untouched and returns false.
            DataTable dtable = new DataTable();
            dtable.Columns.Add("item");
            dtable.Columns.Add("itemexp");
            for (int i = 0; i < rowDT.Rows.Count; i++)
            {
                DataRow row = dtable.NewRow();
                row[0] = rowDT.Rows[i]["itemcode"].ToString();
                row[1] = rowDT.Rows[i]["itemexpressions"].ToString();
                dtable.Rows.Add(row);
            }
            string msg = new ModelAnalyseConditionUIP().ReplaceAnalyseItem(ref dtable);
            if (msg == "")
            {
                for (int i = 0; i < rowDT.Rows.Count; i++)
                {
                    rowDT.Rows[i]["itemcode"] = dtable.Rows[i]["item"];
                    rowDT.Rows[i]["itemexpressions"] = dtable.Rows[i]["itemexp"];
                }
                rowDT.AcceptChanges();
                return true;
            }
            return false;
        }

        //替换公式中当前环节的项目
        private bool replaceCurModItem()
        {
            // Builds a table of lineid and expression for
            // ModelAnalyseConditionUIP.ReplaceCurModItem, either from allRowDT or by looking up
            // each model item's formula. It then copies the rewritten expressions into the rowDT
            // rows with the same lineid.
            DataTable itemdt = new DataTable();
            itemdt.Columns.Add("itemlineid");
            itemdt.Columns.Add("itemexp");
            DataRow itemrow = null;
            if (allRowDT != null)
            {
                for (int i = 0; i < allRowDT.Rows.Count; i++)
                {
                    itemrow = itemdt.NewRow();
                    itemrow[0] = allRowDT.Rows[i]["lineid"].ToString();
                    itemrow[1] = allRowDT.Rows[i]["itemexpressions"].ToString();
                    itemdt.Rows.Add(itemrow);
                }
            }
            else
            {
                for (int i = 0; i < _modelEntity.AnalyseModelDetail.epm_analysemodel_item.Rows.Count; i++)
                {
                    DataRow item = _modelEntity.AnalyseModelDetail.epm_analysemodel_item.Rows[i];
                    itemrow = itemdt.NewRow();
                    itemrow[0] = item["lineid"].ToString();
                    // isindication selects the lookup: "0" is an analyse item, "1" an indication's
                    // Calcformula, "2" a performance's Calcformula. An item that cannot be found
                    // is skipped with continue, so no row is added for it. Any other isindication
                    // value adds a row with no expression.
                    if (item["isindication"].ToString() == "0")
                    {
                        AnalyseItemFilter aitemfilter = new AnalyseItemFilter();
                        aitemfilter.ItemCode = item["itemcode"].ToString();
                        aitemfilter.Ocode = BPMAppInfoEntity.OCode;
                        AnalyseItemEntity aitementity = new AnalyseItemUIP().GetInfo(aitemfilter);
                        if (aitementity == null)
                        {
                            continue;
                        }

                        // Measure items use Itemexpressions; every other Itemmode uses
                        // Factfunction.
                        if (aitementity.Itemmode == AnalyseItemEntity.Eitemmode.Measure)
                        {
                            itemrow[1] = aitementity.Itemexpressions;
                        }
                        else
                        {
                            itemrow[1] = aitementity.Factfunction;
                        }
                    }
                    if (item["isindication"].ToString() == "1")
                    {
                        IndicationFilter ifilter = new IndicationFilter();
                        ifilter.MeasureCode = item["itemcode"].ToString();
                        ifilter.Ocode = BPMAppInfoEntity.OCode;
                        IndicationEntity ientity = new IndicationUIP().GetInfo(ifilter);
                        if (ientity == null)
                        {
                            continue;
                        }
                        itemrow[1] = ientity.Calcformula;
                    }
                    if (item["isindication"].ToString() == "2")
                    {
                        PerformanceFilter bfilter = new PerformanceFilter();
                        bfilter.Performancecode = item["itemcode"].ToString();
                        bfilter.Ocode = BPMAppInfoEntity.OCode;
                        PerformanceEntity bentity = new PerformanceUIP().GetInfo(bfilter);
                        if (bentity == null)
                        {
                            continue;
                        }
                        itemrow[1] = bentity.Calcformula;
                    }
                    itemdt.Rows.Add(itemrow);
                }
            }

            string msg = new ModelAnalyseConditionUIP().ReplaceCurModItem(ref itemdt);
            // Only an empty message counts as success. A row is updated only when its trimmed
            // lineid matches and its current expression still contains GetCurModItem.
            if (msg == "")
            {
                for (int i = 0; i < rowDT.Rows.Count; i++)
                {
                    for (int j = 0; j < itemdt.Rows.Count; j++)
                    {
                        if (rowDT.Rows[i]["lineid"].ToString().Trim() == itemdt.Rows[j]["itemlineid"].ToString().Trim()
                         && rowDT.Rows[i]["itemexpressions"].ToString().Contains("GetCurModItem"))
                        {
                            rowDT.Rows[i]["lineid"] = itemdt.Rows[j]["itemlineid"];
                            rowDT.Rows[i]["itemexpressions"] = itemdt.Rows[j]["itemexp"];
                        }
                    }
                }
                rowDT.AcceptChanges();
                return true;
            }
            return false;
        }

        /// <summary>工具栏操作——重新分析，全部按钮显示，图形显示，列表显示</summary>
        private void 全部ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Shows every part again. The grid is docked back to Bottom because the list-only view
            // docks it to Fill.
            this.bpmXtraPanelContrl1.Visible = true;
            this.bpmXtraPivotGridControl1.Visible = true;
            this.userGraphics1.Visible = true;
            this.splitter1.Visible = true;
            this.bpmXtraPanelContrl1.Dock = DockStyle.Top;
            this.bpmXtraPivotGridControl1.Dock = DockStyle.Bottom;
        }

        /// <summary>
        /// Hides the grid and the splitter, and the Fill-docked chart takes their space. The export
        /// handlers test the grid's visibility, so in this view they export the chart.
        /// </summary>
        private void 只显示图形ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.bpmXtraPanelContrl1.Visible = true;
            this.userGraphics1.Visible = true;
            this.bpmXtraPivotGridControl1.Visible = false;
            this.splitter1.Visible = false;
        }

        /// <summary>
        /// Hides the chart and docks the grid to Fill. Exports in this view produce the grid.
        /// </summary>
        private void 只显示列表ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.bpmXtraPanelContrl1.Visible = true;
            this.bpmXtraPivotGridControl1.Visible = true;
            this.userGraphics1.Visible = false;
            this.bpmXtraPivotGridControl1.Dock = DockStyle.Fill;
            this.splitter1.Visible = false;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Button2, Cancel, is the default button, so pressing Enter does not start a new
            // analysis.
            DialogResult result = MessageBox.Show("确认要重新分析？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Cancel) return;

            // 搜索页面
            FrmAnalyseCondition analyseConditionFrm = new FrmAnalyseCondition();
            // The condition form receives the same model and group values, opens in Modify mode,
            // and also gets arrSelectRowId and tempEntity when they are set. This form is hidden
            // and closed before the condition form is shown modally.
            analyseConditionFrm._modelEntity = this._modelEntity;
            analyseConditionFrm._grouptype = this._grouptype;
            analyseConditionFrm.groupccode = this._groupccode;
            if (arrSelectRowId.Count > 0)
            {                
                analyseConditionFrm.arrSelectRowId = arrSelectRowId;
            }
            analyseConditionFrm.nType = NavType.Modify;
            if (tempEntity != null)
            {
                analyseConditionFrm.tempEntity = tempEntity;
            }
            this.Hide();
            this.Close();
            analyseConditionFrm.ShowDialog(this);
        }

        private void tbar_rowcolconvert_Click(object sender, EventArgs e)
        {
            RowColConvertMethod();
        }

        private void RowColConvertMethod()
        {
            try
            {
                // Moves every field between the row area and the column area and leaves the data
                // field where it is. isrowcolrepalce records the swap so the summary menu items
                // can target the other axis.
                for (int i = 0; i < this.bpmXtraPivotGridControl1.Fields.Count; i++)
                {
                    if (this.bpmXtraPivotGridControl1.Fields[i].Area == PivotArea.RowArea)
                    {
                        this.bpmXtraPivotGridControl1.Fields[i].Area = PivotArea.ColumnArea;
                    }
                    else if (this.bpmXtraPivotGridControl1.Fields[i].Area == PivotArea.ColumnArea)
                    {
                        this.bpmXtraPivotGridControl1.Fields[i].Area = PivotArea.RowArea;
                    }
                }
                isrowcolrepalce = !isrowcolrepalce;
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_titletext_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the label text is updated here. The chart takes the new chartTitle the next
                // time SetChartControl runs, and the export dialogs use it as the default file
                // name.
                FrmSetTitleText setTextFrm = new FrmSetTitleText();
                setTextFrm.StrTitle = chartTitle;
                if (setTextFrm.ShowDialog() == DialogResult.OK)
                {
                    chartTitle = setTextFrm.StrTitle;
                    lbltitle.Text = "" + chartTitle + "";
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_varedit_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog edits varDT. A ReturnDT with at least one row becomes returnVarDT and
                // triggers a full recalculation, in which SetVarValue substitutes the chosen
                // values into each item's expression.
                FrmVariableSet varsetfrm = new FrmVariableSet();
                varsetfrm.VarDT = varDT;
                varsetfrm.ShowDialog();
                if (varsetfrm.ReturnDT.Rows.Count > 0)
                {
                    returnVarDT = varsetfrm.ReturnDT;
                    AfreshLoadForm();
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void SetVarValue(DataTable returntable, int rowid)
        {
            // Does nothing until returnVarDT holds rows. That only happens after the variable
            // dialog, by which time the first DataBind has filled OldRowDT. Each call starts from
            // the OldRowDT expression at the same index, so rowDT and OldRowDT must keep the same
            // row order.
            if (returntable != null)
            {
                if (returntable.Rows.Count > 0)
                {
                    rowDT.Rows[rowid]["itemexpressions"] = GetExpStr(OldRowDT.Rows[rowid]["itemexpressions"].ToString(), returntable);

                }
            }
        }

        //取出原始表达式字符串中变元的编码，查找对应的值，并替代
        private string GetExpStr(string exp, DataTable dt)
        {
            // Replaces each GetVar("code") call with the varvalue of the dt row whose varcode
            // matches, repeating until no GetVar remains. Each substitution also removes the first
            // matching GetVar parameter row from paraDT.
            do
            {
                if (exp.Contains("GetVar"))
                {
                    //取出exp变元中的值
                    int firstpos = exp.IndexOf("GetVar(\"");
                    int nextpos = exp.IndexOf("\")");
                    int explegth = exp.Length;
                    // If a closing quote-parenthesis from an earlier call comes before GetVar, the
                    // search moves through later occurrences until one lies after it. For
                    // A("x")+GetVar("rate")*2: firstpos is 7, the occurrence at 4 is passed over,
                    // the next one is found at 19, and the code between positions 15 and 19 is
                    // rate.
                    while (nextpos < firstpos)
                    {
                        string newexp = exp.Substring(nextpos + 2, explegth - (nextpos + 2));
                        nextpos = newexp.IndexOf("\")") + nextpos + 2;
                    }

                    // 8 is the length of the text GetVar(" including its quote, so the code starts
                    // immediately after it.
                    string varCode = exp.Substring(firstpos + 8, nextpos - (firstpos + 8));

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (varCode.Trim() == dt.Rows[i]["varcode"].ToString().Trim())
                        {
                            exp = exp.Replace("GetVar(\"" + varCode + "\")", dt.Rows[i]["varvalue"].ToString());

                            //删除参数表里变元设置的信息（在副本上删，保留前面已删的变元）
                            paraDT = (BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable)paraDT.Copy();
                            // The field is pointed at a fresh copy before the removal, so the
                            // DataTable it referred to before keeps its rows. Only the first row
                            // whose paravalue equals the code and whose funcname is GetVar is
                            // removed.
                            for (int j = 0; j < paraDT.Rows.Count; j++)
                            {
                                if (paraDT.Rows[j]["paravalue"].ToString().Trim() == varCode.Trim() && paraDT.Rows[j]["funcname"].ToString().Trim() == "GetVar")
                                {
                                    paraDT.Rows.RemoveAt(j);
                                    paraDT.AcceptChanges();
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Returns as soon as no GetVar is left, so an expression without any GetVar
                    // comes back unchanged.
                    return exp;
                }
            }
            while (exp.Contains("GetVar"));
            return exp;
        }

        //变元设置后重新加载页面
        private void AfreshLoadForm()
        {
            //清除原有数据
            //结果存储表
            listDT.Rows.Clear();
            // Reruns the whole PageInit pipeline with the current modes and variables, using the
            // same attach, run and detach pattern as Load.
            OnExcuteLongWork += new BPM.XtraControl.BPMForm.ExcuteLongWorkHandler(PageInit);
            ExcuteLongWork("正在执行分析，请稍后……");
            OnExcuteLongWork -= new BPM.XtraControl.BPMForm.ExcuteLongWorkHandler(PageInit);
        }

        private void tbar_rownothing_Click(object sender, EventArgs e)
        {
            try
            {
                // When a row summary is active, its column is the last columnDT row and is removed
                // before the mode changes; SetBindList's trimming resets columnDT to the original
                // columns in any case. After a swap, items appear as grid columns, so this row
                // menu item sets colhuimode, which keeps the summary along the rows the user sees.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    colhuimode = 0;
                }
                else
                {
                    huimode = 0;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_rowsum_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as above with mode 1.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    colhuimode = 1;
                }
                else
                {
                    huimode = 1;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_rowmax_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as above with mode 2.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    colhuimode = 2;
                }
                else
                {
                    huimode = 2;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_rowmin_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as above with mode 3.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    colhuimode = 3;
                }
                else
                {
                    huimode = 3;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_rowavg_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as above with mode 4.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);
                }
                if (isrowcolrepalce)
                {
                    colhuimode = 4;
                }
                else
                {
                    huimode = 4;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_colnothing_Click(object sender, EventArgs e)
        {
            try
            {
                // The column menu items mirror the row ones: without a swap they set colhuimode,
                // after a swap huimode. The row-summary column is still removed first whenever
                // huimode is above 0.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    huimode = 0;
                }
                else
                {
                    colhuimode = 0;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_colsum_Click(object sender, EventArgs e)
        {
            try
            {
                // Same mirrored pattern with mode 1.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    huimode = 1;
                }
                else
                {
                    colhuimode = 1;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_colmax_Click(object sender, EventArgs e)
        {
            try
            {
                // Same mirrored pattern with mode 2.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    huimode = 2;
                }
                else
                {
                    colhuimode = 2;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_colmin_Click(object sender, EventArgs e)
        {
            try
            {
                // Same mirrored pattern with mode 3.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);

                }
                if (isrowcolrepalce)
                {
                    huimode = 3;
                }
                else
                {
                    colhuimode = 3;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void tbar_colavg_Click(object sender, EventArgs e)
        {
            try
            {
                // Same mirrored pattern with mode 4.
                if (huimode > 0)
                {
                    columnDT.Rows.RemoveAt(columnDT.Rows.Count - 1);
                }
                if (isrowcolrepalce)
                {
                    huimode = 4;
                }
                else
                {
                    colhuimode = 4;
                }
                //重绘
                AfreshLoadForm();
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void 簇状柱状图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each chart menu item only stores its index and redraws the chart from the current
            // listDT. The grid and the calculated values are not touched.
            chartType = 0;
            SetChartControl();
        }

        private void 堆积柱状图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 1;
            SetChartControl();
        }

        private void 百分比柱状图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 2;
            SetChartControl();
        }

        private void 饼状图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 3;
            SetChartControl();
        }

        private void 折线图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 4;
            SetChartControl();
        }

        private void 梯级折线图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 5;
            SetChartControl();
        }

        private void 面积图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 6;
            SetChartControl();
        }

        private void 堆积面积图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 7;
            SetChartControl();
        }

        private void 百分比面积图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 8;
            SetChartControl();
        }

        private void 立体柱状图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 9;
            SetChartControl();
        }

        private void 立体饼状图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chartType = 10;
            SetChartControl();
        }
        #endregion

        #region "========  导出  =========="
        private void ExportReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the report in three steps. First, Word writes a document holding only the
                // title to the chosen path. Next, the chart and the grid are exported as RTF into
                // a DeleteFile folder under the application's startup directory. Finally,
                // CombineWord passes both files and the chosen path to CopyFile.
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = chartTitle + ".rtf";
                saveFileDialog1.Filter = "Microsoft Rtf|*.rtf";
                saveFileDialog1.Title = "Microsoft Rtf Document";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //创建word
                    CreateWordDocument(saveFileDialog1.FileName, chartTitle);
                    //将图和表另存为一个文件
                    string tempDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DeleteFile");
                    // The folder is created when it does not exist. The file names chart.rtf and
                    // grid.rtf are fixed, so every export reuses the same two paths.
                    if (!Directory.Exists(tempDir))
                    {
                        Directory.CreateDirectory(tempDir);
                    }
                    string chartFilePath = System.IO.Path.Combine(tempDir, "chart.rtf");
                    string gridFilePath = System.IO.Path.Combine(tempDir, "grid.rtf");
                    this.userGraphics1.bpmChartControl1.ExportToRtf(chartFilePath);
                    this.bpmXtraPivotGridControl1.ExportToRtf(gridFilePath);
                    //开始拼接字符串
                    CombineWord(saveFileDialog1.FileName);
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void CreateWordDocument(string filepath, string title)
        {
            //创建Word文件
            Microsoft.Office.Interop.Word.ApplicationClass WordApp = new
            Microsoft.Office.Interop.Word.ApplicationClass();
            // The object Nothing fills every optional COM argument. An existing file at the target
            // path is deleted first, so SaveAs writes a new document.
            Microsoft.Office.Interop.Word.Document WordDoc = null;
            object Nothing = System.Reflection.Missing.Value;
            try
            {
                object filename = filepath;//文件存放路径
                //如果存在该文件就删除
                if (File.Exists((string)filename))
                {
                    File.Delete((string)filename);
                }
                WordDoc = WordApp.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing); //创建新文档
                WordDoc.Paragraphs.Last.Range.Text = title;                                            //在Word文件中填入标题
                WordDoc.SaveAs(ref filename, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                        ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                        ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                        ref Nothing, ref Nothing, ref Nothing);                                        //数据写到指定路径的Word文件
            }
            finally
            {
                // The document is closed if it was created, and Word is always told to quit, so a
                // failure in Add or SaveAs still ends the Word instance.
                if (WordDoc != null)
                {
                    WordDoc.Close(ref Nothing, ref Nothing, ref Nothing);
                }
                WordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
            }
        }

        //合并Word文档
        private void CombineWord(string filepath)
        {
            // Rebuilds the same two temporary paths as ExportReport_Click, so both methods must
            // agree on the folder and file names. The chart file is handed to CopyFile before the
            // grid file.
            string tempDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "DeleteFile");
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            string chartFilePath = System.IO.Path.Combine(tempDir, "chart.rtf");
            string gridFilePath = System.IO.Path.Combine(tempDir, "grid.rtf");

            //将图拷贝到一个Word中去
            CopyFile(chartFilePath, filepath);
            //将表拷贝到Word中去
            CopyFile(gridFilePath, filepath);
        }

        private void ExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = chartTitle + ".xls";
                saveFileDialog1.Filter = "Microsoft Excel|*.xls";
                saveFileDialog1.Title = "Microsoft Excel Document";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Exports the chart only when the grid is hidden, which is the chart-only
                    // view. In the full and list-only views the grid is exported.
                    if (!this.bpmXtraPivotGridControl1.Visible)
                    {
                        this.userGraphics1.bpmChartControl1.ExportToXls(saveFileDialog1.FileName);
                    }
                    else
                    {
                        this.bpmXtraPivotGridControl1.ExportToXls(saveFileDialog1.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void ExportRtf_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = chartTitle + ".rtf";
                saveFileDialog1.Filter = "Microsoft Rtf|*.rtf";
                saveFileDialog1.Title = "Microsoft Rtf Document";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Same visibility rule as ExportExcel_Click, writing RTF.
                    if (!this.bpmXtraPivotGridControl1.Visible)
                    {
                        this.userGraphics1.bpmChartControl1.ExportToRtf(saveFileDialog1.FileName);
                    }
                    else
                    {
                        this.bpmXtraPivotGridControl1.ExportToRtf(saveFileDialog1.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void ExportHtml_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = chartTitle + ".html";
                saveFileDialog1.Filter = "Microsoft Html|*.html";
                saveFileDialog1.Title = "Microsoft Html Document";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Same visibility rule as ExportExcel_Click, writing HTML.
                    if (!this.bpmXtraPivotGridControl1.Visible)
                    {
                        this.userGraphics1.bpmChartControl1.ExportToHtml(saveFileDialog1.FileName);
                    }
                    else
                    {
                        this.bpmXtraPivotGridControl1.ExportToHtml(saveFileDialog1.FileName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        #endregion
    }
}
