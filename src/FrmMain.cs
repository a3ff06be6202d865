using System;
using System.Drawing;
using System.Windows.Forms;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// 主窗口：决策分析菜单
    /// </summary>
    public class FrmMain : Form
    {
        private readonly MenuStrip menuMain = new MenuStrip();
        private readonly ToolStripMenuItem menuMA = new ToolStripMenuItem("决策分析");

        public FrmMain()
        {
            this.Text = "决策分析";
            this.ClientSize = new Size(800, 560);
            this.IsMdiContainer = true;
            menuMain.Items.Add(menuMA);
            this.MainMenuStrip = menuMain;
            this.Controls.Add(menuMain);

            AddEntry("决策类型", () => new FrmAnalyseTypeList());
            AddEntry("变元管理", () => new FrmVariableList());
            AddEntry("决策项目", () => new FrmAnalyseItemList());
            AddEntry("决策模型", () => new FrmAnalyseModelList());
        }

        private void AddEntry(string text, Func<Form> open)
        {
            menuMA.DropDownItems.Add(text, null, (sender, e) =>
            {
                Form form = open();
                form.MdiParent = this;
                form.Show();
            });
        }
    }
}
