/*
 * Drives the variable list and its add, edit, view, query and delete dialogs, checking the grid's
 * bound DataTable after each step. OpenWithVariables adds variables through the add dialog, naming
 * each one 变元 followed by its code. Its value is "1" followed by the code's length, so "A1" gets
 * "12". Some steps change rows or lock state directly through VariableUIP and i6WinformPubUIP,
 * switching BPMAppInfoEntity.LoginID to act as another user and then back.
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
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BPM.MA.Tests
{
    public class VariableTests
    {
        /// <summary>
        /// Fills the dialog's four inputs. The type is a combo index; index 1 is listed in the grid
        /// as 字符.
        /// </summary>
        private static void Fill(Form dialog, string code, string name, string value, int type)
        {
            Ui.Get<BPMXtraTextBox>(dialog, "txtvarcode").Text = code;
            Ui.Get<BPMXtraTextBox>(dialog, "txtvarname").Text = name;
            Ui.Get<BPMXtraTextBox>(dialog, "txtvarvalue").Text = value;
            Ui.Get<BPMXtraComboBoxEdit>(dialog, "cmbvartype").SelectedIndex = type;
        }

        private static DataTable Rows(FrmVariableList list)
        {
            // Rows come from the bound DataTable, so new rows can be checked without a refresh.
            return (DataTable)Ui.Get<BPMGridControl>(list, "gridtypelist").DataSource;
        }

        private static string[] Codes(FrmVariableList list)
        {
            return Rows(list).Rows.Cast<DataRow>().Select(r => r["varcode"].ToString()).ToArray();
        }

        private static FrmVariableList OpenWithVariables(params string[] codes)
        {
            FrmVariableList list = Ui.Open<FrmVariableList>("变元管理");
            foreach (string code in codes)
            {
                // Continuous entry is left off here, so the dialog is expected to close on OK, as
                // its handler must.
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d => { Fill(d, code, "变元" + code, "1" + code.Length, 0); Ui.Click(d, "btnok"); });
            }
            return list;
        }

        [Fact]
        public void AddShowsPublicVariablesAndContinuousEntryKeepsTheDialogOpen()
        {
            Ui.Run(() =>
            {
                // A private variable inserted directly. After a refresh only V1 and V2 are listed,
                // so P1 is not shown.
                VariableEntity own = new VariableEntity { Varcode = "P1", Varname = "私有变元", Vargenus = VariableEntity.Evargenus.私有, Ocode = "001" };
                new VariableUIP().Insert(own);
                FrmVariableList list = Ui.Open<FrmVariableList>("变元管理");
                string left = null;
                Ui.Modal(() => Ui.Tool(list, "tbb_add"), d =>
                {
                    // Checking ch1 keeps the dialog open after OK and clears the code box, which
                    // is why left is "". That lets a second variable be saved before cancel closes
                    // the dialog.
                    Ui.Get<BPMXtraCheckEdit>(d, "ch1").Checked = true;
                    Fill(d, "V1", "增长率", "0.12", 1);
                    Ui.Click(d, "btnok");
                    left = Ui.Get<BPMXtraTextBox>(d, "txtvarcode").Text;
                    Fill(d, "V2", "基数", "100", 0);
                    Ui.Click(d, "btnok");
                    Ui.Click(d, "btncancel");
                });
                Assert.Equal("", left);
                // The new row is first in the table before any refresh. Skip(1) drops the leading
                // column, and the rest show type 1 as 字符 with the defaults 公有 and 正常.
                Assert.Equal(new object[] { "V1", "增长率", "0.12", "字符", "公有", "正常" }, Rows(list).Rows[0].ItemArray.Skip(1));
                Ui.Tool(list, "tbb_refresh");
                Assert.Equal(new[] { "V1", "V2" }, Codes(list));
            });
        }

        [Fact]
        public void DuplicateCodeAndEmptyNameAreRefused()
        {
            Ui.Run(() =>
            {
                FrmVariableList list = OpenWithVariables("V1");
                // Each refused OK raises a message box, and the two Ui.Ok handlers answer them in
                // order. said holds their texts, because the dialog itself adds no message.
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_add"), d =>
                {
                    Fill(d, "V1", "再一个", "2", 0);
                    Ui.Click(d, "btnok");
                    // Same dialog, new code, but an empty name, which gives the second refusal.
                    Fill(d, "V9", "", "2", 0);
                    Ui.Click(d, "btnok");
                    Ui.Click(d, "btncancel");
                }, Ui.Ok, Ui.Ok);
                Assert.Equal("录入的变元代码重复!请重新输入!", said[0]);
                Assert.EndsWith("不能为空!", said[1]);
                // Neither refused entry was saved.
                Assert.Equal(new[] { "V1" }, Codes(list));
            });
        }

        [Fact]
        public void QueryNarrowsByEachFilledFieldOnly()
        {
            Ui.Run(() =>
            {
                FrmVariableList list = OpenWithVariables("A1", "A2", "B1");
                Ui.Modal(() => Ui.Tool(list, "tbb_query"), d =>
                {
                    // Only the name is filled, and it matches the names 变元A1 and 变元A2.
                    Ui.Get<BPMXtraTextBox>(d, "txtvarname").Text = "变元A";
                    Ui.Click(d, "btn_ok");
                });
                Assert.Equal(new[] { "A1", "A2" }, Codes(list));

                Ui.Modal(() => Ui.Tool(list, "tbb_query"), d =>
                {
                    Ui.Get<BPMXtraTextBox>(d, "txtvarcode").Text = "B1";
                    Ui.Get<BPMXtraComboBoxEdit>(d, "cmbvarstatus").SelectedIndex = 1;
                    Ui.Click(d, "btn_ok");
                });
                Assert.Equal(new[] { "B1" }, Codes(list));

                Ui.Modal(() => Ui.Tool(list, "tbb_query"), d =>
                {
                    // Type index 2 matches nothing, since every variable here was added with type
                    // 0.
                    Ui.Get<BPMXtraComboBoxEdit>(d, "cmbvartype").SelectedIndex = 2;
                    Ui.Click(d, "btn_ok");
                });
                Assert.Empty(Codes(list));

                // A query with no fields filled lists every variable again.
                Ui.Modal(() => Ui.Tool(list, "tbb_query"), d => Ui.Click(d, "btn_ok"));
                Assert.Equal(new[] { "A1", "A2", "B1" }, Codes(list));
            });
        }

        [Fact]
        public void EditSavesWithTheCodeLockedAndHoldsTheLockWhileOpen()
        {
            Ui.Run(() =>
            {
                FrmVariableList list = OpenWithVariables("V1", "V2");
                // Focuses the second row, V2. Its ccode key is read for the lock checks.
                Ui.Get<GridView>(list, "gridView1").FocusedRowHandle = 1;
                string ccode = Rows(list).Rows[1]["ccode"].ToString();
                bool codeLocked = false, lockedForOthers = false;
                Ui.Modal(() => Ui.Tool(list, "tbb_edit"), d =>
                {
                    Assert.Equal("变元管理-修改", d.Text);
                    Assert.Equal("V2", Ui.Get<BPMXtraTextBox>(d, "txtvarcode").Text);
                    codeLocked = !Ui.Get<BPMXtraTextBox>(d, "txtvarcode").Enabled;
                    // While the edit dialog is open, a checkout by another login fails, because
                    // the dialog holds the record's lock. LoginID is set back before saving.
                    BPMAppInfoEntity.LoginID = "other";
                    lockedForOthers = !new i6WinformPubUIP().CheckOut("epm_variable", ccode);
                    BPMAppInfoEntity.LoginID = "tester";
                    Ui.Get<BPMXtraTextBox>(d, "txtvarvalue").Text = "3.5";
                    Ui.Click(d, "btnok");
                });
                Assert.True(codeLocked);
                Assert.True(lockedForOthers);
                // The edited value shows in the grid row at once and survives a refresh.
                Assert.Equal("3.5", Rows(list).Rows[1]["varvalue"]);
                Ui.Tool(list, "tbb_refresh");
                Assert.Equal("3.5", Rows(list).Rows[1]["varvalue"]);
                // Once the dialog has closed, the other login can check the record out, so saving
                // released the lock.
                BPMAppInfoEntity.LoginID = "other";
                Assert.True(new i6WinformPubUIP().CheckOut("epm_variable", ccode));
            });
        }

        [Fact]
        public void DoubleClickOpensTheVariableReadOnly()
        {
            Ui.Run(() =>
            {
                FrmVariableList list = OpenWithVariables("V1");
                // A double-click opens the view dialog, whose name box is disabled; OK then closes
                // it.
                Ui.Modal(() => Ui.DoubleClick(Ui.Get<BPMGridControl>(list, "gridtypelist")), d =>
                {
                    Assert.Equal("变元管理-查看", d.Text);
                    Assert.Equal("变元V1", Ui.Get<BPMXtraTextBox>(d, "txtvarname").Text);
                    Assert.False(Ui.Get<BPMXtraTextBox>(d, "txtvarname").Enabled);
                    Ui.Click(d, "btnok");
                });
            });
        }

        [Fact]
        public void DeleteRemovesANormalVariableAndRefusesOneInUse()
        {
            Ui.Run(() =>
            {
                FrmVariableList list = OpenWithVariables("V1", "V2");
                // Delete asks for confirmation, which is answered with OK; V2 is removed here.
                Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok);
                Assert.Equal(new[] { "V1" }, Codes(list));

                VariableUIP uip = new VariableUIP();
                VariableEntity used = uip.GetInfo(new VariableFilter { Varcode = "V1" });
                // Marks V1 as in use directly. Delete then shows the confirmation and a refusal,
                // read as the second message.
                used.Varstatus = VariableEntity.Evarstatus.已使用;
                uip.Update(used);
                var said = Ui.Modal(() => Ui.Tool(list, "tbb_delete"), Ui.Ok, Ui.Ok);
                Assert.Equal("该变元已被使用,不能删除!", said[1]);
                Ui.Tool(list, "tbb_refresh");
                Assert.Equal(new[] { "V1" }, Codes(list));

                Ui.Tool(list, "tbb_exit");
                // Exit either closes the window or only hides it.
                Assert.True(list.IsDisposed || !list.Visible);
            });
        }
    }
}
