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

    /// <summary>An item of an image combo: the editor's value is Value, the text shown is Description.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) { Value = value; }
        public ImageComboBoxItem(object value, int imageIndex) { Value = value; }
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public object Value { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    /// <summary>The items of a combo; while a combo editor owns it, it is that editor's list.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal ComboBox Owner;
        public void AddRange(object[] items) { foreach (object item in items) Add(item); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); if (Owner != null) Owner.Items.Insert(index, item); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); if (Owner != null) Owner.Items[index] = item; }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (Owner != null) Owner.Items.RemoveAt(index); }
        protected override void ClearItems() { base.ClearItems(); if (Owner != null) Owner.Items.Clear(); }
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
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get { return buttons; } }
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

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        public ComboBoxItemCollection Items { get { return items; } }
        internal void Attach(ComboBox owner) { OwnerEdit = owner; items.Owner = owner; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        public BorderStyles BorderStyle { get; set; }
        public RadioGroupItemCollection Items { get { return items; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public string Caption
        {
            get { return caption; }
            set { caption = value; if (OwnerEdit != null) OwnerEdit.Text = value; }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties) { this.properties = properties; properties.OwnerEdit = this; }
        public RepositoryItemTextEdit Properties { get { return properties; } }
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) { Multiline = true; ScrollBars = ScrollBars.Vertical; }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();
        public ComboBoxEdit() { properties.Attach(this); }
        public RepositoryItemComboBox Properties { get { return properties; } }

        /// <summary>The chosen item; for an ImageComboBoxItem, its Value.</summary>
        public object EditValue
        {
            get
            {
                ImageComboBoxItem item = SelectedItem as ImageComboBoxItem;
                if (item != null) return item.Value;
                return SelectedItem ?? (object)Text;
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

        /// <summary>Clicks the button, as the user does.</summary>
        public void PerformClick() { button.PerformClick(); }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e) { if (ButtonClick != null) ButtonClick(this, e); }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { DropDownStyle = ComboBoxStyle.DropDownList; }
    }

    /// <summary>Radio buttons made from Properties.Items; SelectedIndex is the checked one (-1 for none).</summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private int selectedIndex = -1;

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

        private void BuildButtons()
        {
            Controls.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                RadioButton radio = new RadioButton { Text = properties.Items[i].Description, AutoSize = true, Left = 4 + i * 120, Top = 2 };
                radio.CheckedChanged += (sender, e) => { if (radio.Checked) SelectedIndex = index; };
                Controls.Add(radio);
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        public CheckEdit() { properties.OwnerEdit = this; }
        public RepositoryItemCheckEdit Properties { get { return properties; } }
        public object EditValue { get { return Checked; } set { Checked = Convert.ToBoolean(value); } }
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
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : Panel
    {
    }
}
