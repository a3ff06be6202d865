using System.Data;
using System.Linq;
using System.Windows.Forms;
using BPM.DataEntity.MA;
using BPM.Presentation.MA;
using BPM.UIProcess.MA;
using BPM.XtraControl;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BPM.MA.Tests
{
    public class MyFocusTests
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

        private static string[] Rows(FrmMyFoucsListMA list)
        {
            return ((DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource).Rows.Cast<DataRow>().Select(r => r["datacode"] + " " + r["dataname"] + " " + r["focustypename"]).ToArray();
        }

        /// <summary>新增: the kind, then the model in its picker.</summary>
        private static void Follow(FrmMyFoucsListMA list, int kind)
        {
            Ui.Modal(() => Ui.Tool(list, "tbb_add"), c =>
            {
                Ui.Get<BPMXtraComboBoxEdit>(c, "cmbType").SelectedIndex = kind;
                Ui.Modal(() => Ui.Click(c, "btnOk"), s =>
                {
                    TreeView tree = Ui.Get<TreeView>(s, "tv");
                    tree.SelectedNode = tree.Nodes[0];
                    Ui.Tool(s, "tbb_save");
                });
            });
        }

        [Fact]
        public void FollowsABaseAndAProjectModelAndUnfollows()
        {
            Ui.Run(() =>
            {
                string model = SaveModel();
                new GroupModelUIP().Insert("P01", "01/", model, "销售部收入", "001");
                FrmMyFoucsListMA list = Ui.Open<FrmMyFoucsListMA>("我的分析模型");
                Follow(list, 0);
                Follow(list, 1);
                Assert.Equal(new[] { "M1 收入模型 我的分析模型", "M1 销售部收入 我的分项分析模型" }, Rows(list));

                Ui.Tool(list, "tbb_delete");
                Assert.Equal(new[] { "M1 销售部收入 我的分项分析模型" }, Rows(list));
                Ui.Tool(list, "tbb_exit");
                Assert.False(list.Visible);
            });
        }

        [Fact]
        public void AnalyseRunsTheWizardThenTheSavedAnalysisAndViewShowsTheModel()
        {
            Ui.Run(() =>
            {
                SaveModel();
                FrmMyFoucsListMA list = Ui.Open<FrmMyFoucsListMA>("我的分析模型");
                Follow(list, 0);
                string[] result = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
                {
                    Ui.Click(c, "btn_nextone");
                    Ui.Get<GridView>(c, "gridView2").SelectAll();
                    Ui.Click(c, "btn_nexttwo");
                    Ui.Modal(() => Ui.Click(c, "btn_nextthree"), w => w.Close());
                    c.Close();
                });
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), w =>
                {
                    result = Ui.Get<DataTable>(w, "listDT").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[3]).ToArray();
                    w.Close();
                });
                Assert.Equal(new[] { "(0)收入 121" }, result);

                Ui.Modal(() => Ui.Tool(list, "tbb_view"), w =>
                {
                    Assert.Equal("收入模型", Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text);
                    Assert.False(Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Enabled);
                    Ui.Tool(w, "tbb_exit");
                });
            });
        }
    }
}
