// Stand-in for DevExpress.XtraEditors (commercial DevExpress WinForms suite, not served by any registry here):
// each editor is the plain WinForms control nearest to it, with the members this program uses.
// EditValue and Properties do their work; LookAndFeel and Appearance only hold their values.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Glyph, Plus, Minus, Delete, OK, Close, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum StyleIndeterminate { Inactive, Unchecked, InactiveChecked }
    public enum CheckStyles { Standard, Radio, UserDefined }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem item in items) Add(item); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); if (Changed != null) Changed(); }
    }

    /// <summary>An item of an image combo: the editor's value is Value, which is also the text shown.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(object value) { Value = value; }
        /// <summary>
        /// The image index is dropped here, while DevExpress's item keeps it as ImageIndex.
        /// </summary>
        public ImageComboBoxItem(object value, int imageIndex) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    /// <summary>The items of a combo; while a combo editor owns it, it is that editor's list.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal ComboBox Owner;
        public void AddRange(object[] items) { foreach (object item in items) Add(item); }
        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            if (Owner == null) return;
            Owner.Items.Insert(index, item);
            DevExpress.XtraEditors.ComboBoxEdit edit = Owner as DevExpress.XtraEditors.ComboBoxEdit;
            if (edit != null) edit.ItemAdded(item);
        }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); if (Owner != null) Owner.Items[index] = item; }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (Owner != null) Owner.Items.RemoveAt(index); }
        protected override void ClearItems()
        {
            base.ClearItems();
            if (Owner == null) return;
            string text = Owner.Text;
            Owner.Items.Clear();
            if (text.Length > 0) Owner.Text = text;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        /// <summary>The editor that shows these properties, or null in a grid's repository.</summary>
        protected internal Control OwnerEdit;
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        /// <summary>
        /// Only text boxes follow it: other editors ignore a set and read false, whereas any
        /// DevExpress editor can be made read-only.
        /// </summary>
        public bool ReadOnly
        {
            get { TextBoxBase text = OwnerEdit as TextBoxBase; return text != null && text.ReadOnly; }
            set { TextBoxBase text = OwnerEdit as TextBoxBase; if (text != null) text.ReadOnly = value; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly FormatInfo editFormat = new FormatInfo();
        private readonly DevExpress.XtraEditors.Mask.MaskProperties mask;
        public RepositoryItemTextEdit() { mask = new DevExpress.XtraEditors.Mask.MaskProperties(this); }

        /// <summary>How the editor (or a grid column's cells) shows a value set through EditValue.</summary>
        public FormatInfo DisplayFormat { get { return displayFormat; } }

        /// <summary>How the editor shows that value while it has the focus.</summary>
        public FormatInfo EditFormat { get { return editFormat; } }

        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get { return mask; } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    /// <summary>
    /// The properties of a button edit; as a grid column's ColumnEdit each cell shows a button: a click on it
    /// raises ButtonClick, a double-click on the cell DoubleClick (the cell's row is focused first).
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get { return buttons; } }
        public event ButtonPressedEventHandler ButtonClick;
        public event EventHandler DoubleClick;

        internal void RaiseButtonClick(object sender)
        {
            if (ButtonClick != null) ButtonClick(sender, new ButtonPressedEventArgs(buttons.Count > 0 ? buttons[0] : null));
        }

        internal void RaiseDoubleClick(object sender) { if (DoubleClick != null) DoubleClick(sender, EventArgs.Empty); }
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                ComboBox combo = OwnerEdit as ComboBox;
                if (combo != null) combo.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTimeProperties; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        public ComboBoxItemCollection Items { get { return items; } }
        internal void Attach(ComboBox owner) { OwnerEdit = owner; items.Owner = owner; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        private readonly AppearanceObject appearance = new AppearanceObject();
        private int columns;
        /// <summary>
        /// Only held: the group's border does not change with it, unlike DevExpress's.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public RadioGroupItemCollection Items { get { return items; } }
        public AppearanceObject Appearance { get { return appearance; } }

        /// <summary>The number of columns the buttons stand in; 0: one row, or one column in a group taller than wide.</summary>
        public int Columns
        {
            get { return columns; }
            set { columns = value; if (OwnerEdit != null) OwnerEdit.PerformLayout(); }
        }
    }

    /// <summary>
    /// The properties of a check box; as a grid column's ColumnEdit the column shows check boxes,
    /// a click raises Click and then turns the cell's value over (a null value counts as unchecked).
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public string Caption
        {
            get { return caption; }
            set { caption = value; if (OwnerEdit != null) OwnerEdit.Text = value; }
        }
        public StyleIndeterminate NullStyle { get; set; }
        /// <summary>
        /// Only held: the box stays a plain check box in no group, where DevExpress draws a radio
        /// and groups editors that share RadioGroupIndex.
        /// </summary>
        public int RadioGroupIndex { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public event EventHandler Click;

        internal void RaiseClick(object sender) { if (Click != null) Click(sender, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private object value;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties) { this.properties = properties; properties.OwnerEdit = this; }
        public RepositoryItemTextEdit Properties { get { return properties; } }

        /// <summary>The text; a value set here shows through Properties.DisplayFormat (EditFormat while focused).</summary>
        public object EditValue
        {
            // Always gives the text as a string; DevExpress's TextEdit gives back the value set,
            // so a number stays a number.
            get { return Text; }
            set { this.value = value; Text = (Focused ? properties.EditFormat : properties.DisplayFormat).GetDisplayText(value); }
        }

        protected override void OnEnter(EventArgs e) { Reformat(properties.DisplayFormat, properties.EditFormat); base.OnEnter(e); }
        protected override void OnLeave(EventArgs e) { Reformat(properties.EditFormat, properties.DisplayFormat); base.OnLeave(e); }

        /// <summary>Shows the value set through EditValue in the other format, unless the text was changed since.</summary>
        private void Reformat(FormatInfo from, FormatInfo to)
        {
            if (value != null && Text == from.GetDisplayText(value)) Text = to.GetDisplayText(value);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) { Multiline = true; ScrollBars = ScrollBars.Vertical; }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();
        private string pendingText;
        public ComboBoxEdit() { properties.Attach(this); }
        public RepositoryItemComboBox Properties { get { return properties; } }

        /// <summary>The text shown; a text that is not among the items yet is kept, and chosen when such an item is added.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                pendingText = DropDownStyle == ComboBoxStyle.DropDownList && SelectedIndex < 0 && !string.IsNullOrEmpty(value) ? value : null;
            }
        }

        internal void ItemAdded(object item)
        {
            if (pendingText != null && Convert.ToString(item) == pendingText) { SelectedItem = item; pendingText = null; }
        }

        /// <summary>The chosen item; for an ImageComboBoxItem, its Value.</summary>
        public object EditValue
        {
            get
            {
                ImageComboBoxItem item = SelectedItem as ImageComboBoxItem;
                if (item != null) return item.Value;
                return SelectedItem ?? Text;
            }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    ImageComboBoxItem item = Items[i] as ImageComboBoxItem;
                    if (Equals(Items[i], value) || (item != null && Equals(item.Value, value))) { SelectedIndex = i; return; }
                }
                SelectedIndex = -1;
                if (DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
            }
        }
    }

    /// <summary>A text box with a button beside it; a click on the button raises ButtonClick.</summary>
    public class ButtonEdit : UserControl
    {
        private readonly RepositoryItemButtonEdit properties = new RepositoryItemButtonEdit();
        private readonly TextBox text = new TextBox();
        private readonly Button button = new Button();

        public ButtonEdit()
        {
            properties.OwnerEdit = text;
            button.Text = "...";
            button.Dock = DockStyle.Right;
            button.Width = 22;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
            // There is always one "..." button, and a click passes the first of Properties.Buttons
            // (null if none). DevExpress shows that collection's buttons and passes the one
            // clicked.
            Controls.Add(button);
            Height = 21;
            button.Click += (sender, e) => OnButtonClick(new ButtonPressedEventArgs(properties.Buttons.Count > 0 ? properties.Buttons[0] : null));
            text.TextChanged += (sender, e) => OnTextChanged(e);
        }

        public RepositoryItemButtonEdit Properties { get { return properties; } }
        public event ButtonPressedEventHandler ButtonClick;

        [Browsable(true)]
        public override string Text { get { return text.Text; } set { text.Text = value; } }
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e) { if (ButtonClick != null) ButtonClick(this, e); }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { DropDownStyle = ComboBoxStyle.DropDownList; }
    }

    /// <summary>
    /// Radio buttons made from Properties.Items; SelectedIndex is the checked one (-1 for none),
    /// EditValue the checked item's Value (a value set before the items are there is chosen when they come).
    /// </summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private int selectedIndex = -1;
        private object pendingValue;

        public RadioGroup()
        {
            properties.OwnerEdit = this;
            properties.Items.Changed = BuildButtons;
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < properties.Items.Count ? properties.Items[selectedIndex].Value : pendingValue; }
            set
            {
                pendingValue = value;
                for (int i = 0; i < properties.Items.Count; i++)
                {
                    if (Equals(properties.Items[i].Value, value)) { pendingValue = null; SelectedIndex = i; return; }
                }
            }
        }

        private void BuildButtons()
        {
            Controls.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                RadioButton radio = new RadioButton { Text = properties.Items[i].Description, Checked = i == selectedIndex };
                radio.CheckedChanged += (sender, e) => { if (radio.Checked) SelectedIndex = index; };
                Controls.Add(radio);
            }
            if (pendingValue != null) EditValue = pendingValue;
            PerformLayout();
        }

        /// <summary>Puts the buttons in Properties.Columns columns; when 0, in one row, or in one column if the group is taller than wide.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int columns = properties.Columns > 0 ? properties.Columns : Height > Width ? 1 : Math.Max(1, Controls.Count);
            int width = properties.Columns > 0 || columns == 1 ? Math.Max(60, (ClientSize.Width - 8) / columns) : 120;
            int height = Math.Min(24, (ClientSize.Height - 4) / Math.Max(1, (Controls.Count + columns - 1) / columns));
            for (int i = 0; i < Controls.Count; i++) Controls[i].SetBounds(4 + (i % columns) * width, 2 + (i / columns) * height, width, height);
            base.OnLayout(levent);
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        public CheckEdit() { properties.OwnerEdit = this; }
        public RepositoryItemCheckEdit Properties { get { return properties; } }
        /// <summary>
        /// A null value reads as unchecked and the getter gives a bool; DevExpress's CheckEdit
        /// keeps null and shows it as indeterminate, as NullStyle says.
        /// </summary>
        public object EditValue { get { return Checked; } set { Checked = Convert.ToBoolean(value); } }
    }

    /// <summary>A date picker; EditValue is the date, or null when it shows none.</summary>
    public class DateEdit : DateTimePicker
    {
        private readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        private bool isNull;

        public DateEdit()
        {
            properties.OwnerEdit = this;
            Format = DateTimePickerFormat.Custom;
            ShowDate();
        }

        public RepositoryItemDateEdit Properties { get { return properties; } }

        public object EditValue
        {
            // Only the date part is given back; DevExpress's DateEdit keeps the time of a DateTime
            // set here.
            get { return isNull ? null : (object)Value.Date; }
            set
            {
                isNull = value == null || value == DBNull.Value || Convert.ToString(value) == "";
                if (!isNull) Value = Convert.ToDateTime(value);
                ShowDate();
            }
        }

        /// <summary>The date as a short date, "" when there is none.</summary>
        public override string Text
        {
            get { return isNull ? "" : Value.ToShortDateString(); }
            set { EditValue = value; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (isNull) { isNull = false; ShowDate(); }
            base.OnValueChanged(eventargs);
        }

        private void ShowDate()
        {
            CustomFormat = isNull ? " " : System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }
    }

    /// <summary>A picture box; EditValue is the picture (an Image, or the bytes of one).</summary>
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        public PictureEdit() { properties.OwnerEdit = this; SizeMode = PictureBoxSizeMode.Zoom; }
        public RepositoryItemPictureEdit Properties { get { return properties; } }

        public object EditValue
        {
            get { return Image; }
            set
            {
                byte[] bytes = value as byte[];
                if (bytes != null) { Image = Image.FromStream(new System.IO.MemoryStream(bytes)); return; }
                Image = value as Image;
            }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly AppearanceObject appearance = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public AppearanceObject Appearance { get { return appearance; } }
        /// <summary>
        /// Only held: the panel's own border stays, unlike DevExpress's PanelControl.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>An editor's input mask; a numeric mask ("N00", "N2", "F2") gives a spin its decimal places.</summary>
    public class MaskProperties
    {
        private readonly RepositoryItem owner;
        private string editMask;
        internal MaskProperties(RepositoryItem owner) { this.owner = owner; }

        public string EditMask
        {
            get { return editMask; }
            set
            {
                // Only a numeric mask on a spin has an effect; any other mask limits no input,
                // unlike DevExpress's.
                editMask = value;
                NumericUpDown spin = owner.OwnerEdit as NumericUpDown;
                int decimals;
                if (spin != null && value != null && value.Length > 1 && "NnFf".IndexOf(value[0]) >= 0 && int.TryParse(value.Substring(1), out decimals))
                {
                    spin.DecimalPlaces = decimals;
                    spin.ThousandsSeparator = char.ToUpper(value[0]) == 'N';
                }
            }
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Named by no form: here only so that the namespace the forms import exists.</summary>
    public abstract class BaseEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Repository;

    /// <summary>A number editor on NumericUpDown; EditValue and Value are its decimal.</summary>
    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();
        /// <summary>
        /// Minimum stays at NumericUpDown's 0, so a negative number is raised to 0; DevExpress's
        /// spin, with both limits 0 by default, takes any number.
        /// </summary>
        public SpinEdit() { properties.OwnerEdit = this; Maximum = decimal.MaxValue; }
        public RepositoryItemSpinEdit Properties { get { return properties; } }
        public object EditValue { get { return Value; } set { Value = Convert.ToDecimal(value); } }

        /// <summary>Mono's spin may lose a typed number when the focus leaves it: the number is taken then.</summary>
        protected override void OnLeave(EventArgs e)
        {
            UserEdit = true;
            ValidateEditText();
            base.OnLeave(e);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private bool isFloatValue = true;

        /// <summary>Whether the spin takes decimals; false keeps whole numbers.</summary>
        public bool IsFloatValue
        {
            get { return isFloatValue; }
            set { isFloatValue = value; NumericUpDown spin = OwnerEdit as NumericUpDown; if (spin != null) spin.DecimalPlaces = value ? 2 : 0; }
        }
    }
}
