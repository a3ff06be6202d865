/*
 * Main MDI window that builds the decision-analysis menu. Each entry holds a factory, so every
 * click creates a fresh child form inside this window. The publish entry instead runs two modal
 * dialogs in a row, first choosing a model and then publishing it.
 */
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

            // Entries appear in the menu in the order they are added here, ahead of the publish
            // item added last.
            AddEntry("决策类型", () => new FrmAnalyseTypeList());
            AddEntry("变元管理", () => new FrmVariableList());
            AddEntry("决策项目", () => new FrmAnalyseItemList());
            AddEntry("决策模型", () => new FrmAnalyseModelList());
            AddEntry("基础模型分析", () => new FrmDecisionModelAnalyse("05"));
            AddEntry("项目模型分析", () => new FrmDecisionModelAnalyse("06"));
            AddEntry("我的分析模型", () => new FrmMyFoucsListMA("21,22"));
            AddEntry("报表分析", () => new FrmSynthetizeAnalyse());
            menuMA.DropDownItems.Add("模型发布", null, (sender, e) => PublishModel());
        }

        /// <summary>
        /// 模型发布：如管理驾驶舱，选一个本人的模型，再发布
        /// </summary>
        private void PublishModel()
        {
            using (FrmModelPublishSelect select = new FrmModelPublishSelect())
            {
                // Cancelling the selection ends here, before the publish dialog is built.
                if (select.ShowDialog(this) != DialogResult.OK) return;
                using (BPM.Presentation.Common.FrmDataPublish publish = new BPM.Presentation.Common.FrmDataPublish())
                {
                    publish.Title = "经营分析模型发布";
                    publish.RelationType = "modelanalyse";
                    publish.ModelType = 0;
                    publish.Relationccode = select.ModelCcode;
                    // The model name shown in the publish dialog is looked up again by the
                    // selected ccode.
                    publish.RelationName = new BPM.UIProcess.MA.AnalyseModelUIP().GetInfo(new BPM.DataEntity.MA.AnalyseModelFilter { Ccode = select.ModelCcode }).ModelName;
                    publish.ShowDialog(this);
                }
            }
        }

        private void AddEntry(string text, Func<Form> open)
        {
            menuMA.DropDownItems.Add(text, null, (sender, e) =>
            {
                // A new instance is created on each click, so choosing the same entry twice opens
                // two windows.
                Form form = open();
                form.MdiParent = this;
                form.Show();
            });
        }
    }
}
