/*
 * Builds a toolbar whose buttons are chosen by a string of flag characters. Each click is passed
 * as a named user event to the BPMForm that hosts the toolbar. The file also holds a form that
 * shows a DataTable in a read-only grid when it loads.
 */
using System;
using System.Windows.Forms;

namespace NG.Windows.View.Base
{
}

namespace NG.Windows.Forms
{
    /// <summary>
    /// 窗体工具栏：ButtonKey 的每一位对应一个按钮，为1时 CreateButtonByKey() 生成该按钮，点击时触发所在窗体的 ue* 事件
    /// </summary>
    public class NGToolStrip : ToolStrip
    {
        /// <summary>
        /// ButtonKey 各位（'#' 之后从0起）对应的按钮：名称、文字、窗体事件
        /// </summary>
        private static readonly string[,] KeyButtons =
        {
            { "0", "tbb_add", "新增", "ueAdd" },
            { "1", "tbb_edit", "修改", "ueEdit" },
            { "2", "tbb_delete", "删除", "ueDelete" },
            { "3", "tbb_save", "确定", "ueSave" },
            { "4", "tbb_view", "查看", "ueView" },
            { "5", "tbb_query", "查询", "ueQuery" },
            { "6", "tbb_refresh", "刷新", "ueRefresh" },
            { "15", "tbb_exit", "退出", "ueExit" },
            { "17", "tbb_save", "确定", "ueSave" },
            { "21", "tbb_copy", "复制", "ueCopy" },
            { "24", "tbb_create", "分析", "ueCreate" },
            { "33", "tbb_assign", "发布", "ueAssign" },
            { "34", "tbb_setup", "共享", "ueSetup" }
        };

        /// <summary>
        /// Read by CreateButtonByKey after any leading '#' is removed. The character at position n
        /// switches on the KeyButtons row whose first field is n. For example, "#1001" gives the
        /// add button (position 0) and the save button (position 3).
        /// </summary>
        public string ButtonKey { get; set; }

        /// <summary>
        /// 按钮的显示方式（按钮无图像，只显示文字）
        /// </summary>
        public ToolStripItemDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// 按钮文字与图像的位置（按钮无图像，只显示文字）
        /// </summary>
        public TextImageRelation TextImageRelation { get; set; }

        /// <summary>
        /// 设置按钮的文字和提示（图像文件不随程序提供）
        /// </summary>
        public void SetButtonProperty(string name, string text, string toolTip, string imageFile)
        {
            // Items[name] gives null when no item has that name, so unknown names are skipped
            // without an error.
            ToolStripItem button = Items[name];
            if (button == null) return;
            button.Text = text;
            button.ToolTipText = toolTip;
        }

        /// <summary>
        /// 设置按钮的文字、提示和停靠位置
        /// </summary>
        public void SetButtonProperty(string name, string text, string toolTip, string imageFile, ToolStripItemAlignment alignment)
        {
            SetButtonProperty(name, text, toolTip, imageFile);
            // The item is looked up again after the other overload, and a missing name is skipped
            // here too.
            ToolStripItem button = Items[name];
            if (button != null) button.Alignment = alignment;
        }

        /// <summary>
        /// 在 index 处加一个按钮，点击时触发窗体的 eventName 事件
        /// </summary>
        public void AddButton(string key, string name, string text, string toolTip, string imageFile, string eventName, int index)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Name = name;
            button.ToolTipText = toolTip;
            // The Tag holds the event name that ButtonClick passes to RaiseUserEvent.
            button.Tag = eventName;
            button.Click += ButtonClick;
            // Math.Min makes an index past the end append the button, but a negative index still
            // makes Insert throw.
            Items.Insert(Math.Min(index, Items.Count), button);
        }

        public void SetButtonImage(string name, System.Drawing.Image image)
        {
            ToolStripItem button = Items[name];
            if (button != null) button.Image = image;
        }

        public void SetButtonEnable(string name, bool enabled)
        {
            ToolStripItem button = Items[name];
            if (button != null) button.Enabled = enabled;
        }

        public void CreateButtonByKey()
        {
            // This clears every item, including those from AddButton, so AddButton calls must come
            // after this method.
            Items.Clear();
            // A null key becomes empty and then gives no buttons.
            string key = (ButtonKey ?? "").TrimStart('#');
            for (int i = 0; i < KeyButtons.GetLength(0); i++)
            {
                int position = int.Parse(KeyButtons[i, 0]);
                // Positions past the end of the key count as off, and only '1' turns a button on.
                // With "#0001", only position 3 (save) is added.
                if (position < key.Length && key[position] == '1')
                {
                    ToolStripButton button = new ToolStripButton(KeyButtons[i, 2]);
                    button.Name = KeyButtons[i, 1];
                    button.Tag = KeyButtons[i, 3];
                    button.Click += ButtonClick;
                    // Buttons are added in table order, not in key order.
                    Items.Add(button);
                }
            }
        }

        private void ButtonClick(object sender, System.EventArgs e)
        {
            // When the toolbar sits on no form, or the form is not a BPMForm, the click does
            // nothing.
            BPM.XtraControl.BPMForm form = FindForm() as BPM.XtraControl.BPMForm;
            if (form != null)
            {
                form.RaiseUserEvent((string)((ToolStripItem)sender).Tag);
            }
        }
    }
}

namespace NG.Windows.Forms
{
    public class NGTreeView : TreeView
    {
    }

    /// <summary>
    /// 报表查看：OpenType 为 OpenReport 时显示 ReportDataTable
    /// </summary>
    public class LForms : Form
    {
        public enum EOpenType
        {
            OpenReport
        }

        private readonly DataGridView gridReport = new DataGridView();

        public LForms()
        {
            this.Text = "报表";
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            gridReport.Dock = DockStyle.Fill;
            gridReport.ReadOnly = true;
            gridReport.AllowUserToAddRows = false;
            gridReport.RowHeadersVisible = false;
            this.Controls.Add(gridReport);
            // The table is bound only on Load, so OpenType and ReportDataTable must be set before
            // the form is shown. OpenReport is the only value, so the default OpenType already
            // shows the table.
            this.Load += (sender, e) => { if (OpenType == EOpenType.OpenReport) gridReport.DataSource = ReportDataTable; };
        }

        public EOpenType OpenType { get; set; }
        public System.Data.DataTable ReportDataTable { get; set; }
    }
}
