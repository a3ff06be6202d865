/*
 * Sets up visual styles and text rendering, then runs FrmMain as the main window on an STA thread
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace BPM.Presentation.MA
{
    static class Program
    {
        /// <summary>
        /// 决策分析模块的启动
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
