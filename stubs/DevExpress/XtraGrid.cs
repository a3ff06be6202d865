// Stand-in for DevExpress.XtraGrid (commercial DevExpress WinForms suite, not served by any registry here):
// GridControl is a DataGridView that shows its DataSource through the columns of its main GridView
// (FieldName, Caption, Visible, VisibleIndex, AllowEdit); row handles are the rows shown.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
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
        }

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
            base.OnDataSourceChanged(e);
        }

        /// <summary>Makes the shown columns from the visible columns of the main view.</summary>
        internal void BuildColumns()
        {
            GridView view = mainView as GridView;
            if (view == null) return;
            Columns.Clear();
            foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn shown = new DataGridViewTextBoxColumn();
                shown.Name = column.FieldName;
                shown.DataPropertyName = column.FieldName;
                shown.HeaderText = column.Caption;
                shown.ReadOnly = !column.OptionsColumn.AllowEdit;
                if (column.Width > 0) shown.Width = column.Width;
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
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly AppearanceObject appearanceHeader = new AppearanceObject();
        private readonly AppearanceObject appearanceCell = new AppearanceObject();
        private int visibleIndex = -1;
        private bool visible;

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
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
        public void AddRange(GridColumn[] columns) { foreach (GridColumn column in columns) Add(column); }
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

    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsSelection optionsSelection;

        public GridView() { optionsSelection = new GridOptionsSelection(this); }

        public GridColumnCollection Columns { get { return columns; } }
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
            }
        }

        /// <summary>The selected rows; the focused row counts as selected.</summary>
        public int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            List<int> rows = new List<int>();
            if (optionsSelection.MultiSelect)
            {
                foreach (DataGridViewRow row in GridControl.SelectedRows) rows.Add(row.Index);
                rows.Sort();
            }
            if (rows.Count == 0 && FocusedRowHandle >= 0) rows.Add(FocusedRowHandle);
            return rows.ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public DataRow GetDataRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return null;
            DataRowView view = GridControl.Rows[rowHandle].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }
    }
}
