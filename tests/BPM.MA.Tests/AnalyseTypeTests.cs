/*
 * These tests drive the decision-type list form through its toolbar and its add, edit and view
 * dialog, checking adding, refused codes, continuous entry, editing, record locking, viewing and
 * deleting. Each test runs inside Ui.Run, opens the list, adds types through the dialog and then
 * reads the grid's bound DataTable, often pressing refresh to show that a change was stored and
 * not only shown. BPMAppInfoEntity.LoginID is static state that the locking tests switch between
 * "other" and "tester" to act as two users.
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
    public class AnalyseTypeTests
    {
        /// <summary>
        /// Fills every input of the type dialog; the attribute combo takes index 1, which the first
        /// test expects to see stored as "Yt", and the remark is built from the code.
        /// </summary>
        private static void Fill(Form dialog, string code, string name)
        {
            Ui.Get<BPMXtraTextBox>(dialog, "txttypecode").Text = code;
            Ui.Get<BPMXtraTextBox>(dialog, "txttypename").Text = name;
            Ui.Get<BPMXtraComboBoxEdit>(dialog, "cmbattribute").SelectedIndex = 1;
            Ui.Get<BPMXtraMemoEdit>(dialog, "txtremark").Text = "备注" + code;
        }

        /// <summary>
        /// Every assertion reads the saved rows through this cast, so the grid must stay bound to a
        /// DataTable.
        /// </summary>
        private static DataTable Rows(FrmAnalyseTypeList list)
        {
            return (DataTable)Ui.Get<BPMGridControl>(list, "gridtypelist").DataSource;
        }

        /// <summary>
        /// Adds one type per code, named "类型" plus the code, by confirming the dialog with btnok;
        /// with no codes it returns the list empty.
        /// </summary>
        private static FrmAnalyseTypeList OpenWithTypes(params string[] codes)
        {
            FrmAnalyseTypeList list = Ui.Open<FrmAnalyseTypeList>("决策类型");
            foreach (string code in codes)
            {
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d => { Fill(d, code, "类型" + code); Ui.Click(d, "btnok"); });
            }
            return list;
        }

        [Fact]
        public void AddShowsTheNewTypeInTheListAndItIsSaved()
        {
            Ui.Run(() =>
            {
                FrmAnalyseTypeList list = OpenWithTypes("T01");
                DataRow row = Rows(list).Rows.Cast<DataRow>().Single();
                // The first column is skipped; the rest are code, name, attribute and remark in
                // that order.
                Assert.Equal(new object[] { "T01", "类型T01", "Yt", "备注T01" }, row.ItemArray.Skip(1));
                Assert.Equal(0, Ui.Get<GridView>(list, "gridView1").FocusedRowHandle);

                // Refresh reloads the rows, so finding T01 again shows it was saved; the ccode
                // check shows a key was given to it.
                Ui.Tool(list, "tbb_refresh");
                Assert.Equal("T01", Rows(list).Rows.Cast<DataRow>().Single()["typecode"]);
                Assert.NotEqual("", Rows(list).Rows[0]["ccode"]);
            });
        }

        [Fact]
        public void DuplicateCodeIsRefusedAndEmptyCodeIsNotSaved()
        {
            Ui.Run(() =>
            {
                FrmAnalyseTypeList list = OpenWithTypes("T01");
                // The two Ui.Ok handlers answer the two message boxes in turn, and said collects
                // their texts for the assertion below.
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_add"), d =>
                {
                    Fill(d, "T01", "再一个");
                    Ui.Click(d, "btnok");
                    // The dialog stays open after each refusal, which is why the empty code can be
                    // tried next and btncancel is needed to close it.
                    Fill(d, "", "无代码");
                    Ui.Click(d, "btnok");
                    Ui.Click(d, "btncancel");
                }, Ui.Ok, Ui.Ok);
                Assert.Equal(new[] { "录入的决策类型代码重复!请重新输入!", "类型代码不能为空!" }, said);
                Assert.Single(Rows(list).Rows);
            });
        }

        [Fact]
        public void ContinuousEntryKeepsTheDialogOpenAndEmpty()
        {
            Ui.Run(() =>
            {
                FrmAnalyseTypeList list = Ui.Open<FrmAnalyseTypeList>("决策类型");
                string left = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d =>
                {
                    // With ch1 checked, OK saves and leaves the dialog open; left records the code
                    // box right after the first save, which is expected to be cleared.
                    Ui.Get<BPMXtraCheckEdit>(d, "ch1").Checked = true;
                    Fill(d, "T01", "一");
                    Ui.Click(d, "btnok");
                    left = Ui.Get<BPMXtraTextBox>(d, "txttypecode").Text;
                    Fill(d, "T02", "二");
                    Ui.Click(d, "btnok");
                    Ui.Click(d, "btncancel");
                });
                Assert.Equal("", left);
                Assert.Equal(new[] { "T01", "T02" }, Rows(list).Rows.Cast<DataRow>().Select(r => r["typecode"]));
            });
        }

        [Fact]
        public void EditChangesTheRowWithTheCodeLockedAndReleasesTheLock()
        {
            Ui.Run(() =>
            {
                FrmAnalyseTypeList list = OpenWithTypes("T01", "T02");
                // Handle 1 is T02, the second type added.
                Ui.Get<GridView>(list, "gridView1").FocusedRowHandle = 1;
                bool codeLocked = true;
                Ui.Modal(() => Ui.Tool(list, "tbb_edit"), d =>
                {
                    Assert.Equal("决策类型-修改", d.Text);
                    Assert.Equal("T02", Ui.Get<BPMXtraTextBox>(d, "txttypecode").Text);
                    // Read inside the handler, while the dialog is still open.
                    codeLocked = !Ui.Get<BPMXtraTextBox>(d, "txttypecode").Enabled;
                    Ui.Get<BPMXtraTextBox>(d, "txttypename").Text = "改过的";
                    Ui.Click(d, "btnok");
                });
                Assert.True(codeLocked);
                Assert.Equal("改过的", Rows(list).Rows[1]["typename"]);
                Ui.Tool(list, "tbb_refresh");
                Assert.Equal("改过的", Rows(list).Rows[1]["typename"]);

                // Another login can check the record out only if closing the edit dialog released
                // this user's lock.
                BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "other";
                Assert.True(new BPM.UIProcess.Common.i6WinformPubUIP().CheckOut("epm_analysetype", Rows(list).Rows[1]["ccode"].ToString()));
            });
        }

        [Fact]
        public void ARecordCheckedOutByAnotherUserCannotBeEditedOrDeleted()
        {
            Ui.Run(() =>
            {
                FrmAnalyseTypeList list = OpenWithTypes("T01");
                string ccode = Rows(list).Rows[0]["ccode"].ToString();
                // Another user takes the lock, then the test user logs back in to try editing and
                // deleting.
                BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "other";
                Assert.True(new BPM.UIProcess.Common.i6WinformPubUIP().CheckOut("epm_analysetype", ccode));
                BPM.DataEntity.Common.BPMAppInfoEntity.LoginID = "tester";

                Assert.Equal(new[] { "此记录正在被其他人修改!" }, Ui.Modal(() => Ui.Tool(list, "tbb_edit"), Ui.Ok));
                // Delete asks for confirmation first and only then reports the lock, so two
                // answers are needed.
                Assert.Equal(new[] { "确认删除当前决策类型？", "此记录正在被其他人修改!" }, Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok, Ui.Ok));
                Assert.Single(Rows(list).Rows);
            });
        }

        [Fact]
        public void DoubleClickOpensTheTypeReadOnly()
        {
            Ui.Run(() =>
            {
                FrmAnalyseTypeList list = OpenWithTypes();
                // On the empty grid the double-click is given no dialog handler.
                Ui.Modal(() => Ui.DoubleClick(Ui.Get<BPMGridControl>(list, "gridtypelist")));
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d => { Fill(d, "T01", "类型T01"); Ui.Click(d, "btnok"); });
                Ui.Modal(() => Ui.DoubleClick(Ui.Get<BPMGridControl>(list, "gridtypelist")), d =>
                {
                    Assert.Equal("决策类型-查看", d.Text);
                    Assert.Equal("类型T01", Ui.Get<BPMXtraTextBox>(d, "txttypename").Text);
                    Assert.False(Ui.Get<BPMXtraTextBox>(d, "txttypename").Enabled);
                    Ui.Click(d, "btnok");
                });
            });
        }

        [Fact]
        public void DeleteRemovesTheRowAfterConfirmationAndExitCloses()
        {
            Ui.Run(() =>
            {
                FrmAnalyseTypeList list = OpenWithTypes("T01", "T02");
                // The deleted row is T02, the last one added, as the remaining T01 shows.
                Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok);
                Assert.Equal(new[] { "T01" }, Rows(list).Rows.Cast<DataRow>().Select(r => r["typecode"]));
                Ui.Tool(list, "tbb_refresh");
                Assert.Single(Rows(list).Rows);

                Ui.Tool(list, "tbb_exit");
                // Either a disposed or a hidden form counts as closed.
                Assert.True(list.IsDisposed || !list.Visible);
            });
        }
    }
}
