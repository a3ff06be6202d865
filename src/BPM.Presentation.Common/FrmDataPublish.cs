/*
 * Confirmation dialog that writes a model into epm_publish for the current organisation when the
 * publish button is clicked. Set Title and RelationName before showing the dialog, because Load
 * copies them into the caption and the label.
 */
using System;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.UIProcess.Common;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 发布到管理驾驶舱：确定时记下发布的模型（ModelType 0 基础模型、1 项目模型）
    /// </summary>
    public class FrmDataPublish : FrmOkCancel
    {
        private readonly Label lblName = new Label();

        public FrmDataPublish() : base(360, 80)
        {
            lblName.SetBounds(8, 12, 344, 21);
            this.Controls.Add(lblName);
            btnOk.Text = "发布";
            btnOk.Click += btnOk_Click;
            this.Load += (sender, e) => { this.Text = Title; lblName.Text = "发布：" + RelationName; };
        }

        public string Title { get; set; }
        public string RelationName { get; set; }
        public string RelationType { get; set; }
        public int ModelType { get; set; }
        public string Relationccode { get; set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // ModelType goes into the relationtype column. If the new row conflicts with a unique
            // key on the table, INSERT OR IGNORE skips it instead of raising an error.
            DbHelper.Execute("INSERT OR IGNORE INTO epm_publish (relationccode, relationtype, ocode) VALUES (@p0, @p1, @p2)", Relationccode, ModelType, BPMAppInfoEntity.OCode);
            this.DialogResult = DialogResult.OK;
        }
    }
}
