using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.UIProcess.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BPM.MA.Tests
{
    /// <summary>
    /// Drives the program as a user does: a fresh database, the main window, its menu, toolbars and dialogs.
    /// </summary>
    public static class Ui
    {
        /// <summary>Runs a test on its own STA thread, against a fresh temporary database.</summary>
        public static void Run(Action test)
        {
            // The test runs on another thread, so its first error is handed back here and rethrown
            // on the xUnit thread.
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // A new file per test keeps tests apart. It is deleted in the finally block once
                // every form is disposed.
                string db = Path.Combine(Path.GetTempPath(), "bpm_ma_test_" + Guid.NewGuid().ToString("N") + ".db");
                DbHelper.Database = db;
                BPMAppInfoEntity.OCode = "001";
                BPMAppInfoEntity.LoginID = "tester";
                // Exceptions thrown in event handlers go through the message loop rather than up
                // to test(). Only the first error of either kind is kept.
                Application.ThreadException += (s, e) => { if (error == null) error = e.Exception; };
                try { test(); }
                catch (Exception ex) { if (error == null) error = ex; }
                finally
                {
                    // The list is copied first, because disposing a form changes OpenForms while
                    // it is being walked.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    File.Delete(db);
                }
            });
            // WinForms dialogs and message boxes need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A thread stuck in a modal loop after the timeout must not keep the test process
            // alive.
            thread.IsBackground = true;
            thread.Start();
            // After 60 seconds with no end, the test fails instead of hanging. A window nobody
            // closes is what usually blocks it.
            if (!thread.Join(TimeSpan.FromSeconds(60))) throw new TimeoutException("a window was left open");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Opens the main window and the window of one of its menu entries.</summary>
        public static T Open<T>(string entry) where T : Form
        {
            Presentation.MA.FrmMain main = new Presentation.MA.FrmMain();
            main.Show();
            // Only the first top menu is searched. The entry text must match exactly one of its
            // items.
            ToolStripMenuItem menu = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
            // DoEvents lets the click create and show its child window before the lookup.
            Application.DoEvents();
            // Each call makes a new main window, so exactly one child of T is expected.
            return main.MdiChildren.OfType<T>().Single();
        }

        public static T Get<T>(object owner, string field)
        {
            Type type = owner.GetType();
            while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) type = type.BaseType;
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks the toolbar button of that name.</summary>
        public static void Tool(Form form, string button)
        {
            // Depth-first, so the first tool strip in control order gets the click.
            ToolStrip strip = All(form).OfType<ToolStrip>().First();
            strip.Items[button].PerformClick();
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Clicks the button at the right of a button editor.</summary>
        public static void Press(Control edit) { edit.Controls.OfType<Button>().Single().PerformClick(); }

        /// <summary>Raises a control's DoubleClick, as a double-click on it does.</summary>
        public static void DoubleClick(Control control)
        {
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Raises a control's Click, as a click on it does.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>A left click on a row of a grid with Ctrl held down (in Mono's keyboard state, as a key press sets it).</summary>
        public static void CtrlClick(DataGridView grid, int row)
        {
            Assembly forms = typeof(Form).Assembly;
            // Mono's X11 key state table is set by hand, so the grid sees Ctrl as held when it
            // handles the mouse down.
            object keyboard = forms.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            keys[(int)Keys.ControlKey] = 0x80;
            // The click lands 2 pixels inside the top-left of the row's first cell.
            try { typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) }); }
            finally { keys[(int)Keys.ControlKey] = 0; }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control)) yield return child;
            }
        }

        /// <summary>How many Modal calls are running; only the innermost one answers windows.</summary>
        private static int depth;

        /// <summary>
        /// Does act; each modal window that it opens (dialog or message box) is handed in turn to the next handler,
        /// which must close it. Returns what the message boxes said.
        /// </summary>
        public static List<string> Modal(Action act, params Action<Form>[] handlers)
        {
            // The timer of an outer Modal keeps ticking inside nested modal loops. Depth stops it
            // answering windows meant for the inner call.
            int level = ++depth;
            List<string> messages = new List<string>();
            // Windows already open before act are never handed to a handler.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (level != depth) return;
                // The newest unanswered visible modal window is taken, one per tick.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !seen.Contains(f));
                if (form == null) return;
                seen.Add(form);
                // Forms with a msgbox_text field count as message boxes, and their text is
                // recorded before the handler runs.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null) messages.Add((string)text.GetValue(form));
                // BeginInvoke runs the handler after this tick returns, so it may itself open
                // further Modal calls.
                if (next < handlers.Length) { Action<Form> handler = handlers[next++]; form.BeginInvoke(handler, form); }
                else { messages.Add("unexpected window " + form.Text); form.Close(); }
            };
            timer.Start();
            // Depth is restored before the asserts, so a failed assert does not leave later Modal
            // calls ignoring their windows.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); depth--; }
            // Every handler must have had a window. One that never opened fails here.
            Assert.Equal(handlers.Length, next);
            Assert.DoesNotContain(messages, m => m.StartsWith("unexpected window"));
            return messages;
        }

        /// <summary>Answers a save-file dialog with that file name.</summary>
        public static Action<Form> SaveAs(string path)
        {
            return dialog =>
            {
                // The file-name box is the combo that can be typed into, not a drop-down list.
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                // The "&" of a mnemonic is stripped before the text is compared.
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            };
        }

        /// <summary>Answers a message box with its first button: OK, or Yes.</summary>
        public static void Ok(Form box)
        {
            // The first button is OK, or Yes on a Yes/No box.
            Get<Button[]>(box, "buttons")[0].PerformClick();
        }
    }
}
