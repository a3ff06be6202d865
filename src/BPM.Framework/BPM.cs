/*
 * Static helpers that show a modal message box with a single OK button, each with its own fixed
 * caption and icon for errors, notices and warnings.
 */
using System.Windows.Forms;

namespace BPM.Framework
{
    /// <summary>
    /// 客户端公共提示
    /// </summary>
    public static class BPM
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
