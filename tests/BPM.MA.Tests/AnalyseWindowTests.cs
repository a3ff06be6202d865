/*
 * Drives the model analysis window through its analysis methods, toolbar commands, chart and
 * export menus, and the formula engine it calls. Window builds the row, parameter, column and
 * weight tables the window reads. Run shows the window modally, passes the open form to a
 * callback, and Result reads its result table back as formatted lines. Each test first inserts the
 * variable K, because item B's formula multiplies by it, so K must exist before any window
 * computes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPM.DataEntity.IC;
using BPM.Presentation.MA;
using Hr.UIProcess.Common;
using Xunit;

namespace BPM.MA.Tests
{
    /// <summary>
    /// The analysis window, opened with the conditions its wizard sets: items A = income (100, 110, 121) and
    /// B = cost (50, 40, 60) of the seed data over the years 2006, 2007 and 2008.
    /// </summary>
    public class AnalyseWindowTests
    {
        /// <summary>
        /// Method picks the analysis to run. Years, when given, replace the default 2006 to 2008
        /// columns. Forecast fields such as methodNum are left for the caller to set before Run.
        /// </summary>
        private static FrmModelAnalyseWindow Window(int method, params string[] years)
        {
            FrmModelAnalyseWindow w = new FrmModelAnalyseWindow();
            w.rowDT = new DataTable();
            foreach (string c in new[] { "itemcode", "itemname", "itemexpressions", "iscol", "isindication", "lineid", "itemccode" }) w.rowDT.Columns.Add(c);
            w.rowDT.Rows.Add("A", "A", "GetValue(\"fact_finance\",\"income\",\"\")", "0", "0", "1", "1");
            w.rowDT.Rows.Add("B", "B", "GetValue(\"fact_finance\",\"cost\",\"\")*GetVar(\"K\")", "0", "0", "2", "2");
            w.paraDT = new IndicationItemEntity.epm_performance_paraDataTable();
            foreach (DataRow item in w.rowDT.Rows)
            {
                // Parses each item's formula into one parameter row per call argument. Each row is
                // stamped with the item's itemccode, so parameters point back to their row.
                // ImportRow is needed because the parsed rows belong to another table.
                foreach (IndicationItemEntity.epm_performance_paraRow para in Expressions.GetExpressionParaList(item["itemexpressions"].ToString()).Rows)
                {
                    para.code = item["itemccode"].ToString();
                    w.paraDT.ImportRow(para);
                }
            }
            w.columnDT = new DataTable();
            foreach (string c in new[] { "values", "valname", "valcode" }) w.columnDT.Columns.Add(c);
            // Each year becomes a column with valcode "year", so Window(1, "2007", "2008") yields
            // two columns.
            foreach (string year in years.Length > 0 ? years : new[] { "2006", "2007", "2008" }) w.columnDT.Rows.Add(year, year, "year");
            w.powervalueDT = new DataTable();
            w.powervalueDT.Columns.Add("valname");
            w.powervalueDT.Columns.Add("powervalue");
            // Gives each column a weight of 0.1. Equal weights make the power average equal the
            // simple average, which is why trend methods 0 and 1 both give 110.33.
            foreach (DataRow column in w.columnDT.Rows) w.powervalueDT.Rows.Add(column["valname"], "0.1");
            w.AnalyseMethod = method;
            w.chartTitle = "利润分析";
            return w;
        }

        /// <summary>The result table, a line a row: label and cells.</summary>
        private static string[] Result(FrmModelAnalyseWindow w)
        {
            // A cell that parses as a decimal shows at most two decimals, so 66.666 becomes 66.67
            // and 100.00 becomes 100. Other cells stay as text, and empty cells leave trailing
            // spaces in the joined line.
            return Ui.Get<DataTable>(w, "listDT").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => decimal.TryParse(v.ToString(), out decimal d) ? d.ToString("0.##") : v.ToString()))).ToArray();
        }

        /// <summary>
        /// Ui.Modal runs the callback against the open form: act first, so its clicks count, then
        /// the result is read. Closing the form lets ShowDialog return. The result stays null if
        /// the callback never runs.
        /// </summary>
        private static string[] Run(FrmModelAnalyseWindow w, Action<FrmModelAnalyseWindow> act = null)
        {
            string[] result = null;
            Ui.Modal(() => w.ShowDialog(), f =>
            {
                if (act != null) act((FrmModelAnalyseWindow)f);
                result = Result((FrmModelAnalyseWindow)f);
                f.Close();
            });
            return result;
        }

        private static void AddVariable()
        {
            new BPM.UIProcess.MA.VariableUIP().Insert(new BPM.DataEntity.MA.VariableEntity { Varcode = "K", Varname = "系数", Varvalue = "1", Ocode = "001" });
        }

        [Fact]
        public void EachMethodComputesItsTable()
        {
            Ui.Run(() =>
            {
                AddVariable();
                Assert.Equal(new[] { "(0)A 100 110 121", "(1)B 50 40 60" }, Run(Window(0)));
                // Method 1 over two years appends the change and the ratio. A gives 121 − 110 = 11
                // and 121 / 110 = 110%; B gives 60 − 40 = 20 and 60 / 40 = 150%.
                Assert.Equal(new[] { "(0)A 110 121 11 110", "(1)B 40 60 20 150" }, Run(Window(1, "2007", "2008")));
                // Method 2 adds a fixed-base row per item, dividing each year by the first: B
                // gives 40 / 50 = 80% and 60 / 50 = 120%.
                Assert.Equal(new[] { "(0)A 100 110 121", "(1)1定基比例(%) 100 110 121", "(2)B 50 40 60", "(3)2定基比例(%) 100 80 120" }, Run(Window(2)));
                // Method 3 adds a chained row, dividing each year by the one before: B gives 80%
                // and 60 / 40 = 150%, with 100 for the first year.
                Assert.Equal(new[] { "(0)A 100 110 121", "(1)1环比比例(%) 100 110 110", "(2)B 50 40 60", "(3)2环比比例(%) 100 80 150" }, Run(Window(3)));
                // Method 4 adds each item's share of the yearly total plus a total row: for 2008,
                // 121 / 181 = 66.85% and 60 / 181 = 33.15%.
                Assert.Equal(new[] { "(0)A 100 110 121", "(1)1相对百分比(%) 66.67 73.33 66.85", "(2)B 50 40 60", "(3)2相对百分比(%) 33.33 26.67 33.15", "(4)合计 150 150 181" }, Run(Window(4)));
                FrmModelAnalyseWindow ratio = Window(1, "2006", "2007");
                // B becomes 100 / (cost − 50), so the 2006 divisor is zero and the cell is
                // expected to show 0. 2007 gives −10, the change is −10, and the ratio over a zero
                // base shows 0.
                ratio.rowDT.Rows[1]["itemexpressions"] = "100/(GetValue(\"fact_finance\",\"cost\",\"\")-50)";
                Assert.Equal("(1)B 0 -10 -10 0", Run(ratio)[1]);
            });
        }

        [Fact]
        public void TheTrendUsesEachForecastMethod()
        {
            Ui.Run(() =>
            {
                AddVariable();
                // Runs the trend method (5) once for each forecast method 0 to 4, with a move step
                // of 2 and a smoothing factor of 0.2. It keeps A's last cell, the forecast value.
                string[] trends = Enumerable.Range(0, 5).Select(m =>
                {
                    FrmModelAnalyseWindow w = Window(5);
                    w.methodNum = m;
                    w.moveNum = 2;
                    w.smoothNum = 0.2;
                    return Run(w)[0].Split(' ').Last();
                }).ToArray();
                // Method 0 averages 100, 110 and 121 to 110.33. Method 1 matches it because every
                // weight is 0.1. Method 2 averages the last two years: (110 + 121) / 2 = 115.5.
                Assert.Equal(new[] { "110.33", "110.33", "115.5" }, trends.Take(3));
                // Method 4 is the linear trend 89.33 + 10.5 t at t = 4.
                Assert.Equal("131.33", trends[4]);

                FrmModelAnalyseWindow ratio = Window(5);
                ratio.methodNum = 0;
                // B's values become 0, −10 and 10, whose single average is 0. The chart table
                // still holds one 趋势值 row for each of the two items.
                ratio.rowDT.Rows[1]["itemexpressions"] = "100/(GetValue(\"fact_finance\",\"cost\",\"\")-50)";
                int trendPoints = 0;
                Assert.Equal("(1)B 0 -10 10 0", Run(ratio, f => trendPoints = Ui.Get<BPM.Presentation.Common.UserGraphics>(f, "userGraphics1").entity.Value.RDTOTable.Select("year='趋势值'").Length)[1]);
                Assert.Equal(2, trendPoints);
            });
        }

        [Fact]
        public void SummariesSwapTitleAndVariablesRecompute()
        {
            Ui.Run(() =>
            {
                AddVariable();
                FrmModelAnalyseWindow w = Window(1, "2007", "2008");
                string[] summed = null, recomputed = null, charted = null;
                string title = null;
                object swapped = null;
                Run(w, f =>
                {
                    ((ToolStripMenuItem)Ui.Get<ToolStripItem>(f, "tbar_rowsum")).PerformClick();
                    summed = Result(f);
                    ((ToolStripMenuItem)Ui.Get<ToolStripItem>(f, "tbar_colsum")).PerformClick();
                    charted = Ui.Get<BPM.Presentation.Common.UserGraphics>(f, "userGraphics1").entity.Value.RDTOTable.Rows.Cast<DataRow>().Select(r => r["item"].ToString()).Distinct().ToArray();
                    Ui.Modal(() => Ui.Get<ToolStripItem>(f, "tbar_titletext").PerformClick(), t =>
                    {
                        ((BPM.Presentation.Common.FrmSetTitleText)t).StrTitle = "新标题";
                        Ui.Click(t, "btnOk");
                    });
                    title = Ui.Get<Control>(f, "lbltitle").Text;
                    // Setting K to 2 and recalculating reruns every formula. B doubles to 80 and
                    // 120, its change to 40 and its sum to 200, while its ratio stays 150. 总和
                    // becomes 190 and 241, with empty change, ratio and sum cells.
                    Ui.Modal(() => Ui.Get<ToolStripItem>(f, "tbar_varedit").PerformClick(), v =>
                    {
                        DataTable vars = (DataTable)Ui.Get<BPM.XtraControl.BPMGridControl>(v, "bpmGridControl1").DataSource;
                        vars.Rows[0]["varvalue"] = "2";
                        Ui.Click(v, "btn_recalculation");
                    });
                    recomputed = Result(f);
                    // Swapping rows and columns moves the pivot grid's first field into the column
                    // area.
                    Ui.Get<ToolStripItem>(f, "tbar_rowcolconvert").PerformClick();
                    swapped = Ui.Get<DevExpress.XtraPivotGrid.PivotGridControl>(f, "bpmXtraPivotGridControl1").Fields[0].Area;
                });
                Assert.Equal(new[] { "(0)A 110 121 11 110 231", "(1)B 40 60 20 150 100" }, summed);
                Assert.Equal(new[] { "(0)A", "(1)B" }, charted);
                Assert.Equal("新标题", title);
                Assert.Equal(new[] { "(0)A 110 121 11 110 231", "(1)B 80 120 40 150 200", "(2)总和 190 241   " }, recomputed);
                Assert.Equal(DevExpress.XtraPivotGrid.PivotArea.ColumnArea, swapped);
            });
        }
    
        [Fact]
        public void ChartKindAndDisplayModeChangeWhatIsShown()
        {
            Ui.Run(() =>
            {
                AddVariable();
                Run(Window(0), f =>
                {
                    BPM.Presentation.Common.UserGraphics chart = Ui.Get<BPM.Presentation.Common.UserGraphics>(f, "userGraphics1");
                    Assert.Equal("(0)A", chart.entity.Value.RDTOTable.Rows[0]["item"]);
                    // Each menu click takes effect at once: 饼状图 sets a pie chart, list-only hides
                    // the chart, chart-only hides the pivot grid, and exit hides the form.
                    Ui.Get<ToolStripItem>(f, "饼状图ToolStripMenuItem1").PerformClick();
                    Assert.Equal(BPM.DataEntity.Common.ChatEntity.Edefaultchart.饼状图, chart.chartType);
                    Ui.Get<ToolStripItem>(f, "只显示列表ToolStripMenuItem1").PerformClick();
                    Assert.False(chart.Visible);
                    Ui.Get<ToolStripItem>(f, "只显示图形ToolStripMenuItem1").PerformClick();
                    Assert.False(Ui.Get<Control>(f, "bpmXtraPivotGridControl1").Visible);
                    Ui.Tool(f, "tbb_exit");
                    Assert.False(f.Visible);
                });
            });
        }

        [Fact]
        public void ExportWritesTheGridTheChartAndTheReport()
        {
            Ui.Run(() =>
            {
                AddVariable();
                // A fresh temp directory keeps the four exported files apart. The finally block
                // removes it even when an assert fails.
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    Run(Window(0), f =>
                    {
                        Ui.Modal(() => Ui.Get<ToolStripItem>(f, "ExportExcel").PerformClick(), Ui.SaveAs(Path.Combine(dir, "grid.xls")));
                        Ui.Modal(() => Ui.Get<ToolStripItem>(f, "ExportHtml").PerformClick(), Ui.SaveAs(Path.Combine(dir, "grid.html")));
                        Ui.Get<ToolStripItem>(f, "只显示图形ToolStripMenuItem1").PerformClick();
                        Ui.Modal(() => Ui.Get<ToolStripItem>(f, "ExportRtf").PerformClick(), Ui.SaveAs(Path.Combine(dir, "chart.rtf")));
                        Ui.Modal(() => Ui.Get<ToolStripItem>(f, "ExportReport").PerformClick(), Ui.SaveAs(Path.Combine(dir, "report.rtf")));
                    });
                    // Grid exports carry values with two decimals, so 121 appears as 121.00.
                    Assert.Contains("121.00", File.ReadAllText(Path.Combine(dir, "grid.xls")));
                    Assert.Contains("<table", File.ReadAllText(Path.Combine(dir, "grid.html")));
                    Assert.Contains(@"\pngblip", File.ReadAllText(Path.Combine(dir, "chart.rtf")));
                    string report = File.ReadAllText(Path.Combine(dir, "report.rtf"));
                    // The report holds both the chart picture and the grid values, in a file that
                    // begins as RTF.
                    Assert.Contains(@"\pngblip", report);
                    Assert.Contains("121.00", report);
                    Assert.StartsWith(@"{\rtf1", report);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            });
        }

        [Fact]
        public void TheFormulaEngineCalculatesItsFunctionsAndAnswersErrors()
        {
            Ui.Run(() =>
            {
                AddVariable();
                int error = 0;
                // Plain arithmetic keeps operator precedence (1 + 2 × 3 = 7) and unary minus: −(10
                // − 5) / 2 = −2.5.
                Assert.Equal(7m, Expressions.Calculate("1+2*3", ref error));
                Assert.Equal(-2.5m, Expressions.Calculate("-(10-5)/2", ref error));
                // GetValue with a year filter reads 121, and GetVar returns K = 1. Error stays 0
                // while calls succeed.
                Assert.Equal(121m, Expressions.Calculate("GetValue(\"fact_finance\",\"income\",\"year='2008'\")*GetVar(\"K\")", ref error));
                Assert.Equal(0, error);
                // A failed calculation returns an empty string and sets error instead of throwing.
                // This holds for division by zero and for an unknown function with a dangling
                // operator.
                Assert.Equal("", Expressions.Calculate("1/0", ref error));
                Assert.NotEqual(0, error);
                Assert.Equal("", Expressions.Calculate("Nothing(1)+", ref error));
                Assert.NotEqual(0, error);

                // Parameter rows follow call order: rows 0 to 2 are GetValue's table, column and
                // filter, and row 3 is GetCurModItem's argument. SetExpressionShow writes edited
                // values back into the formula text.
                var paras = Expressions.GetExpressionParaList("GetValue(\"fact_finance\",\"income\",\"\")+GetCurModItem(2)");
                paras.Rows[2]["paravalue"] = "year='2007'";
                paras.Rows[3]["paravalue"] = "5";
                Assert.Equal("GetValue(\"fact_finance\",\"income\",\"year='2007'\")+GetCurModItem(5)", Expressions.SetExpressionShow("GetValue(\"fact_finance\",\"income\",\"\")+GetCurModItem(2)", paras));
            });
        }
    }
}
