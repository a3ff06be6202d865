/*
 * Declares thin subclasses of the DevExpress editors and of TreeView so that forms can hold
 * BPM-specific settings. Most carry an EditState value that is only stored. The text and button
 * editors also implement ICheckControl, which BPMForm.CheckControl reads to find required fields.
 * The label shows required status by colour.
 */
using System.Drawing;

namespace BPM.XtraControl
{
    /// <summary>
    /// 控件所属的编辑状态（设计器里设置，只保存其值）
    /// </summary>
    public enum EEditState
    {
        /// <summary>
        /// Browse and View are the two states; no member in these classes reads them.
        /// </summary>
        Browse,
        View
    }

    public class BPMGridControl : DevExpress.XtraGrid.GridControl
    {
        public EEditState EditState { get; set; }
    }

    public class BPMXtraPanelContrl : DevExpress.XtraEditors.PanelControl
    {
    }

    public class BPMXtraPivotGridControl : DevExpress.XtraPivotGrid.PivotGridControl
    {
        public EEditState EditState { get; set; }
    }

    public class BPMXtraButton : DevExpress.XtraEditors.SimpleButton
    {
        public EEditState EditState { get; set; }
    }

    public class BPMXtraCheckEdit : DevExpress.XtraEditors.CheckEdit
    {
        public EEditState EditState { get; set; }
    }

    public class BPMXtraComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit
    {
        public EEditState EditState { get; set; }
    }

    public class BPMXtraMemoEdit : DevExpress.XtraEditors.MemoEdit
    {
        public EEditState EditState { get; set; }
    }

    /// <summary>
    /// 必录检查的输入控件：IsCheck 为必录，MessageTitle 为提示时的名称
    /// </summary>
    public interface ICheckControl
    {
        /// <summary>
        /// CheckControl tests a control's Text only when this is true.
        /// </summary>
        bool IsCheck { get; set; }
        /// <summary>
        /// Used as the field name in the warning, so a title of Code produces Code不能为空!.
        /// </summary>
        string MessageTitle { get; set; }
    }

    public class BPMXtraTextBox : DevExpress.XtraEditors.TextEdit, ICheckControl
    {
        public EEditState EditState { get; set; }
        public bool IsCheck { get; set; }
        public string MessageTitle { get; set; }
    }

    public class BPMXtraButtonEdit : DevExpress.XtraEditors.ButtonEdit, ICheckControl
    {
        public EEditState EditState { get; set; }
        public bool IsCheck { get; set; }
        public string MessageTitle { get; set; }
    }

    public class BPMXtraImageComboBoxEdit : DevExpress.XtraEditors.ImageComboBoxEdit
    {
    }

    public class BPMRadioGroup : DevExpress.XtraEditors.RadioGroup
    {
        public EEditState EditState { get; set; }
    }

    public class BPMXtraDateEdit : DevExpress.XtraEditors.DateEdit
    {
        public EEditState EditState { get; set; }
    }

    public class BPMPictureEdit : DevExpress.XtraEditors.PictureEdit
    {
        public EEditState EditState { get; set; }
    }

    public class BPMXtraTabControl : DevExpress.XtraTab.XtraTabControl
    {
    }

    public class BMPGroupControl : DevExpress.XtraEditors.GroupControl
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
            // The setter recolours the label at once, blue when required and black otherwise,
            // replacing any colour set earlier.
            set { _isMust = value; ForeColor = value ? Color.Blue : Color.Black; }
        }
    }

    public class BPMSpinEdit : DevExpress.XtraEditors.SpinEdit
    {
        public EEditState EditState { get; set; }
    }
}
