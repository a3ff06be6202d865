/*
 * Drives the analysis item list and its add, edit, copy, view, delete, query and import dialogs,
 * then checks the grid, the group tree and the saved records. The helpers reach controls by name.
 * Fill types a code and name and, when given, picks a group and a formula through their chooser
 * dialogs. OpenWithItems opens the list, selects a group and adds items through the add dialog.
 * Formula parameters are checked in epm_performance_para, where rows with moduletype '30' are
 * keyed by the item's ccode.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BPM.DataEntity.IC;
using BPM.DataEntity.MA;
using BPM.Presentation.MA;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;
using BPM.XtraControl;
using DevExpress.XtraGrid.Views.Grid;
using Hr.UIProcess.Common;
using Xunit;

namespace BPM.MA.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// Reads the list's rows from the DataTable bound to the grid.
        /// </summary>
        private static DataTable Rows(FrmAnalyseItemList list)
        {
            return (DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource;
        }

        private static string[] Codes(FrmAnalyseItemList list)
        {
            return Rows(list).Rows.Cast<DataRow>().Select(r => r["itemcode"].ToString()).ToArray();
        }

        /// <summary>
        /// Finds the first node with the given text anywhere in the tree, in the order All yields
        /// them. First throws when no node matches.
        /// </summary>
        private static TreeNode Node(TreeView tree, string text)
        {
            return All(tree.Nodes).First(n => n.Text == text);
        }

        /// <summary>
        /// Walks depth first, each parent before its children, so the group tree flattens to 全部,
        /// 财务分析, 盈利能力, 经营分析.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes)) yield return child;
            }
        }

        /// <summary>Picks a group in the group chooser that the button opens.</summary>
        private static void ChooseGroup(Form dialog, string button, string group)
        {
            // The chooser is modal, so pressing the button edit blocks until the callback has
            // picked the node and pressed OK.
            Ui.Modal(() => Ui.Press(Ui.Get<BPMXtraButtonEdit>(dialog, button)), g =>
            {
                TreeView tree = Ui.Get<TreeView>(g, "tvGroups");
                tree.SelectedNode = Node(tree, group);
                Ui.Click(g, "btnOk");
            });
        }

        private static void Formula(Form dialog, string button, string formula)
        {
            Ui.Modal(() => Ui.Press(Ui.Get<BPMXtraButtonEdit>(dialog, button)), f =>
            {
                ((BPM.Presentation.Common.ExpressionsDefine)f).Expression = formula;
                Ui.Click(f, "btnOk");
            });
        }

        /// <summary>
        /// A null group or formula leaves that field untouched. An empty formula is still typed in,
        /// which the refusal test needs in order to get its missing-formula message.
        /// </summary>
        private static void Fill(Form dialog, string code, string name, string group, string formula)
        {
            Ui.Get<BPMXtraTextBox>(dialog, "txtitemcode").Text = code;
            Ui.Get<BPMXtraTextBox>(dialog, "txtitemname").Text = name;
            if (group != null) ChooseGroup(dialog, "ebitemtype", group);
            if (formula != null) Formula(dialog, "ebitemexpressions", formula);
        }

        /// <summary>
        /// Selecting the group first makes each new item belong to it. Every item gets the formula
        /// GetVar("V1")*2.
        /// </summary>
        private static FrmAnalyseItemList OpenWithItems(string group, params string[] codes)
        {
            FrmAnalyseItemList list = Ui.Open<FrmAnalyseItemList>("决策项目");
            TreeView tree = Ui.Get<TreeView>(list, "tv");
            tree.SelectedNode = Node(tree, group);
            foreach (string code in codes)
            {
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d => { Fill(d, code, "项目" + code, null, "GetVar(\"V1\")*2"); Ui.Click(d, "btn_ok"); });
            }
            return list;
        }

        [Fact]
        public void TheTreeShowsTheItemGroupsAndAGroupListsItsItems()
        {
            Ui.Run(() =>
            {
                // A1 is added under 盈利能力, which lies below 财务分析 in the flattened tree.
                FrmAnalyseItemList list = OpenWithItems("盈利能力", "A1");
                TreeView tree = Ui.Get<TreeView>(list, "tv");
                Assert.Equal(new[] { "全部", "财务分析", "盈利能力", "经营分析" }, All(tree.Nodes).Select(n => n.Text));
                tree.SelectedNode = Node(tree, "经营分析");
                Assert.Empty(Codes(list));
                // Selecting the parent group still lists A1 with its own group 盈利能力. Skip(1) drops
                // the first column before comparing.
                tree.SelectedNode = Node(tree, "财务分析");
                Assert.Equal(new object[] { "A1", "项目A1", "盈利能力", "启用", "noout" }, Rows(list).Rows[0].ItemArray.Skip(1));
            });
        }

        [Fact]
        public void AddSavesTheItemWithItsGroupAndFormulaParameters()
        {
            Ui.Run(() =>
            {
                FrmAnalyseItemList list = Ui.Open<FrmAnalyseItemList>("决策项目");
                string left = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d =>
                {
                    // With ch1 checked, OK saves and clears the code box, and the dialog stays
                    // open for a second item until Cancel.
                    Ui.Get<BPMXtraCheckEdit>(d, "ch1").Checked = true;
                    Fill(d, "A1", "收入", "经营分析", "GetValue(\"fact_finance\",\"income\",\"year='2024'\")+GetVar(\"V1\")");
                    Ui.Click(d, "btn_ok");
                    left = Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Text;
                    Fill(d, "A2", "常数", null, "1");
                    Ui.Click(d, "btn_ok");
                    Ui.Click(d, "btn_cancel");
                });
                Assert.Equal("", left);
                Assert.Equal(new object[] { "A1", "收入", "经营分析", "启用", "noout" }, Rows(list).Rows[0].ItemArray.Skip(1));

                AnalyseItemEntity saved = new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "A1" });
                // 经营分析 is stored as the full path 02/, while 财务分析 items get 01/.
                Assert.Equal("02/", saved.Fullpath);
                // Parameters are saved as one row per argument in lineid order: GetValue's table,
                // column and filter, then GetVar's variable.
                DataTable paras = DbHelper.Query("SELECT paracode, paravalue FROM epm_performance_para WHERE moduletype='30' AND code=@p0 ORDER BY lineid", saved.Ccode);
                Assert.Equal(new[] { "InfoTable=fact_finance", "ShowCol=income", "FiltrateInfo=year='2024'", "variable=V1" },
                    paras.Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]));
                string second = new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "A2" }).Ccode;
                // A constant formula has no calls, so the second item saves no parameter rows.
                Assert.Equal(0L, DbHelper.Scalar("SELECT COUNT(*) FROM epm_performance_para WHERE moduletype='30' AND code=@p0", second));
            });
        }

        [Fact]
        public void DuplicateCodeAndEmptyFormulaAreRefused()
        {
            Ui.Run(() =>
            {
                FrmAnalyseItemList list = OpenWithItems("财务分析", "A1");
                // Ui.Modal returns the texts of the message boxes it answered, one Ui.Ok each, in
                // the order they appeared.
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_add"), d =>
                {
                    Fill(d, "A1", "重复", null, "1");
                    Ui.Click(d, "btn_ok");
                    Fill(d, "A2", "无公式", null, "");
                    Ui.Click(d, "btn_ok");
                    Ui.Click(d, "btn_cancel");
                }, Ui.Ok, Ui.Ok);
                // A duplicate code is refused first, then an empty formula. Neither attempt adds a
                // row, so only A1 remains.
                Assert.Equal(new[] { "录入的项目代码重复!请重新输入!", "请录入项目公式!" }, said);
                Assert.Equal(new[] { "A1" }, Codes(list));
            });
        }

        [Fact]
        public void EditSavesInPlaceUnderTheLockAndTheItemStaysInItsGroup()
        {
            Ui.Run(() =>
            {
                FrmAnalyseItemList list = OpenWithItems("财务分析", "A1");
                string ccode = Rows(list).Rows[0]["ccode"].ToString();
                bool lockedForOthers = false;
                Ui.Modal(() => Ui.Tool(list, "tbb_edit"), d =>
                {
                    Assert.Equal("决策项目-修改", d.Text);
                    Assert.False(Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Enabled);
                    // While the edit dialog is open the record is checked out, so CheckOut fails
                    // for another login. The login goes back to tester before saving.
                    BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "other";
                    lockedForOthers = !new i6WinformPubUIP().CheckOut("epm_analyseitem", ccode);
                    BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "tester";
                    Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text = "改名";
                    // Replacing the formula with the constant 1 removes the item's earlier
                    // parameter rows, as the count below checks.
                    Formula(d, "ebitemexpressions", "1");
                    Ui.Click(d, "btn_ok");
                }, Ui.Ok);
                Assert.True(lockedForOthers);
                Assert.Equal(0L, DbHelper.Scalar("SELECT COUNT(*) FROM epm_performance_para WHERE moduletype='30' AND code=@p0", ccode));
                Assert.Equal("改名", Rows(list).Rows[0]["itemname"]);
                TreeView tree = Ui.Get<TreeView>(list, "tv");
                // Selecting another node and then the group again reloads the list, showing that
                // the edit left A1 in 财务分析.
                tree.SelectedNode = Node(tree, "全部");
                tree.SelectedNode = Node(tree, "财务分析");
                Assert.Equal(new[] { "A1" }, Codes(list));
                // Once the dialog has closed, another login can check the item out, so saving
                // releases the lock.
                BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "other";
                Assert.True(new i6WinformPubUIP().CheckOut("epm_analyseitem", ccode));
            });
        }

        [Fact]
        public void CopyMakesANewItemAndDoubleClickOpensReadOnly()
        {
            Ui.Run(() =>
            {
                FrmAnalyseItemList list = OpenWithItems("财务分析", "A1");
                Ui.Modal(() => Ui.Tool(list, "tbb_copy"), d =>
                {
                    // Copy opens with an empty code but keeps the formula. The saved copy also
                    // takes the source's group path, 01/.
                    Assert.Equal("", Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Text);
                    Assert.Equal("GetVar(\"V1\")*2", Ui.Get<BPMXtraButtonEdit>(d, "ebitemexpressions").Text);
                    Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Text = "A2";
                    Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text = "副本";
                    Ui.Click(d, "btn_ok");
                });
                Assert.Equal(new[] { "A1", "A2" }, Codes(list));
                AnalyseItemEntity copy = new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "A2" });
                Assert.Equal("GetVar(\"V1\")*2", copy.Itemexpressions);
                Assert.Equal("01/", copy.Fullpath);

                // Focusing row handle 1 picks the copy A2, so the double click opens it read-only
                // with the title 查看.
                Ui.Get<GridView>(list, "gridView1").FocusedRowHandle = 1;
                Ui.Modal(() => Ui.DoubleClick(Ui.Get<BPMGridControl>(list, "bpmGridControl1")), d =>
                {
                    Assert.Equal("决策项目-查看", d.Text);
                    Assert.Equal("副本", Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text);
                    Assert.False(Ui.Get<BPMXtraTextBox>(d, "txtitemname").Enabled);
                    Ui.Click(d, "btn_ok");
                });
            });
        }

        [Fact]
        public void AForecastItemKeepsItsModeAndFunctionsInEditViewAndCopy()
        {
            Ui.Run(() =>
            {
                // The forecast item is inserted directly through AnalyseItemUIP with an empty
                // parameter table, so only the dialogs below are exercised.
                new AnalyseItemUIP().Insert(new AnalyseItemEntity { ItemCode = "F1", ItemName = "预测收入", Itemtype = "G01", Fullpath = "01/", Ocode = "001", Itemmode = AnalyseItemEntity.Eitemmode.Forecast, Forecastmode = AnalyseItemEntity.Eforecastmode.函数预测, Forecastfunction = "GetVar(\"V1\")", Factfunction = "GetVar(\"V2\")" }, new DataTable());
                FrmAnalyseItemList list = OpenWithItems("财务分析");
                string[] shown = new string[3];
                bool viewLocked = false;
                // Edit, view and copy must each show item mode index 1, forecast mode index 1 and
                // both functions. The copy dialog is closed without saving.
                Ui.Modal(() => Ui.Tool(list, "tbb_edit"), d => { shown[0] = Forecast(d); Ui.Click(d, "btn_ok"); }, Ui.Ok);
                Ui.Modal(() => Ui.DoubleClick(Ui.Get<BPMGridControl>(list, "bpmGridControl1")), d =>
                {
                    shown[1] = Forecast(d);
                    viewLocked = !Ui.Get<BPMXtraButtonEdit>(d, "ebforecastfunction").Enabled && !Ui.Get<Control>(d, "cmbforecastmode").Enabled;
                    Ui.Click(d, "btn_ok");
                });
                Ui.Modal(() => Ui.Tool(list, "tbb_copy"), d => { shown[2] = Forecast(d); d.Close(); });
                Assert.All(shown, f => Assert.Equal("1 1 GetVar(\"V1\") GetVar(\"V2\")", f));
                Assert.True(viewLocked);
                // Saving from the edit dialog must keep the forecast mode.
                Assert.Equal(AnalyseItemEntity.Eforecastmode.函数预测, new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "F1" }).Forecastmode);
            });
        }

        /// <summary>Item mode, forecast mode, forecast and fact functions as the item dialog shows them.</summary>
        private static string Forecast(Form d)
        {
            // Joins the two selected indexes and the two function texts with spaces, giving 1 1
            // GetVar("V1") GetVar("V2") for the forecast item.
            return string.Join(" ", Ui.Get<DevExpress.XtraEditors.RadioGroup>(d, "rgmode").SelectedIndex, Ui.Get<ComboBox>(d, "cmbforecastmode").SelectedIndex,
                Ui.Get<BPMXtraButtonEdit>(d, "ebforecastfunction").Text, Ui.Get<BPMXtraButtonEdit>(d, "ebfactfunction").Text);
        }

        [Fact]
        public void DeleteRemovesAnUnusedItemAndRefusesAUsedOne()
        {
            Ui.Run(() =>
            {
                FrmAnalyseItemList list = OpenWithItems("财务分析", "A1", "A2");
                // Delete acts on the focused row, expected here to be A2, after one confirmation
                // answered by Ui.Ok.
                Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok);
                Assert.Equal(new[] { "A1" }, Codes(list));
                // Status 1 marks A1 as used. The next delete shows the refusal as its second
                // message, and the record stays.
                DbHelper.Execute("UPDATE epm_analyseitem SET status=1 WHERE itemcode='A1'");
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok, Ui.Ok);
                Assert.Equal("该项目已被使用,不能删除!", said[1]);
                Assert.NotNull(new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "A1" }));

                Ui.Tool(list, "tbb_refresh");
                // Refresh rebuilds the tree with its four nodes and no duplicates.
                Assert.Equal(4, All(Ui.Get<TreeView>(list, "tv").Nodes).Count());
                Ui.Tool(list, "tbb_exit");
                // Exit may either close or only hide the list, so either state passes.
                Assert.True(list.IsDisposed || !list.Visible);
            });
        }

        [Fact]
        public void QueryFindsItemsByNameAndByTheChosenGroup()
        {
            Ui.Run(() =>
            {
                FrmAnalyseItemList list = OpenWithItems("财务分析", "A1", "B1");
                TreeView tree = Ui.Get<TreeView>(list, "tv");
                tree.SelectedNode = Node(tree, "经营分析");
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d => { Fill(d, "C1", "项目C1", null, "1"); Ui.Click(d, "btn_ok"); });

                Ui.Modal(() => Ui.Tool(list, "tbb_query"), q =>
                {
                    // The name 项目B matches B1 but neither A1 nor C1.
                    Ui.Get<BPMXtraTextBox>(q, "txtitemname").Text = "项目B";
                    Ui.Click(q, "btnok");
                });
                Assert.Equal(new[] { "B1" }, Codes(list));

                Ui.Modal(() => Ui.Tool(list, "tbb_query"), q =>
                {
                    // A group query lists only that group's items, here C1, which was added while
                    // 经营分析 was selected.
                    ChooseGroup(q, "ebitemtype", "经营分析");
                    Ui.Click(q, "btnok");
                });
                Assert.Equal(new[] { "C1" }, Codes(list));
            });
        }

        [Fact]
        public void ImportedIndicatorsFillANewItem()
        {
            Ui.Run(() =>
            {
                FrmAnalyseItemList list = OpenWithItems("财务分析");
                ToolStripDropDownButton import = (ToolStripDropDownButton)Ui.Get<NG.Windows.Forms.NGToolStrip>(list, "ngToolStrip1").Items["epmimport"];
                // Each import runs two modal forms in turn: the selector, then the add dialog it
                // opens, filled from the choice. The second callback still has to pick a group
                // before OK.
                Ui.Modal(() => import.DropDownItems["Indication"].PerformClick(), s =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(s, "gridIndicator");
                    // Choosing the second indicator row fills the code SR and the name 营业收入.
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    Ui.Click(s, "btnOk");
                }, d =>
                {
                    Assert.Equal("SR", Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Text);
                    Assert.Equal("营业收入", Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text);
                    ChooseGroup(d, "ebitemtype", "财务分析");
                    Ui.Click(d, "btn_ok");
                });
                // The performance import keeps the selector's default choice, which fills the name
                // 利润率 and the code LRL.
                Ui.Modal(() => import.DropDownItems["Performance"].PerformClick(), s => Ui.Click(s, "btnOk"), d =>
                {
                    Assert.Equal("利润率", Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text);
                    ChooseGroup(d, "ebitemtype", "财务分析");
                    Ui.Click(d, "btn_ok");
                });
                Assert.Equal(new[] { "LRL", "SR" }, Codes(list).OrderBy(c => c));
                // An imported indicator's formula reads fact data through GetValue.
                Assert.StartsWith("GetValue", new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "SR" }).Itemexpressions);
            });
        }

        [Fact]
        public void TheParameterListHasOneRowForEachArgumentOfEachCall()
        {
            // funcpos counts calls in order and parapos counts arguments within a call. The quoted
            // "A, 1" stays one argument, and Max's arguments get the codes para1 and para2.
            var paras = Expressions.GetExpressionParaList("(GetVar(\"V1\")+GetItem(\"A, 1\"))/GetCurModItem(3)-Max(1,2)");
            Assert.Equal(new[] { "GetVar 1 1 variable V1", "GetItem 2 1 analyseitem A, 1", "GetCurModItem 3 1 itemid 3", "Max 4 1 para1 1", "Max 4 2 para2 2" },
                paras.Rows.Cast<IndicationItemEntity.epm_performance_paraRow>().Select(r => r.funcname + " " + r.funcpos + " " + r.parapos + " " + r.paracode + " " + r.paravalue));
            // Copy keeps the typed parameter table class.
            Assert.IsType<IndicationItemEntity.epm_performance_paraDataTable>(paras.Copy());
            // A formula without calls yields an empty table.
            Assert.Empty(Expressions.GetExpressionParaList("1+2").Rows);
        }
    }
}
