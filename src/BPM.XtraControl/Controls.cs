using System.Drawing;

namespace BPM.XtraControl
{
    public class BPMGridControl : DevExpress.XtraGrid.GridControl
    {
    }

    public class BPMXtraPanelContrl : DevExpress.XtraEditors.PanelControl
    {
    }

    public class BPMXtraButton : DevExpress.XtraEditors.SimpleButton
    {
    }

    public class BPMXtraCheckEdit : DevExpress.XtraEditors.CheckEdit
    {
    }

    public class BPMXtraComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit
    {
    }

    public class BPMXtraMemoEdit : DevExpress.XtraEditors.MemoEdit
    {
    }

    /// <summary>
    /// 必录检查的输入控件：IsCheck 为必录，MessageTitle 为提示时的名称
    /// </summary>
    public interface ICheckControl
    {
        bool IsCheck { get; set; }
        string MessageTitle { get; set; }
    }

    public class BPMXtraTextBox : DevExpress.XtraEditors.TextEdit, ICheckControl
    {
        public bool IsCheck { get; set; }
        public string MessageTitle { get; set; }
    }

    public class BPMXtraButtonEdit : DevExpress.XtraEditors.ButtonEdit, ICheckControl
    {
        public bool IsCheck { get; set; }
        public string MessageTitle { get; set; }
    }

    public class BPMXtraImageComboBoxEdit : DevExpress.XtraEditors.ImageComboBoxEdit
    {
    }

    public class BPMRadioGroup : DevExpress.XtraEditors.RadioGroup
    {
    }

    public class BPMTreeView : System.Windows.Forms.TreeView
    {
    }

    /// <summary>
    /// 标签：IsMust 为必录项，显示为蓝色
    /// </summary>
    public class BPMXtraLabelControl : DevExpress.XtraEditors.LabelControl
    {
        private bool _isMust;

        public bool IsMust
        {
            get { return _isMust; }
            set { _isMust = value; ForeColor = value ? Color.Blue : Color.Black; }
        }
    }
}
