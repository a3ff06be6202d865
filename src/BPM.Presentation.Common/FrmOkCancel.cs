/*
 * Base dialog of fixed size, centred on its owner, with OK and Cancel in a bottom strip 36 pixels
 * high. Cancel closes the dialog through its DialogResult. OK has none, so each subclass either
 * sets btnOk.DialogResult or sets DialogResult in its own click handler.
 */
using System.Windows.Forms;
using BPM.XtraControl;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 选择对话框：底部为确定、取消按钮，内容由子类放在其上
    /// </summary>
    public class FrmOkCancel : BPMForm
    {
        protected readonly BPMXtraButton btnOk = new BPMXtraButton();
        protected readonly BPMXtraButton btnCancel = new BPMXtraButton();

        public FrmOkCancel(int width, int height)
        {
            this.ClientSize = new System.Drawing.Size(width, height);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnOk.Text = "确定";
            // Buttons are placed from the right edge: for width 360, OK sits at x 196 and Cancel
            // at x 277.
            btnOk.SetBounds(width - 164, 6, 75, 23);
            btnCancel.Text = "取消";
            btnCancel.SetBounds(width - 83, 6, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.Add(btnOk);
            bottom.Controls.Add(btnCancel);
            this.Controls.Add(bottom);
        }
    }
}
