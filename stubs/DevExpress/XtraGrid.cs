// Stand-in for DevExpress.XtraGrid (commercial DevExpress WinForms suite, not served by any registry here):
// GridControl is a DataGridView that shows its DataSource through the columns of its main GridView
// (FieldName, Caption, Visible, VisibleIndex, AllowEdit); row handles are the rows shown, in the order of
// the view's SortInfo. A column whose ColumnEdit is a RepositoryItemCheckEdit shows check boxes: a click
// raises the item's Click and turns the value over in the bound table at once. A column whose ColumnEdit is a
// plain RepositoryItemButtonEdit shows a button at the right of each cell: a click on it raises the item's
// ButtonClick, a double-click elsewhere on the cell its DoubleClick. A RepositoryItemTextEdit's
// DisplayFormat.FormatString formats the column's cells; an UnboundType of a number takes only numbers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControlNavigator
    {
        public string Name { get; set; }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem item in items) Add(item); }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView view in views) Add(view); }
    }

    public class GridControl : DataGridView
    {
        private readonly GridControlNavigator embeddedNavigator = new GridControlNavigator();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();
        private readonly DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
        private BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = System.Drawing.SystemColors.Window;
            CellFormatting += OnCheckCellFormatting;
            CellClick += OnCheckCellClick;
            CellPainting += OnButtonCellPainting;
            CellMouseClick += OnButtonCellMouseClick;
            CellMouseDoubleClick += OnButtonCellMouseDoubleClick;
            CellValidating += OnUnboundCellValidating;
        }

        /// <summary>The width of the button a button edit cell shows at its right.</summary>
        private const int ButtonWidth = 18;

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public GridControlNavigator EmbeddedNavigator { get { return embeddedNavigator; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) value.GridControl = this; BuildColumns(); }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            BuildColumns();
            GridView view = mainView as GridView;
            if (view != null) view.ApplySort();
            base.OnDataSourceChanged(e);
            if (boundList != null) boundList.ListChanged -= OnBoundListChanged;
            boundList = BoundView;
            if (boundList != null) boundList.ListChanged += OnBoundListChanged;
            OnBoundListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private IBindingList boundList;

        /// <summary>Rows bound while none is selected: as in DevExpress, the focused one is.</summary>
        private void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemAdded && e.ListChangedType != ListChangedType.Reset) return;
            if (MultiSelect && Rows.Count > 0 && SelectedRows.Count == 0) Rows[CurrentRow != null ? CurrentRow.Index : 0].Selected = true;
        }

        /// <summary>The view of the rows shown: the DataSource itself or its table's DefaultView.</summary>
        internal DataView BoundView
        {
            get
            {
                DataTable table = DataSource as DataTable;
                return table != null ? table.DefaultView : DataSource as DataView;
            }
        }

        private RepositoryItemCheckEdit CheckEditOf(int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= Columns.Count) return null;
            GridColumn column = Columns[columnIndex].Tag as GridColumn;
            return column == null ? null : column.ColumnEdit as RepositoryItemCheckEdit;
        }

        private static bool IsChecked(object value)
        {
            if (value == null || value == DBNull.Value) return false;
            if (value is bool) return (bool)value;
            string text = Convert.ToString(value).Trim();
            bool flag;
            if (bool.TryParse(text, out flag)) return flag;
            decimal number;
            return decimal.TryParse(text, out number) && number != 0;
        }

        private void OnCheckCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || CheckEditOf(e.ColumnIndex) == null) return;
            e.Value = IsChecked(e.Value);
            e.FormattingApplied = true;
        }

        /// <summary>A click on a check cell: Click, then the value turned over in the bound row.</summary>
        private void OnCheckCellClick(object sender, DataGridViewCellEventArgs e)
        {
            RepositoryItemCheckEdit edit = CheckEditOf(e.ColumnIndex);
            if (e.RowIndex < 0 || edit == null) return;
            GridColumn column = (GridColumn)Columns[e.ColumnIndex].Tag;
            DataRowView rowView = Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (!column.OptionsColumn.AllowEdit || rowView == null) return;
            DataRow row = rowView.Row;
            edit.RaiseClick(this);
            if (row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted) return;
            bool value = !IsChecked(row[column.FieldName]);
            Type type = row.Table.Columns[column.FieldName].DataType;
            if (type == typeof(bool)) row[column.FieldName] = value;
            else if (type == typeof(string)) row[column.FieldName] = value ? "1" : "0";
            else row[column.FieldName] = Convert.ChangeType(value ? 1 : 0, type);
            if (row.HasVersion(DataRowVersion.Proposed)) row.EndEdit();
        }

        /// <summary>Mono binds the rows again when the handle is made, selecting the first one only: the focused and selected rows stay as they were.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            int current = CurrentCell != null ? CurrentCell.RowIndex : -1;
            int[] selected = SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToArray();
            ColumnView view = mainView as ColumnView;
            bool cleared = view != null && view.SelectionCleared;
            int count = Rows.Count;
            base.OnHandleCreated(e);
            if (count == 0 || count != Rows.Count) return;
            if (current >= 0 && (CurrentCell == null || CurrentCell.RowIndex != current))
            {
                DataGridViewCell cell = Rows[current].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) CurrentCell = cell;
            }
            ClearSelection();
            foreach (int index in selected) Rows[index].Selected = true;
            if (view != null) view.SelectionCleared = cleared;
        }

        /// <summary>Ctrl+click turns the selection of one row over (Mono's grid would clear the whole selection).</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (MultiSelect && ModifierKeys == Keys.Control && e.Button == MouseButtons.Left && hit.RowIndex >= 0)
            {
                Rows[hit.RowIndex].Selected = !Rows[hit.RowIndex].Selected;
                return;
            }
            base.OnMouseDown(e);
        }

        /// <summary>The selection changed: rows the user or the program selected count again.</summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            ColumnView view = mainView as ColumnView;
            if (view != null && SelectedRows.Count > 0) view.SelectionCleared = false;
            base.OnSelectionChanged(e);
        }

        /// <summary>The button edit of the column, when it is a plain one (combos, dates and spins derive from it but show no button here).</summary>
        private RepositoryItemButtonEdit ButtonEditOf(int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= Columns.Count) return null;
            GridColumn column = Columns[columnIndex].Tag as GridColumn;
            return column != null && column.ColumnEdit != null && column.ColumnEdit.GetType() == typeof(RepositoryItemButtonEdit)
                ? (RepositoryItemButtonEdit)column.ColumnEdit : null;
        }

        private void OnButtonCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || ButtonEditOf(e.ColumnIndex) == null || e.CellBounds.Width <= ButtonWidth) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            System.Drawing.Rectangle button = new System.Drawing.Rectangle(e.CellBounds.Right - ButtonWidth - 1, e.CellBounds.Top + 1, ButtonWidth, e.CellBounds.Height - 3);
            ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, "...", Font, button, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }

        /// <summary>A click on a button edit cell's button: the row is focused, then ButtonClick.</summary>
        private void OnButtonCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            RepositoryItemButtonEdit edit = ButtonEditOf(e.ColumnIndex);
            if (e.RowIndex < 0 || edit == null || e.Button != MouseButtons.Left) return;
            if (e.X < GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Width - ButtonWidth - 1) return;
            FocusCell(e.ColumnIndex, e.RowIndex);
            edit.RaiseButtonClick(this);
        }

        /// <summary>A double-click on a button edit cell (not on its button): the row is focused, then DoubleClick.</summary>
        private void OnButtonCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            RepositoryItemButtonEdit edit = ButtonEditOf(e.ColumnIndex);
            if (e.RowIndex < 0 || edit == null || e.Button != MouseButtons.Left) return;
            if (e.X >= GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Width - ButtonWidth - 1) return;
            FocusCell(e.ColumnIndex, e.RowIndex);
            edit.RaiseDoubleClick(this);
        }

        /// <summary>Makes the cell current (ending an edit), so that the handlers find its row focused and selected.</summary>
        private void FocusCell(int columnIndex, int rowIndex)
        {
            if (IsCurrentCellInEditMode) EndEdit();
            if (CurrentCell == null || CurrentCell.RowIndex != rowIndex) CurrentCell = this[columnIndex, rowIndex];
            if (!Rows[rowIndex].Selected) { if (!MultiSelect) ClearSelection(); Rows[rowIndex].Selected = true; }
        }

        /// <summary>A cell of a column whose UnboundType is a number keeps its editor until it holds a number (or nothing).</summary>
        private void OnUnboundCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count || !IsCurrentCellInEditMode) return;
            GridColumn column = Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null || (column.UnboundType != UnboundColumnType.Decimal && column.UnboundType != UnboundColumnType.Integer)) return;
            string text = Convert.ToString(e.FormattedValue).Trim();
            decimal number;
            if (text.Length > 0 && (!decimal.TryParse(text, out number) || (column.UnboundType == UnboundColumnType.Integer && number != decimal.Truncate(number)))) e.Cancel = true;
        }

        /// <summary>Makes the shown columns from the visible columns of the main view.</summary>
        internal void BuildColumns()
        {
            GridView view = mainView as GridView;
            if (view == null) return;
            Columns.Clear();
            foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                bool check = column.ColumnEdit is RepositoryItemCheckEdit;
                DataGridViewColumn shown = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                shown.Tag = column;
                shown.Name = column.FieldName;
                shown.DataPropertyName = column.FieldName;
                shown.HeaderText = column.Caption;
                shown.ReadOnly = check || !column.OptionsColumn.AllowEdit;
                if (column.Width > 0) shown.Width = column.Width;
                RepositoryItemTextEdit text = column.ColumnEdit as RepositoryItemTextEdit;
                if (text != null && !string.IsNullOrEmpty(text.DisplayFormat.FormatString)) shown.DefaultCellStyle.Format = text.DisplayFormat.NetFormatString;
                Columns.Add(shown);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = true; AllowFocus = true; }
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowSize { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
    }

    public class GridColumn : Component
    {
        private string caption;
        private string fieldName;
        internal GridView View;
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly AppearanceObject appearanceHeader = new AppearanceObject();
        private readonly AppearanceObject appearanceCell = new AppearanceObject();
        private int visibleIndex = -1;
        private bool visible;

        public string Caption
        {
            get { return caption; }
            set { caption = value; if (View != null) View.ColumnsChanged(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; if (View != null) View.ColumnsChanged(); }
        }

        public string Name { get; set; }
        public int Width { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>The type of the column's values; a number type makes the grid take only numbers in its cells.</summary>
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (!value) visibleIndex = -1; }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column bound to the field, or null.</summary>
        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn column in columns) Add(column); }

        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = view; }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>The columns the rows are sorted by, first one first.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly GridView view;
        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }
        public void AddRange(GridColumnSortInfo[] sortInfos) { foreach (GridColumnSortInfo info in sortInfos) Add(info); }
        protected override void InsertItem(int index, GridColumnSortInfo item) { base.InsertItem(index, item); view.ApplySort(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A view of rows: its row handles are the rows the grid shows.</summary>
    public abstract class ColumnView : BaseView
    {
        /// <summary>Set by ClearSelection: no row counts as selected until one is selected again.</summary>
        internal bool SelectionCleared;

        /// <summary>The selected rows, in order.</summary>
        public abstract int[] GetSelectedRows();

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public DataRow GetDataRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return null;
            DataRowView view = GridControl.Rows[rowHandle].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;
        internal GridOptionsSelection(GridView view) { this.view = view; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; if (view.GridControl != null) view.GridControl.MultiSelect = value; }
        }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : ColumnView
    {
        private readonly GridColumnCollection columns;
        private readonly GridColumnSortInfoCollection sortInfo;
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsSelection optionsSelection;

        public GridView()
        {
            optionsSelection = new GridOptionsSelection(this);
            columns = new GridColumnCollection(this);
            sortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridColumnSortInfoCollection SortInfo { get { return sortInfo; } }

        /// <summary>The rows shown.</summary>
        public int RowCount { get { return GridControl == null ? 0 : GridControl.Rows.Count; } }

        /// <summary>The data rows shown (the view groups nothing, so all of them).</summary>
        public int DataRowCount { get { return RowCount; } }

        /// <summary>Removes the row from the bound table.</summary>
        public void DeleteRow(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null) row.Table.Rows.Remove(row);
        }

        /// <summary>Sorts the rows shown by SortInfo (columns whose field the bound table lacks are left out).</summary>
        internal void ApplySort()
        {
            DataView shown = GridControl == null ? null : GridControl.BoundView;
            if (shown == null || shown.Table == null || sortInfo.Count == 0) return;
            shown.Sort = string.Join(", ", sortInfo
                .Where(i => i.Column != null && !string.IsNullOrEmpty(i.Column.FieldName) && i.SortOrder != ColumnSortOrder.None && shown.Table.Columns.Contains(i.Column.FieldName))
                .Select(i => "[" + i.Column.FieldName + "]" + (i.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
        }

        /// <summary>A column's caption or field changed: the grid shows its columns again.</summary>
        internal void ColumnsChanged()
        {
            if (GridControl != null && GridControl.MainView == this) GridControl.BuildColumns();
        }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }

        /// <summary>The focused row shown, or -1 when the grid shows none.</summary>
        public int FocusedRowHandle
        {
            get
            {
                if (GridControl == null || GridControl.Rows.Count == 0) return -1;
                return GridControl.CurrentRow != null ? GridControl.CurrentRow.Index : 0;
            }
            set
            {
                if (GridControl == null || value < 0 || value >= GridControl.Rows.Count) return;
                DataGridViewCell cell = GridControl.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) GridControl.CurrentCell = cell;
                GridControl.ClearSelection();
                GridControl.Rows[value].Selected = true;
                SelectionCleared = false;
            }
        }

        /// <summary>The selected rows; with MultiSelect off, the focused row counts as selected when none is (unless ClearSelection was called).</summary>
        public override int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            List<int> rows = new List<int>();
            if (optionsSelection.MultiSelect)
            {
                foreach (DataGridViewRow row in GridControl.SelectedRows) rows.Add(row.Index);
                rows.Sort();
            }
            else if (!SelectionCleared && FocusedRowHandle >= 0) rows.Add(FocusedRowHandle);
            return rows.ToArray();
        }

        /// <summary>Unselects all rows; the focused row no longer counts as selected.</summary>
        public void ClearSelection()
        {
            if (GridControl != null) GridControl.ClearSelection();
            SelectionCleared = true;
        }

        /// <summary>Selects the row too (with MultiSelect off, instead of the selected one).</summary>
        public void SelectRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return;
            GridControl.Rows[rowHandle].Selected = true;
            SelectionCleared = false;
        }

        /// <summary>Selects all rows (with MultiSelect on).</summary>
        public void SelectAll()
        {
            if (GridControl == null || !optionsSelection.MultiSelect) return;
            GridControl.SelectAll();
            SelectionCleared = false;
        }

        /// <summary>Writes the value into the column's field of the row's bound table row.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName) || !row.Table.Columns.Contains(fieldName)) return;
            if (GridControl.IsCurrentCellInEditMode) GridControl.EndEdit();
            row[fieldName] = value ?? DBNull.Value;
            if (row.HasVersion(DataRowVersion.Proposed)) row.EndEdit();
        }
    }
}
