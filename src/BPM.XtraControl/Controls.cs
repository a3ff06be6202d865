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
    /// 输入框：IsCheck 为必录，MessageTitle 为提示时的名称
    /// </summary>
    public class BPMXtraTextBox : DevExpress.XtraEditors.TextEdit
    {
        public bool IsCheck { get; set; }
        public string MessageTitle { get; set; }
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
