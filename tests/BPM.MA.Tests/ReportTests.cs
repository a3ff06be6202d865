/*
 * Checks the report-analysis window against the seeded reports. Its tree holds one root, with
 * report kinds beneath it and periods under each kind; selecting any node binds the grid to the
 * reports under that node. Reports flattens the grid's bound DataTable by joining seven named
 * columns per row. The second test opens the focused report through the view button and through a
 * grid double-click, then reads the bound table of the modal window's DataGridView.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BPM.Presentation.MA;
using BPM.XtraControl;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BPM.MA.Tests
{
    /// <summary>报表分析 on the reports of the seed data.</summary>
    public class ReportTests
    {
        private static string[] Reports(FrmSynthetizeAnalyse form)
        {
            // The columns are joined in a fixed order, which the expected strings follow.
            return ((DataTable)Ui.Get<BPMGridControl>(form, "bpmGridControl1").DataSource).Rows.Cast<DataRow>()
                .Select(r => string.Join(" ", r["g_code"], r["mon"], r["b_type"], r["b_num"], r["t_code"], r["memo"], r["dep_code"])).ToArray();
        }

        [Fact]
        public void TheTreeListsTheReportsOfEachGroupPeriodAndKind()
        {
            Ui.Run(() =>
            {
                FrmSynthetizeAnalyse form = Ui.Open<FrmSynthetizeAnalyse>("报表分析");
                TreeView tree = Ui.Get<TreeView>(form, "tv");
                TreeNode normal = tree.Nodes[0].Nodes[0];
                // Three kind nodes hang under the single root, and the first kind has one child
                // per period.
                Assert.Equal(new[] { "普通报表", "合并报表", "报表模版" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "1会计期", "2会计期" }, normal.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Counts follow the seed data: the second kind has one report, the first period of
                // the first kind has two, that period's first child holds the same two, and the
                // root has all four.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                Assert.Equal(new[] { "02 1 主表 01 季报 合并利润表 集团" }, Reports(form));
                tree.SelectedNode = normal.Nodes[0];
                Assert.Equal(new[] { "01 1 主表 01 月报 资产负债表 总公司", "01 1 附表 02 月报 利润表 总公司" }, Reports(form));
                tree.SelectedNode = normal.Nodes[0].Nodes[0];
                Assert.Equal(2, Reports(form).Length);
                tree.SelectedNode = tree.Nodes[0];
                Assert.Equal(4, Reports(form).Length);

                // A group inserted straight into the table shows up only after refresh, as a
                // fourth kind node.
                BPM.UIProcess.Common.DbHelper.Execute("INSERT INTO epm_reportgroup (g_code, g_name) VALUES ('04', '分部报表')");
                Ui.Tool(form, "tbb_refresh");
                Assert.Equal("分部报表", tree.Nodes[0].Nodes[3].Text);
            });
        }

        [Fact]
        public void ViewAndDoubleClickOpenTheReportWithItsDataAndExitCloses()
        {
            Ui.Run(() =>
            {
                FrmSynthetizeAnalyse form = Ui.Open<FrmSynthetizeAnalyse>("报表分析");
                TreeView tree = Ui.Get<TreeView>(form, "tv");
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                // Focuses the second of the two reports listed for this node before viewing.
                Ui.Get<GridView>(form, "gridView1").FocusedRowHandle = 1;
                string[] shown = null;
                Ui.Modal(() => Ui.Tool(form, "tbb_view"), r =>
                {
                    DataTable data = (DataTable)Ui.Get<DataGridView>(r, "gridReport").DataSource;
                    // Each item row's values are joined, so each expected string holds a name and
                    // two amounts.
                    shown = data.Rows.Cast<DataRow>().Select(row => string.Join(" ", row.ItemArray)).ToArray();
                    r.Close();
                });
                Assert.Equal(new[] { "营业收入 121 110", "营业成本 60 40" }, shown);

                // The double-click opens the focused row, now the first report; its table's second
                // column is titled 期末数.
                Ui.Get<GridView>(form, "gridView1").FocusedRowHandle = 0;
                Ui.Modal(() => Ui.DoubleClick(Ui.Get<BPMGridControl>(form, "bpmGridControl1")), r =>
                {
                    Assert.Equal("期末数", ((DataTable)Ui.Get<DataGridView>(r, "gridReport").DataSource).Columns[1].ColumnName);
                    r.Close();
                });
                Ui.Tool(form, "tbb_exit");
                Assert.False(form.Visible);
            });
        }
    }
}
