/*
 * Exercises the window listing followed models by driving it like a user. Each test first seeds a
 * saved model and a group-model row through the UIP classes, then opens the list from the main
 * menu and follows models through the add dialog and its picker. The grid's bound DataTable is
 * then read back to check which rows are listed. Follow nests two Modal calls, so the picker that
 * the add dialog's OK button opens is answered while the add dialog is still open.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BPM.DataEntity.MA;
using BPM.Presentation.MA;
using BPM.UIProcess.MA;
using BPM.XtraControl;
using Xunit;

namespace BPM.MA.Tests
{
    public class MyFocusTests
    {
        /// <summary>
        /// Joins the code, name and focus-type columns of each row of the grid's bound DataTable,
        /// in the table's own row order.
        /// </summary>
        private static string[] Rows(FrmMyFoucsListMA list)
        {
            return ((DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource).Rows.Cast<DataRow>().Select(r => r["datacode"] + " " + r["dataname"] + " " + r["focustypename"]).ToArray();
        }

        /// <summary>新增: the kind, then the model in its picker.</summary>
        private static void Follow(FrmMyFoucsListMA list, int kind)
        {
            // The add toolbar button opens a modal dialog, whose kind combo is set by index. In
            // the tests, 0 gives the row typed 我的分析模型 and 1 gives the one typed 我的分项分析模型.
            Ui.Modal(() => Ui.Tool(list, "tbb_add"), c =>
            {
                Ui.Get<BPMXtraComboBoxEdit>(c, "cmbType").SelectedIndex = kind;
                // OK on the kind dialog opens a second modal window, the model picker. The inner
                // Modal answers it, because only the innermost running Modal answers windows.
                Ui.Modal(() => Ui.Click(c, "btnOk"), s =>
                {
                    TreeView tree = Ui.Get<TreeView>(s, "tv");
                    // Always takes the first root node of the picker's tree as the model to
                    // follow.
                    tree.SelectedNode = tree.Nodes[0];
                    // A Modal handler must close its window, so saving here is expected to close
                    // the picker and let the outer click return.
                    Ui.Tool(s, "tbb_save");
                });
            });
        }

        [Fact]
        public void FollowsABaseAndAProjectModelAndUnfollowsAndADeletedModelIsNotListed()
        {
            Ui.Run(() =>
            {
                // Seeds model M1. The group-model row under P01 carries the name that shows in the
                // project-model grid row.
                string model = ModelAnalyseTests.SaveModel();
                new GroupModelUIP().Insert("P01", "01/", model, "销售部收入", "001");
                FrmMyFoucsListMA list = Ui.Open<FrmMyFoucsListMA>("我的分析模型");
                Follow(list, 0);
                Follow(list, 1);
                // Two follows of the same code M1, one of each kind, give two rows in the order
                // they were added.
                Assert.Equal(new[] { "M1 收入模型 我的分析模型", "M1 销售部收入 我的分项分析模型" }, Rows(list));

                // Delete removes the first row, the base-model follow, and leaves the
                // project-model one.
                Ui.Tool(list, "tbb_delete");
                Assert.Equal(new[] { "M1 销售部收入 我的分项分析模型" }, Rows(list));

                // Removes the group model underneath the remaining follow. After a refresh the
                // list no longer shows a follow whose model is gone.
                new GroupModelUIP().Delete("P01", model, "tester");
                Ui.Tool(list, "tbb_refresh");
                Assert.Empty(Rows(list));
                Ui.Tool(list, "tbb_exit");
                Assert.False(list.Visible);
            });
        }

        /// <summary>
        /// Analysis of a followed project model is reached three ways: the wizard, the list's
        /// create button and the project-model analysis window.
        /// </summary>
        [Fact]
        public void AnalyseOfAProjectModelRunsTheWizardThenTheSavedAnalysisAlsoInItsGroupAndViewShowsTheModel()
        {
            Ui.Run(() =>
            {
                string model = ModelAnalyseTests.SaveModel();
                // A group model of the same model is first saved under another login. LoginID is
                // set back to tester before the tester's own row is inserted.
                BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "other";
                new GroupModelUIP().Insert("P01", "01/", model, "他人的收入", "001");
                BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "tester";
                new GroupModelUIP().Insert("P01", "01/", model, "销售部收入", "001");
                FrmMyFoucsListMA list = Ui.Open<FrmMyFoucsListMA>("我的分析模型");
                Follow(list, 1);
                string[] result = null;
                // After the wizard, the main window must be enabled again.
                ModelAnalyseTests.RunWizard(list);
                Assert.True(list.MdiParent.Enabled);
                // Create opens the saved analysis modally. Its listDT field is read by reflection,
                // and columns 0 and 3 of each row are joined.
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), w =>
                {
                    result = Ui.Get<DataTable>(w, "listDT").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[3]).ToArray();
                    w.Close();
                });
                Assert.Equal(new[] { "(0)收入 121" }, result);

                // View shows the model's name in a disabled text box, so it cannot be edited
                // there.
                Ui.Modal(() => Ui.Tool(list, "tbb_view"), w =>
                {
                    Assert.Equal("收入模型", Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text);
                    Assert.False(Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Enabled);
                    Ui.Tool(w, "tbb_exit");
                });

                FrmDecisionModelAnalyse projects = Ui.Open<FrmDecisionModelAnalyse>("项目模型分析");
                // The first child of the first root is the followed model's group, and the same
                // saved analysis row is found from there.
                Ui.Get<TreeView>(projects, "tv").SelectedNode = Ui.Get<TreeView>(projects, "tv").Nodes[0].Nodes[0];
                Ui.Modal(() => Ui.Tool(projects, "tbb_create"), w =>
                {
                    result = Ui.Get<DataTable>(w, "listDT").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[3]).ToArray();
                    w.Close();
                });
                Assert.Equal(new[] { "(0)收入 121" }, result);
            });
        }
    }
}
