/*
 * Dialog with a single text box whose text the caller sets and reads through StrTitle; OK closes
 * it with OK through the button's DialogResult.
 */
using System.Windows.Forms;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 标题文本：编辑标题，确定时返回
    /// </summary>
    public class FrmSetTitleText : FrmOkCancel
    {
        private readonly TextBox txtTitle = new TextBox();

        public FrmSetTitleText() : base(360, 80)
        {
            this.Text = "标题文本";
            txtTitle.SetBounds(8, 10, 344, 21);
            this.Controls.Add(txtTitle);
            btnOk.DialogResult = DialogResult.OK;
        }

        public string StrTitle
        {
            get { return txtTitle.Text; }
            set { txtTitle.Text = value; }
        }
    }
}
