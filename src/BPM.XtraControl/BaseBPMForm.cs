/*
 * Gives dialog forms a toolbar that is part of their Controls but stays hidden; the other
 * namespace here declares nothing.
 */
namespace BPM.UIProcess.Common.CommonClass
{
}

namespace BPM.XtraControl
{
    /// <summary>
    /// 对话框基类：自带一个不显示的工具栏 ngXtraToolBar1
    /// </summary>
    public class BaseBPMForm : BPMForm
    {
        protected NG.Windows.Forms.NGToolStrip ngXtraToolBar1;

        public BaseBPMForm()
        {
            ngXtraToolBar1 = new NG.Windows.Forms.NGToolStrip();
            ngXtraToolBar1.Visible = false;
            Controls.Add(ngXtraToolBar1);
        }
    }
}
