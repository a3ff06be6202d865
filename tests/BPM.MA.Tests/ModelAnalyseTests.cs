/*
 * Drives the 基础模型分析 and 项目模型分析 windows through their toolbar buttons, the condition wizard and the
 * result window, on one base model M1 that SaveModel writes straight through the UIP classes. Each
 * test runs inside Ui.Run and saves the model first. It then opens the list and selects the first
 * child of the first tree node, so the grid and toolbar act on M1's group. Nested dialogs are
 * driven by Ui.Modal, whose handlers answer each window in the order it opens, and its returned
 * texts are compared with the expected messages. Result reads the result window's listDT so rows
 * can be compared as plain strings.
 */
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
        /// <summary>Saves the type T1 and the base model M1 of 财务模型 whose one item A1 is the income (then A2, the cost), by year.</summary>
        internal static string SaveModel(bool withCost = false)
        {
            // The type and the item must exist before the model refers to them by code. A1 reads
            // income from fact_finance, so the seed data's yearly income is what every analysis
            // row later shows.
            new AnalyseTypeUIP().Insert(new AnalyseTypeEntity { Typecode = "T1", Typename = "盈利", Ocode = "001" });
            new AnalyseItemUIP().Insert(new AnalyseItemEntity { ItemCode = "A1", ItemName = "收入", Itemtype = "G01", Fullpath = "01/", Itemexpressions = "GetValue(\"fact_finance\",\"income\",\"\")", Ocode = "001" }, new DataTable());
            // Analysemethod is kept as the comma list the wizard reads.
            // TheWizardPreselectsTheDefaultMethodAmongTheModelsMethods overwrites it in the
            // database to change which methods are offered.
            AnalyseModelEntity model = new AnalyseModelEntity { ModelCode = "M1", ModelName = "收入模型", Analysetype = "T1", Modelgroup = "M01", Fullpath = "01/", Ocode = "001", Refreshman = "tester", Analysemethod = "1,1,1,1,1,1" };
            // Adds A1 to the model's item table. A2, when added, follows it, matching the 收入 then
            // 成本 order that the trend test expects.
            model.AnalyseModelDetail.epm_analysemodel_item.Rows.Add("", 1, "A1", 0, 0);
            if (withCost)
            {
                new AnalyseItemUIP().Insert(new AnalyseItemEntity { ItemCode = "A2", ItemName = "成本", Itemtype = "G01", Fullpath = "01/", Itemexpressions = "GetValue(\"fact_finance\",\"cost\",\"\")", Ocode = "001" }, new DataTable());
                model.AnalyseModelDetail.epm_analysemodel_item.Rows.Add("", 2, "A2", 0, 0);
            }
            // M1's one selected dimension is year. RunWizard's SelectAll on gridView2 then takes
            // every year the wizard offers.
            model.AnalyseModelDetail.epm_modeldimenselect.Rows.Add("M1", "year", 1, 1, "001");
            // Insert returns the model's ccode, which the tests use to look up saved conditions,
            // published state and deletion checks.
            return new AnalyseModelUIP().Insert(model, null);
        }

        private static FrmDecisionModelAnalyse OpenBase()
        {
            // Opens the list under the 基础模型分析 title and selects the first group's first child, so
            // the grid and toolbar refer to M1.
            FrmDecisionModelAnalyse list = Ui.Open<FrmDecisionModelAnalyse>("基础模型分析");
            TreeView tree = Ui.Get<TreeView>(list, "tv");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            return list;
        }

        private static string[] Result(Form window)
        {
            // Each row becomes its values joined by spaces, with numbers formatted as 0.## so
            // stored decimals compare as short text. For example, 100.00 becomes 100 and 115.50
            // becomes 115.5, while the label column passes through unchanged.
            return Ui.Get<DataTable>(window, "listDT").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => decimal.TryParse(v.ToString(), out decimal d) ? d.ToString("0.##") : v.ToString()))).ToArray();
        }

        /// <summary>分析 with all items and all years, as the condition wizard offers them.</summary>
        internal static void RunWizard(Form list)
        {
            // tbb_create opens the condition form. 下一步 passes the items page, all rows of
            // gridView2 are selected, 下一步 reaches the method page, and 完成 opens the result window,
            // which its exit button closes. Completing the wizard is what leaves the saved
            // condition row that later steps depend on.
            Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
            {
                Ui.Click(c, "btn_nextone");
                Ui.Get<GridView>(c, "gridView2").SelectAll();
                Ui.Click(c, "btn_nexttwo");
                Ui.Modal(() => Ui.Click(c, "btn_nextthree"), w => Ui.Tool(w, "tbb_exit"));
            });
        }

        [Fact]
        public void AnalyseRunsTheConditionWizardOnceThenOpensTheSavedAnalysis()
        {
            Ui.Run(() =>
            {
                string ccode = SaveModel();
                FrmDecisionModelAnalyse list = OpenBase();
                // The grid lists M1 by name, which shows that the tree selection reached the
                // model's group.
                Assert.Equal("收入模型", ((DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource).Rows[0]["modelname"]);
                string[] first = null, again = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
                {
                    Ui.Click(c, "btn_nextone");
                    Ui.Get<GridView>(c, "gridView2").SelectAll();
                    Ui.Click(c, "btn_nexttwo");
                    Ui.Modal(() => Ui.Click(c, "btn_nextthree"), w => { first = Result(w); Ui.Tool(w, "tbb_exit"); });
                });
                // The three yearly incomes as Result formats them. A change to the seed data or to
                // Result's number format changes this expectation.
                Assert.Equal(new[] { "(0)收入 100 110 121" }, first);
                // Closing the nested modal windows must leave the MDI parent enabled again.
                Assert.True(list.MdiParent.Enabled);
                // Exactly one saved condition row must exist for this ccode, Modeltype 1 and user
                // tester after one run of the wizard.
                Assert.Single(new SaveParaUIP().GetInfo(new SaveParaFilter { Modelccode = ccode, Modeltype = 1, Usercode = "tester" }).Rows);

                // With conditions saved, tbb_create opens the result window directly instead of
                // the wizard. The only handler therefore reads the result and closes it, and its
                // rows must equal the first run's.
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), w => { again = Result(w); w.Close(); });
                Assert.Equal(first, again);
            });
        }
    
        [Fact]
        public void ReanalyseReturnsToTheWizardAndSavesTheNewChoice()
        {
            Ui.Run(() =>
            {
                SaveModel();
                FrmDecisionModelAnalyse list = OpenBase();
                string[] changed = null, saved = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
                {
                    Ui.Click(c, "btn_nextone");
                    Ui.Get<GridView>(c, "gridView2").SelectAll();
                    Ui.Click(c, "btn_nexttwo");
                    // From the result window, toolStripButton2 first shows a message answered by
                    // Ui.Ok and then opens the condition form again. That second form gets no
                    // SelectAll yet still yields the 收入 row.
                    Ui.Modal(() => Ui.Click(c, "btn_nextthree"), w => Ui.Modal(() => Ui.Get<ToolStripItem>(w, "toolStripButton2").PerformClick(), Ui.Ok, again =>
                    {
                        Ui.Click(again, "btn_nextone");
                        Ui.Click(again, "btn_nexttwo");
                        // Method index 2 adds the 定基比例 row: each year divided by the first year,
                        // times 100. So 100, 110 and 121 give 100/100×100 = 100, 110 and 121.
                        Ui.Get<BPMXtraComboBoxEdit>(again, "cmbanalysemethod").SelectedIndex = 2;
                        Ui.Modal(() => Ui.Click(again, "btn_nextthree"), w2 => { changed = Result(w2); Ui.Tool(w2, "tbb_exit"); });
                    }));
                });
                // After 重新分析 the MDI parent must be enabled again and no condition form may be
                // left open.
                Assert.True(list.MdiParent.Enabled);
                Assert.Empty(Application.OpenForms.OfType<FrmAnalyseCondition>());
                // Reopening goes straight to the result window and must show the newly saved
                // choice with both rows.
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), w => { saved = Result(w); w.Close(); });
                Assert.Equal(new[] { "(0)收入 100 110 121", "(1)1定基比例(%) 100 110 121" }, changed);
                Assert.Equal(changed, saved);
            });
        }

        [Fact]
        public void TheWizardNeedsAnItemAndOffersEachTrendMethod()
        {
            Ui.Run(() =>
            {
                // withCost adds A2, so the item grid has two rows for the Ctrl-clicks.
                SaveModel(true);
                FrmDecisionModelAnalyse list = OpenBase();
                string[] trend = null;
                int shown = 0;
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
                {
                    BPMGridControl items = Ui.Get<BPMGridControl>(c, "bpmGridControl1");
                    // The expected messages hold just one 请选择分析项目!, so only one of the two 下一步
                    // clicks is refused. The Ctrl-clicks on rows 1 and 0 are repeated, and the
                    // second 下一步 then goes on with both items in the result.
                    Ui.CtrlClick(items, 1);
                    Ui.CtrlClick(items, 0);
                    Ui.Click(c, "btn_nextone");
                    Ui.CtrlClick(items, 1);
                    Ui.CtrlClick(items, 0);
                    Ui.Click(c, "btn_nextone");
                    Ui.Get<GridView>(c, "gridView2").SelectAll();
                    Ui.Click(c, "btn_nexttwo");
                    BPMXtraComboBoxEdit method = Ui.Get<BPMXtraComboBoxEdit>(c, "cmbanalysemethod");
                    // The method is picked by its text rather than a fixed index, so a change in
                    // the combo's item order does not shift the choice.
                    method.SelectedIndex = method.Properties.Items.IndexOf("趋势分析");
                    Control trends = Ui.Get<Control>(c, "rgAnalyseMethod");
                    // Counts the option controls whose bounds lie wholly inside the group's client
                    // area, so options cut off by the layout are not counted; five must be
                    // visible.
                    shown = trends.Controls.Cast<Control>().Count(b => trends.ClientRectangle.Contains(b.Bounds));
                    trends.Controls.OfType<RadioButton>().Single(b => b.Text == "移动平均法").PerformClick();
                    // A moving average over two periods adds one column: (110+121)/2 = 115.5 for
                    // 收入 and (40+60)/2 = 50 for 成本, matching the expected rows.
                    Ui.Get<DevExpress.XtraEditors.SpinEdit>(c, "semove").Value = 2;
                    Ui.Modal(() => Ui.Click(c, "btn_nextthree"), w => { trend = Result(w); Ui.Tool(w, "tbb_exit"); });
                }, Ui.Ok);
                Assert.Equal(new[] { "请选择分析项目!" }, said);
                Assert.Equal(5, shown);
                Assert.Equal(new[] { "(0)收入 100 110 121 115.5", "(1)成本 50 40 60 50" }, trend);
            });
        }

        [Fact]
        public void TheWizardPreselectsTheDefaultMethodAmongTheModelsMethods()
        {
            Ui.Run(() =>
            {
                SaveModel();
                // Turns off the first method flag and sets defaultmethod to 5 on every model row.
                // The method page is then expected to preselect 趋势分析.
                DbHelper.Execute("UPDATE epm_analysemodel SET analysemethod='0,1,1,1,1,1', defaultmethod=5");
                FrmDecisionModelAnalyse list = OpenBase();
                string method = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
                {
                    Ui.Click(c, "btn_nextone");
                    Ui.Get<GridView>(c, "gridView2").SelectAll();
                    Ui.Click(c, "btn_nexttwo");
                    method = Ui.Get<BPMXtraComboBoxEdit>(c, "cmbanalysemethod").Text;
                    c.Close();
                });
                Assert.Equal("趋势分析", method);
            });
        }

        [Fact]
        public void AParameterValueIsChosenAmongItsDimensionMembersAndComparisonNeedsTwo()
        {
            Ui.Run(() =>
            {
                SaveModel();
                FrmDecisionModelAnalyse list = OpenBase();
                object chosen = null;
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_create"), c =>
                {
                    Ui.Click(c, "btn_nextone");
                    // A dept parameter row is added by hand and focused, since the picker handler
                    // fills the focused row of gridView3, as the read-back of dept shows.
                    DataTable paras = (DataTable)Ui.Get<BPMGridControl>(c, "bpmGridControl3").DataSource;
                    DataRow dept = paras.NewRow();
                    dept["paracode"] = "dept";
                    dept["code"] = "1";
                    paras.Rows.Add(dept);
                    Ui.Get<GridView>(c, "gridView3").FocusedRowHandle = paras.Rows.Count - 1;
                    // paraEdit_ButtonClick is private, so it is invoked by reflection with a null
                    // sender and null arguments. The dialog it opens is the member picker handled
                    // below.
                    Ui.Modal(() => c.GetType().GetMethod("paraedit_ButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { null, null }), h =>
                    {
                        DataGridView members = Ui.Get<DataGridView>(h, "gridMember");
                        // Choosing the second member row writes its code into the dept row's
                        // paravalue, which is read back as 02.
                        members.CurrentCell = members.Rows[1].Cells[1];
                        Ui.Click(h, "btnOk");
                    });
                    chosen = dept["paravalue"];
                    // The dept row is removed again before moving on to the analysis pages.
                    Ui.Get<GridView>(c, "gridView3").DeleteRow(paras.Rows.Count - 1);
                    Ui.Get<GridView>(c, "gridView2").SelectAll();
                    Ui.Click(c, "btn_nexttwo");
                    // Index 1 is the comparison method. Its check on 完成 demands exactly two
                    // dimension parameter values, as the expected message says, so the form is
                    // then closed by hand.
                    Ui.Get<BPMXtraComboBoxEdit>(c, "cmbanalysemethod").SelectedIndex = 1;
                    Ui.Click(c, "btn_nextthree");
                    c.Close();
                }, Ui.Ok);
                Assert.Equal("02", chosen);
                Assert.Equal(new[] { "采用对比分析方法分析时,选择的维度参数值只能为两个!" }, said);
            });
        }

        [Fact]
        public void PublishNeedsSavedConditionsThenTheModelCannotBeDeleted()
        {
            Ui.Run(() =>
            {
                string ccode = SaveModel();
                FrmDecisionModelAnalyse list = OpenBase();
                // Publishing before any analysis conditions exist is refused with one message.
                Assert.Equal(new[] { "该模型还未设置分析条件,请先设置分析条件再发布!" }, Ui.Modal(() => Ui.Tool(list, "tbb_assign"), Ui.Ok));
                RunWizard(list);
                // Once RunWizard has saved conditions, tbb_assign opens the publish dialog, and
                // its OK publishes M1.
                Ui.Modal(() => Ui.Tool(list, "tbb_assign"), p => Ui.Click(p, "btnOk"));
                // CheckDelete is expected to return true for the published model, the state the
                // test name calls not deletable.
                Assert.True(new AnalyseModelUIP().CheckDelete(ccode, 0, 1));
            });
        }

        [Fact]
        public void ModelPublishFromTheMainWindowPublishesTheChosenModel()
        {
            Ui.Run(() =>
            {
                string ccode = SaveModel();
                Presentation.MA.FrmMain main = new Presentation.MA.FrmMain();
                main.Show();
                ToolStripMenuItem menu = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                // 模型发布 opens two dialogs in turn: the model selector, confirmed with btn_ok, then
                // the publish dialog, confirmed with btnOk.
                Ui.Modal(() => menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "模型发布").PerformClick(),
                    s => Ui.Click(s, "btn_ok"), p => Ui.Click(p, "btnOk"));
                Assert.True(new AnalyseModelUIP().CheckDelete(ccode, 0, 1));
            });
        }

        /// <summary>The project model dialog: the first base model, that name, 确定; the dialog is closed if it stays.</summary>
        private static System.Action<Form> AddProjectModel(string name)
        {
            return d =>
            {
                // Pressing the ebmodel button opens the base model picker; its first tree node is
                // chosen and saved.
                Ui.Modal(() => Ui.Press(Ui.Get<BPMXtraButtonEdit>(d, "ebmodel")), s =>
                {
                    TreeView models = Ui.Get<TreeView>(s, "tv");
                    models.SelectedNode = models.Nodes[0];
                    Ui.Tool(s, "tbb_save");
                });
                Ui.Get<BPMXtraTextBox>(d, "txtitemmodelname").Text = name;
                Ui.Click(d, "btnOk");
                // When 确定 is refused, as for a second project model of the same base model, the
                // dialog stays open. Close ends it so that Ui.Modal can return.
                d.Close();
            };
        }

        [Fact]
        public void ProjectModelsAreAddedSharedAndDeletedInTheirGroup()
        {
            Ui.Run(() =>
            {
                string model = SaveModel();
                FrmDecisionModelAnalyse list = Ui.Open<FrmDecisionModelAnalyse>("项目模型分析");
                TreeView tree = Ui.Get<TreeView>(list, "tv");
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), AddProjectModel("销售部收入"));
                // A second project model of M1 in the same group is refused, and the refusal's
                // message is answered by Ui.Ok.
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_add"), AddProjectModel("又一个"), Ui.Ok);
                Assert.Equal(new[] { "该项目组下已有以此基础模型建立的项目模型!" }, said);
                AnalyseModelEntity other = new AnalyseModelEntity { ModelCode = "M2", ModelName = "成本模型", Analysetype = "T1", Modelgroup = "M01", Fullpath = "01/", Ocode = "001", Refreshman = "tester" };
                // A project model of base model M2 is written straight into group P01, so the
                // query and the delete that follow have another row to leave alone.
                new GroupModelUIP().Insert("P01", "01/", new AnalyseModelUIP().Insert(other, null), "成本", "001");
                // Querying by model code M1 must leave just the 销售部收入 row.
                Ui.Modal(() => Ui.Tool(list, "tbb_query"), q =>
                {
                    Ui.Get<BPMXtraTextBox>(q, "txtmodelcode").Text = "M1";
                    Ui.Click(q, "btn_ok");
                });
                DataTable rows = (DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource;
                Assert.Equal("销售部收入", rows.Rows.Cast<DataRow>().Single()["modelname"]);
                string project = rows.Rows[0]["itemmodelccode"].ToString();
                Assert.Equal(model, project);
                // A publish row for M1's ccode is written straight to epm_publish before the
                // project model is shared and deleted.
                DbHelper.Execute("INSERT INTO epm_publish (relationccode, relationtype) VALUES (@p0, 0)", model);

                Ui.Click(Ui.Get<BPMGridControl>(list, "bpmGridControl1"));
                Ui.Modal(() => Ui.Tool(list, "tbb_setup"), s =>
                {
                    CheckedListBox users = Ui.Get<CheckedListBox>(s, "lstUser");
                    users.SetItemChecked(0, true);
                    Ui.Click(s, "btnOk");
                });
                Assert.Equal(2, new ModelShareUIP().GetModelShareCount(new ModelShareFilter { Relactioncode = project, Source = 21 }));

                // Deleting the project model answers two messages in turn. Afterwards only the 成本
                // project model remains, and base model M1 still exists.
                Assert.Equal(2, Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok, Ui.Ok).Count);
                Assert.Equal("成本", new GroupModelUIP().GetListByShare(new GroupModelFilter { Ocode = "001" }).Rows.Cast<DataRow>().Single()["itemmodelname"]);
                Assert.NotNull(new AnalyseModelUIP().GetInfo(new AnalyseModelFilter { Ccode = model }));
            });
        }

        [Fact]
        public void QueryAndTheCockpitCallFindTheModel()
        {
            Ui.Run(() =>
            {
                string ccode = SaveModel();
                FrmDecisionModelAnalyse list = OpenBase();
                // Querying by the partial name 收入 must list exactly one model.
                Ui.Modal(() => Ui.Tool(list, "tbb_query"), q =>
                {
                    Ui.Get<BPMXtraTextBox>(q, "txtmodelname").Text = "收入";
                    Ui.Click(q, "btn_ok");
                });
                Assert.Single(((DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource).Rows);

                RunWizard(list);
                string[] opened = null;
                // MCOpenAnalyseWindow opens the saved analysis for a ccode directly, without the
                // toolbar. The rows must match what the wizard produced.
                Ui.Modal(() => list.MCOpenAnalyseWindow(ccode, 0), w => { opened = Result(w); w.Close(); });
                Assert.Equal(new[] { "(0)收入 100 110 121" }, opened);
            });
        }
    }
}
