/*
 * Drives the 决策模型 list and its six-page model wizard, then checks what was saved through
 * AnalyseModelUIP, AnalyseItemUIP, ModelShareUIP and i6WinformPubUIP. OpenWithModels inserts type
 * T1, opens the list, selects the first group's first child and runs Wizard once per code. Every
 * such model therefore lands in that group with one imported indicator and the first dimension
 * ticked. Some tests switch the static BPMAppInfoEntity.LoginID to act as another user, which
 * changes who holds the edit lock and which models and buttons are visible. Rows and Codes read
 * the list grid's bound table, so they reflect the list's last refresh.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.Presentation.MA;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;
using BPM.XtraControl;
using Xunit;

namespace BPM.MA.Tests
{
    public class ModelTests
    {
        private static DataTable Rows(FrmAnalyseModelList list)
        {
            return (DataTable)Ui.Get<BPMGridControl>(list, "bpmGridControl1").DataSource;
        }

        private static string[] Codes(FrmAnalyseModelList list)
        {
            return Rows(list).Rows.Cast<DataRow>().Select(r => r["modelcode"].ToString()).ToArray();
        }

        /// <summary>Runs the wizard from its first page to 完成 with one imported basic indicator.</summary>
        private static void Wizard(Form w, string code, string name)
        {
            // Page one needs a code and a name. A code that already exists makes 下一步 refuse, as
            // the first test shows.
            Ui.Get<BPMXtraTextBox>(w, "txtmodelcode").Text = code;
            Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text = name;
            Ui.Click(w, "btnOneNext");
            // btn_itemimport opens the import dialog, whose OK adds the basic indicator. It is
            // later found saved as itemcode CB with isindication 1.
            Ui.Modal(() => Ui.Click(w, "btn_itemimport"), s => Ui.Click(s, "btnOk"));
            // Pages three and four are passed with their defaults.
            Ui.Click(w, "btnThreeNext");
            Ui.Click(w, "btnFourNext");
            DataTable dims = (DataTable)Ui.Get<BPMGridControl>(w, "bpmGridControl2").DataSource;
            // The first dimension is ticked and made the default by writing to the grid's bound
            // table rather than through its editors.
            dims.Rows[0]["checkbox"] = true;
            dims.Rows[0]["defaultdim"] = true;
            Ui.Click(w, "btnFiveNext");
            // Index 2 of cmbdefaultanalyse shows in the list as 定基分析.
            Ui.Get<BPMXtraComboBoxEdit>(w, "cmbdefaultanalyse").SelectedIndex = 2;
            // btnSixOK saves the model and shows one message, answered by Ui.Ok.
            Ui.Modal(() => Ui.Click(w, "btnSixOK"), Ui.Ok);
        }

        private static FrmAnalyseModelList OpenWithModels(params string[] codes)
        {
            // The type must exist before any model refers to it; it shows as 盈利 in the list's type
            // column.
            new BPM.UIProcess.MA.AnalyseTypeUIP().Insert(new AnalyseTypeEntity { Typecode = "T1", Typename = "盈利", Ocode = "001" });
            FrmAnalyseModelList list = Ui.Open<FrmAnalyseModelList>("决策模型");
            TreeView tree = Ui.Get<TreeView>(list, "tv");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            foreach (string code in codes)
            {
                // Each code is saved with the name 模型 plus the code. The query test relies on this
                // when it searches for 模型B.
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), w => Wizard(w, code, "模型" + code));
            }
            return list;
        }

        [Fact]
        public void TheWizardSavesAModelThatListsWithItsDetailAndRefusesAUsedCode()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels("M1");
                // Skip(1) drops the first column. The remaining values are code, name, type name,
                // default method, chart text and a trailing 1.
                Assert.Equal(new object[] { "M1", "模型M1", "盈利", "定基分析", "簇状柱状图", "1" }, Rows(list).Rows[0].ItemArray.Skip(1));
                AnalyseModelEntity saved = new AnalyseModelUIP().GetInfo(new AnalyseModelFilter { Ccode = Rows(list).Rows[0]["ccode"].ToString() });
                Assert.Equal("CB", saved.AnalyseModelDetail.epm_analysemodel_item.Rows[0]["itemcode"]);
                Assert.Equal(1, saved.AnalyseModelDetail.epm_analysemodel_item.Rows[0]["isindication"]);

                // A second model with code M1 is refused on leaving page one. The wizard is then
                // left by its exit button, and the list still holds only M1.
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_add"), w =>
                {
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelcode").Text = "M1";
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text = "重复";
                    Ui.Click(w, "btnOneNext");
                    Ui.Tool(w, "tbb_exit");
                }, Ui.Ok);
                Assert.Equal(new[] { "录入的模型代码重复!请重新输入!" }, said);
                Assert.Equal(new[] { "M1" }, Codes(list));
            });
        }

        [Fact]
        public void TheItemsPageTakesLibraryAndPrivateItemsAndMovesThem()
        {
            Ui.Run(() =>
            {
                // A library item A1 in group 01/ gives the item picker's first group something to
                // select.
                new AnalyseItemUIP().Insert(new AnalyseItemEntity { ItemCode = "A1", ItemName = "收入项", Itemtype = "G01", Fullpath = "01/", Itemexpressions = "GetValue(\"fact_finance\",\"income\",\"\")", Ocode = "001" }, new DataTable());
                FrmAnalyseModelList list = OpenWithModels();
                string[] shown = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), w =>
                {
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelcode").Text = "M1";
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text = "组合";
                    Ui.Click(w, "btnOneNext");
                    // btn_itemSelect opens the library picker. Saving with the first group's first
                    // child chosen adds A1 to the model.
                    Ui.Modal(() => Ui.Click(w, "btn_itemSelect"), s =>
                    {
                        TreeView tree = Ui.Get<TreeView>(s, "tv");
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        Ui.Tool(s, "tbb_save");
                    });
                    // A private item S1, whose formula doubles A1, is created inside the wizard
                    // itself.
                    Ui.Modal(() => Ui.Click(w, "btn_itemadd"), d =>
                    {
                        Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Text = "S1";
                        Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text = "私有项";
                        Ui.Get<BPMXtraButtonEdit>(d, "ebitemexpressions").Text = "GetItem(\"A1\")*2";
                        Ui.Click(d, "btn_ok");
                    });
                    // With row 0 focused, btn_nextmove moves that row. The grid order read into
                    // shown and the saved lineid order are both checked below.
                    Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(w, "gridView4").FocusedRowHandle = 0;
                    Ui.Click(w, "btn_nextmove");
                    // btn_itemEdit edits the focused item; renaming it shows one message answered
                    // by Ui.Ok.
                    Ui.Modal(() => Ui.Click(w, "btn_itemEdit"), d =>
                    {
                        Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text = "私有项改";
                        Ui.Click(d, "btn_ok");
                    }, Ui.Ok);
                    shown = ((DataTable)Ui.Get<BPMGridControl>(w, "bpmGridControl4").DataSource).Rows.Cast<DataRow>().Select(r => r["itemname"] + " " + r["itemgenus"] + " " + r["isindication"]).ToArray();
                    Ui.Click(w, "btnThreeNext");
                    Ui.Click(w, "btnFourNext");
                    DataTable dims = (DataTable)Ui.Get<BPMGridControl>(w, "bpmGridControl2").DataSource;
                    dims.Rows[0]["checkbox"] = true;
                    dims.Rows[0]["defaultdim"] = true;
                    Ui.Click(w, "btnFiveNext");
                    Ui.Modal(() => Ui.Click(w, "btnSixOK"), Ui.Ok);
                });
                AnalyseModelEntity saved = new AnalyseModelUIP().GetInfo(new AnalyseModelFilter { Ccode = Rows(list).Rows[0]["ccode"].ToString() });
                // Saved lines carry a lineid counted from 1 in model order.
                Assert.Equal(new[] { "1 A1", "2 S1" }, saved.AnalyseModelDetail.epm_analysemodel_item.Rows.Cast<DataRow>().Select(r => r["lineid"] + " " + r["itemcode"]));
                // The grid shows each item's name, genus text and indicator text; the private item
                // is marked 私有.
                Assert.Equal(new[] { "私有项改 私有 决策项目", "收入项 全国地区 决策项目" }, shown);
                AnalyseItemEntity own = new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "S1", Ocode = "001" });
                // S1 was written as an item of ocode 001 under its edited name, with Itemgenus 1.
                Assert.Equal("私有项改 1", own.ItemName + " " + (int)own.Itemgenus);
                // Using library item A1 in a saved model sets its status to used.
                Assert.Equal(AnalyseItemEntity.Estatus.used, new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = "A1" }).Status);
            });
        }

        [Fact]
        public void DeletingAnImportedIndicatorRemovesItsParameters()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels();
                string[] shown = null;
                int[] paras = new int[2];
                string formula = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), w =>
                {
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelcode").Text = "M1";
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text = "利润";
                    Ui.Click(w, "btnOneNext");
                    // The two imports add a performance indicator (LRL) and a basic indicator
                    // (CB), and their parameters are appended to paraDT. Their grid order is not
                    // relied on, hence the sort in the assertion.
                    Ui.Modal(() => Ui.Click(w, "btn_performanceimport"), s => Ui.Click(s, "btnOk"));
                    Ui.Modal(() => Ui.Click(w, "btn_itemimport"), s => Ui.Click(s, "btnOk"));
                    DataTable items = (DataTable)Ui.Get<BPMGridControl>(w, "bpmGridControl4").DataSource;
                    shown = items.Rows.Cast<DataRow>().Select(r => r["itemcode"] + " " + r["isindication"]).ToArray();
                    paras[0] = Ui.Get<DataTable>(w, "paraDT").Rows.Count;
                    DevExpress.XtraGrid.Views.Grid.GridView view = Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(w, "gridView4");
                    view.FocusedRowHandle = 0;
                    Ui.Modal(() => Ui.Click(w, "btn_itemadd"), d =>
                    {
                        Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Text = "S1";
                        Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text = "利润率倍数";
                        Ui.Get<BPMXtraButtonEdit>(d, "ebitemexpressions").Text = "GetCurModItem(3)*2";
                        Ui.Click(d, "btn_ok");
                    });
                    // CB's row handle is looked up by its code rather than assumed to be at a
                    // fixed position.
                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => view.GetDataRow(h)["itemcode"].ToString() == "CB");
                    // Deleting CB answers one message and removes its parameters, so paraDT drops
                    // from 12 to 9 rows. S1's GetCurModItem(3) is also renumbered to
                    // GetCurModItem(2), because a line before it is gone.
                    Ui.Modal(() => Ui.Click(w, "btn_itemdel"), Ui.Ok);
                    paras[1] = Ui.Get<DataTable>(w, "paraDT").Rows.Count;
                    formula = items.Select("itemcode='S1'")[0]["itemexpressions"].ToString();
                    w.Close();
                });
                Assert.Equal(new[] { "CB 基础指标", "LRL 绩效指标" }, shown.OrderBy(r => r));
                Assert.Equal(new[] { 12, 9 }, paras);
                Assert.Equal("GetCurModItem(2)*2", formula);
            });
        }

        [Fact]
        public void AnItemThatReachesItsOwnLineThroughALibraryItemIsRefused()
        {
            Ui.Run(() =>
            {
                // Library item Y1 refers to a line of whatever model uses it, through
                // GetCurModItem(1).
                new AnalyseItemUIP().Insert(new AnalyseItemEntity { ItemCode = "Y1", ItemName = "引用项", Itemtype = "G01", Fullpath = "01/", Itemexpressions = "GetCurModItem(1)", Ocode = "001" }, new DataTable());
                FrmAnalyseModelList list = OpenWithModels();
                System.Collections.Generic.List<string> said = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), w =>
                {
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelcode").Text = "M1";
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text = "环";
                    Ui.Click(w, "btnOneNext");
                    // B1 is added first and A1 second. A1 reaches Y1 through GetItem, and Y1's
                    // GetCurModItem(1) leads back into the model; btnThreeNext reports this as A1
                    // referring to itself.
                    foreach (string[] item in new[] { new[] { "B1", "GetValue(\"fact_finance\",\"income\",\"\")" }, new[] { "A1", "GetItem(\"Y1\")" } })
                    {
                        Ui.Modal(() => Ui.Click(w, "btn_itemadd"), d =>
                        {
                            Ui.Get<BPMXtraTextBox>(d, "txtitemcode").Text = item[0];
                            Ui.Get<BPMXtraTextBox>(d, "txtitemname").Text = "项" + item[0];
                            Ui.Get<BPMXtraButtonEdit>(d, "ebitemexpressions").Text = item[1];
                            Ui.Click(d, "btn_ok");
                        });
                    }
                    said = Ui.Modal(() => Ui.Click(w, "btnThreeNext"), Ui.Ok);
                    w.Close();
                });
                Assert.Equal(new[] { "项目: 项A1(A1) 引用了它本身,请改正!" }, said);
            });
        }

        [Fact]
        public void SelectModelPicksAModelAndViewsIt()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels("M1");
                // FrmSelectModel is given OCode 001 and shown as a dialog owned by the list.
                FrmSelectModel select = new FrmSelectModel { OCode = "001" };
                Ui.Modal(() => select.ShowDialog(list), s =>
                {
                    TreeView tree = Ui.Get<TreeView>(s, "tv");
                    tree.SelectedNode = tree.Nodes[0];
                    // tbb_view opens the chosen model in the wizard for viewing, without leaving
                    // the picker.
                    Ui.Modal(() => Ui.Tool(s, "tbb_view"), w =>
                    {
                        Assert.Equal("模型M1", Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text);
                        Ui.Tool(w, "tbb_exit");
                    });
                    // tbb_save closes the picker and leaves the chosen ccode in modelccode.
                    Ui.Tool(s, "tbb_save");
                });
                Assert.Equal(Rows(list).Rows[0]["ccode"], select.modelccode);
            });
        }

        [Fact]
        public void TheDemoRefusesAnEleventhModel()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels();
                for (int i = 0; i < 10; i++)
                {
                    // Ten models are inserted directly, bypassing the wizard, to reach the demo
                    // limit.
                    new AnalyseModelUIP().Insert(new AnalyseModelEntity { ModelCode = "D" + i, ModelName = "演示" + i, Ocode = "001", Refreshman = "tester" }, null);
                }
                // tbb_add is refused with one message before any wizard opens, and the model count
                // stays at ten.
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_add"), Ui.Ok);
                Assert.Equal(new[] { "演示版只能保存10个决策模型!" }, said);
                Assert.Equal(10, new AnalyseModelUIP().GetTableList(new AnalyseModelFilter { Ocode = "001" }).Rows.Count);
            });
        }

        [Fact]
        public void EditSavesUnderTheLockAndDoubleClickOpensReadOnly()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels("M1");
                string ccode = Rows(list).Rows[0]["ccode"].ToString();
                bool lockedForOthers = false;
                string method = null, viewed = null;
                // the model still names a variable and a group that have since been deleted
                DbHelper.Execute("INSERT INTO epm_analysemodel_var (modelcode, lineid, varcode) VALUES (@p0, 1, 'V1')", ccode);
                DbHelper.Execute("DELETE FROM epm_groups WHERE ccode='M01'");
                Ui.Modal(() => Ui.Tool(list, "tbb_edit"), w =>
                {
                    // In edit mode the code box is disabled. The group box is empty because group
                    // M01 no longer exists.
                    Assert.False(Ui.Get<BPMXtraTextBox>(w, "txtmodelcode").Enabled);
                    Assert.Equal("", Ui.Get<BPMXtraButtonEdit>(w, "ebgenus").Text);
                    // Pressing ebgenus opens the group picker. Choosing the first group's first
                    // child sets the group that the saved model reports as M02.
                    Ui.Modal(() => Ui.Press(Ui.Get<BPMXtraButtonEdit>(w, "ebgenus")), g =>
                    {
                        TreeView tree = Ui.Get<TreeView>(g, "tvGroups");
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        Ui.Click(g, "btnOk");
                    });
                    // While the wizard is open, a check-out under another login fails, which shows
                    // the edit holds the lock. LoginID is then set back so that the save runs as
                    // tester.
                    BPMAppInfoEntity.LoginID = "other";
                    lockedForOthers = !new i6WinformPubUIP().CheckOut("epm_analysemodel", ccode);
                    BPMAppInfoEntity.LoginID = "tester";
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text = "改过的";
                    Ui.Click(w, "btnOneNext");
                    Ui.Click(w, "btnThreeNext");
                    Ui.Click(w, "btnFourNext");
                    Ui.Click(w, "btnFiveNext");
                    // Collects the default method's text together with the description box, which
                    // starts with that method's name.
                    method = Ui.Get<BPMXtraComboBoxEdit>(w, "cmbdefaultanalyse").Text + " " + Ui.Get<Control>(w, "meanalyse").Text;
                    Ui.Modal(() => Ui.Click(w, "btnSixOK"), Ui.Ok);
                });
                Assert.True(lockedForOthers);
                Assert.StartsWith("定基分析 定基分析是", method);
                Assert.Equal("改过的", Rows(list).Rows[0]["modelname"]);
                AnalyseModelEntity saved = new AnalyseModelUIP().GetInfo(new AnalyseModelFilter { Ccode = ccode });
                // After saving, the CB item is kept, the group is M02 and no var rows are left.
                Assert.Equal("CB M02 0", saved.AnalyseModelDetail.epm_analysemodel_item.Rows[0]["itemcode"] + " " + saved.Modelgroup + " " + saved.AnalyseModelDetail.epm_analysemodel_var.Count);
                // After the save the lock is released, so another login can check the model out.
                BPMAppInfoEntity.LoginID = "other";
                Assert.True(new i6WinformPubUIP().CheckOut("epm_analysemodel", ccode));
                BPMAppInfoEntity.LoginID = "tester";

                // Double-clicking a row opens the model read-only. Its fields are disabled, but
                // the pages can still be walked to read the default method.
                Ui.Modal(() => Ui.DoubleClick(Ui.Get<BPMGridControl>(list, "bpmGridControl1")), w =>
                {
                    Assert.Equal("改过的", Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text);
                    Assert.False(Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Enabled);
                    foreach (string next in new[] { "btnOneNext", "btnThreeNext", "btnFourNext", "btnFiveNext" }) Ui.Click(w, next);
                    viewed = Ui.Get<BPMXtraComboBoxEdit>(w, "cmbdefaultanalyse").Text;
                    Ui.Tool(w, "tbb_exit");
                });
                Assert.Equal("定基分析", viewed);
            });
        }

        [Fact]
        public void SharingShowsTheModelToTheOtherUserWhoCanOnlyDropHisShare()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels("M1");
                // The share dialog ticks the user entry whose text contains zhangsan. The list is
                // then closed so it can be reopened under his login.
                Ui.Modal(() => Ui.Tool(list, "tbb_setup"), s =>
                {
                    CheckedListBox users = Ui.Get<CheckedListBox>(s, "lstUser");
                    users.SetItemChecked(users.Items.Cast<object>().ToList().FindIndex(u => u.ToString().Contains("zhangsan")), true);
                    Ui.Click(s, "btnOk");
                });
                list.Close();

                // LoginID stays zhangsan from here on. His list shows the shared model with status
                // 0 and disables edit and share.
                BPMAppInfoEntity.LoginID = "zhangsan";
                FrmAnalyseModelList his = Ui.Open<FrmAnalyseModelList>("决策模型");
                Assert.Equal("0", Rows(his).Rows.Cast<DataRow>().Single()["status"]);
                Ui.Click(Ui.Get<BPMGridControl>(his, "bpmGridControl1"));
                ToolStrip bar = Ui.Get<ToolStrip>(his, "ngToolStrip1");
                Assert.False(bar.Items["tbb_edit"].Enabled || bar.Items["tbb_setup"].Enabled);
                // His delete removes only his share: the model leaves his list but still exists
                // under ocode 001.
                Ui.Modal(() => Ui.Tool(his, "tbb_delete"), Ui.Ok);
                Assert.Empty(Codes(his));
                Assert.Equal(1, new AnalyseModelUIP().GetTableList(new AnalyseModelFilter { Ocode = "001" }).Rows.Count);
            });
        }

        [Fact]
        public void DeleteRefusesPublishedAndProjectModelsAndAsksAgainForAShared()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels("M1");
                string ccode = Rows(list).Rows[0]["ccode"].ToString();
                // A publish row makes delete refuse with at least one message; the row is removed
                // before the next case.
                DbHelper.Execute("INSERT INTO epm_publish (relationccode, relationtype) VALUES (@p0, 0)", ccode);
                Assert.NotEmpty(Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok));
                DbHelper.Execute("DELETE FROM epm_publish");

                // A project model built on M1 makes delete refuse. Two messages are answered, the
                // last naming the project use.
                DbHelper.Execute("INSERT INTO epm_groupmodel (ccode, ocode, modelccode, itemmodelname) VALUES ('G1', '001', @p0, '项目')", ccode);
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok, Ui.Ok);
                Assert.Equal("该模型已用作项目模型分析,不能删除!", said.Last());
                DbHelper.Execute("DELETE FROM epm_groupmodel");

                // A share to lisi makes delete ask for confirmation as its second message.
                // Answering Ok deletes the model and its share rows.
                new ModelShareUIP().Share(ccode, 20, "lisi");
                said = Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok, Ui.Ok);
                Assert.Equal("该基础模型已被其它人员共享,是否确认删除?", said[1]);
                Assert.Empty(Codes(list));
                Assert.Equal(0, new ModelShareUIP().GetModelShareCount(new ModelShareFilter { Relactioncode = ccode, Source = 20 }));
            });
        }

        [Fact]
        public void TheItemPickerAsksForARowBeforeViewing()
        {
            Ui.Run(() =>
            {
                FrmAnalyseModelList list = OpenWithModels();
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), w =>
                {
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelcode").Text = "M1";
                    Ui.Get<BPMXtraTextBox>(w, "txtmodelname").Text = "组合";
                    Ui.Click(w, "btnOneNext");
                    Ui.Modal(() => Ui.Click(w, "btn_itemSelect"), s =>
                    {
                        // tbb_view with no row chosen is refused with 请选择一条记录!, and then the
                        // picker and the wizard are exited.
                        Assert.Equal(new[] { "请选择一条记录!" }, Ui.Modal(() => Ui.Tool(s, "tbb_view"), Ui.Ok));
                        Ui.Tool(s, "tbb_exit");
                    });
                    Ui.Tool(w, "tbb_exit");
                });
            });
        }

        [Fact]
        public void QueryByNameListsTheMatchesAndATypeInUseIsNotDeleted()
        {
            Ui.Run(() =>
            {
                // Codes A1 and B1 give the names 模型A1 and 模型B1, so the name query 模型B matches only
                // B1.
                FrmAnalyseModelList list = OpenWithModels("A1", "B1");
                Ui.Modal(() => Ui.Tool(list, "tbb_query"), q =>
                {
                    Ui.Get<BPMXtraTextBox>(q, "txtmodelname").Text = "模型B";
                    Ui.Click(q, "btn_ok");
                });
                Assert.Equal(new[] { "B1" }, Codes(list));

                // The type's ccode is read from the type list. Delete is then expected to return
                // -1 while saved models still use T1.
                string type = new AnalyseTypeUIP().GetTypeList(new AnalyseTypeFilter { Typecode = "T1" }).Rows[0]["ccode"].ToString();
                Assert.Equal(-1, new AnalyseTypeUIP().Delete(type));
            });
        }
    }
}
