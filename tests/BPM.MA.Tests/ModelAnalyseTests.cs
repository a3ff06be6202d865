using System.Data;
using System.Linq;
using System.Windows.Forms;
using BPM.DataEntity.MA;
using BPM.Presentation.MA;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;
using BPM.XtraControl;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BPM.MA.Tests
{
    /// <summary>
    /// 基础模型分析 and 项目模型分析, on a base model of the group 财务模型 whose one item is the income of the seed data.
    /// </summary>
    public class ModelAnalyseTests
    {
        private static string SaveModel()
        {
            new AnalyseTypeUIP().Insert(new AnalyseTypeEntity { Typecode = "T1", Typename = "盈利", Ocode = "001" });
            new AnalyseItemUIP().Insert(new AnalyseItemEntity { ItemCode = "A1", ItemName = "收入", Itemtype = "G01", Fullpath = "01/", Itemexpressions = "GetValue(\"fact_finance\",\"income\",\"\")", Ocode = "001" }, new DataTable());
            AnalyseModelEntity model = new AnalyseModelEntity { ModelCode = "M1", ModelName = "收入模型", Analysetype = "T1", Modelgroup = "M01", Fullpath = "01/", Ocode = "001", Refreshman = "tester", Analysemethod = "1,1,1,1,1,1" };
            model.AnalyseModelDetail.epm_analysemodel_item.Rows.Add("", 1, "A1", 0, 0);
            model.AnalyseModelDetail.epm_modeldimenselect.Rows.Add("M1", "year", 1, 1, "001");
            return new AnalyseModelUIP().Insert(model, null);
        }

        private static FrmDecisionModelAnalyse OpenBase()
        {
            FrmDecisionModelAnalyse list = Ui.Open<FrmDecisionModelAnalyse>("基础模型分析");
            TreeView tree = Ui.Get<TreeView>(list, "tv");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            return list;
        }

        private static string[] Result(Form window)
        {
            return Ui.Get<DataTable>(window, "listDT").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => decimal.TryParse(v.ToString(), out decimal d) ? d.ToString("0.##") : v.ToString()))).ToArray();
        }

        [Fact]
        public void AnalyseRunsTheConditionWizardOnceThenOpensTheSavedAnalysis()
        {
            Ui.Run(() =>
            {
                string ccode = SaveModel();
                FrmDecisionModelAnalyse list = OpenBase();
                Assert.Equal("收入模型", ((DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource).Rows[0]["modelname"]);
                string[] first = null, again = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
                {
                    Ui.Click(c, "btn_nextone");
                    Ui.Get<GridView>(c, "gridView2").SelectAll();
                    Ui.Click(c, "btn_nexttwo");
                    Ui.Modal(() => Ui.Click(c, "btn_nextthree"), w => { first = Result(w); w.Close(); });
                    c.Close();
                });
                Assert.Equal(new[] { "(0)收入 100 110 121" }, first);
                Assert.Single(new SaveParaUIP().GetInfo(new SaveParaFilter { Modelccode = ccode, Modeltype = 1, Usercode = "tester" }).Rows);

                Ui.Modal(() => Ui.Tool(list, "tbb_create"), w => { again = Result(w); w.Close(); });
                Assert.Equal(first, again);
            });
        }
    }
}
