// Stand-in for DevExpress.XtraPivotGrid (commercial DevExpress WinForms suite, not served by any registry here):
// PivotGridControl is a read-only DataGridView that cross-tabulates its DataSource: the distinct values of the
// RowArea field down (first appearance order, under the field's caption), those of the ColumnArea field across,
// in each cell the DataArea field summed over the matching records and shown with its CellFormat.FormatString.
// It is built again when the DataSource is set, a field is added or a field's Area, FieldName or Caption changes.
// ExportToXls / ExportToRtf / ExportToHtml write the table shown (an HTML table under the .xls name, an RTF table).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>Where a field stands in a pivot grid.</summary>
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public class PivotGridFieldOptions
    {
        public DefaultBoolean AllowDrag { get; set; }
    }

    /// <summary>The format of a data field's cells.</summary>
    public class PivotCellFormat
    {
        public string FormatString { get; set; }
    }

    public class PivotGridFieldAppearances
    {
        private readonly AppearanceObject value = new AppearanceObject();
        /// <summary>The field's values (for a column field, the column headers).</summary>
        public AppearanceObject Value { get { return value; } }
    }

    /// <summary>Which header panels and grand totals are shown: the grid draws neither, so these only hold their values.</summary>
    public class PivotGridOptionsView
    {
        public bool ShowColumnHeaders { get; set; }
        public bool ShowDataHeaders { get; set; }
        public bool ShowFilterHeaders { get; set; }
        public bool ShowRowGrandTotals { get; set; }
        public bool ShowColumnGrandTotals { get; set; }
    }

    public class PivotGridField : Component
    {
        private readonly PivotGridFieldOptions options = new PivotGridFieldOptions();
        private readonly PivotCellFormat cellFormat = new PivotCellFormat();
        private readonly PivotGridFieldAppearances appearance = new PivotGridFieldAppearances();
        private PivotArea area = PivotArea.FilterArea;
        private string fieldName;
        private string caption;
        internal PivotGridControl Grid;

        /// <summary>Setting it lays the owner grid out again.</summary>
        public PivotArea Area
        {
            get { return area; }
            set { area = value; if (Grid != null) Grid.RefreshData(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; if (Grid != null) Grid.RefreshData(); }
        }

        /// <summary>The header shown; the FieldName when empty.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
            set { caption = value; if (Grid != null) Grid.RefreshData(); }
        }

        public string Name { get; set; }
        public bool TopValueShowOthers { get; set; }
        public PivotGridFieldOptions Options { get { return options; } }
        public PivotCellFormat CellFormat { get { return cellFormat; } }
        public PivotGridFieldAppearances Appearance { get { return appearance; } }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        private readonly PivotGridControl grid;
        internal PivotGridFieldCollection(PivotGridControl grid) { this.grid = grid; }

        protected override void InsertItem(int index, PivotGridField item) { base.InsertItem(index, item); item.Grid = grid; grid.RefreshData(); }
        protected override void RemoveItem(int index) { this[index].Grid = null; base.RemoveItem(index); grid.RefreshData(); }
        protected override void ClearItems() { foreach (PivotGridField field in this) field.Grid = null; base.ClearItems(); grid.RefreshData(); }
    }

    public class PivotGridControl : DataGridView
    {
        private readonly DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
        private readonly PivotGridFieldCollection fields;
        private readonly PivotGridOptionsView optionsView = new PivotGridOptionsView();
        private object dataSource;

        public PivotGridControl()
        {
            fields = new PivotGridFieldCollection(this);
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            BackgroundColor = System.Drawing.SystemColors.Window;
        }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public PivotGridFieldCollection Fields { get { return fields; } }
        public PivotGridOptionsView OptionsView { get { return optionsView; } }

        /// <summary>The records (a DataTable or DataView); setting it, even to the same table refilled, builds the table again.</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshData(); }
        }

        private PivotGridField FieldIn(PivotArea area)
        {
            return fields.FirstOrDefault(f => f.Area == area && !string.IsNullOrEmpty(f.FieldName));
        }

        private static object ValueOf(DataRowView record, PivotGridField field)
        {
            if (field == null || !record.Row.Table.Columns.Contains(field.FieldName)) return string.Empty;
            return record[field.FieldName];
        }

        private static decimal? NumberOf(object value)
        {
            if (value == null || value == DBNull.Value) return null;
            try { return Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return null; }
            catch (InvalidCastException) { return null; }
            catch (OverflowException) { return null; }
        }

        /// <summary>Cross-tabulates the source again into the cells shown.</summary>
        public void RefreshData()
        {
            Rows.Clear();
            Columns.Clear();
            DataTable table = dataSource as DataTable;
            DataView records = table != null ? table.DefaultView : dataSource as DataView;
            if (records == null) return;
            PivotGridField rowField = FieldIn(PivotArea.RowArea);
            PivotGridField columnField = FieldIn(PivotArea.ColumnArea);
            PivotGridField dataField = FieldIn(PivotArea.DataArea);

            List<object> rowKeys = new List<object>();
            List<object> columnKeys = new List<object>();
            Dictionary<Tuple<object, object>, decimal> sums = new Dictionary<Tuple<object, object>, decimal>();
            foreach (DataRowView record in records)
            {
                object rowKey = ValueOf(record, rowField);
                object columnKey = ValueOf(record, columnField);
                if (!rowKeys.Contains(rowKey)) rowKeys.Add(rowKey);
                if (!columnKeys.Contains(columnKey)) columnKeys.Add(columnKey);
                decimal? number = dataField == null ? null : NumberOf(ValueOf(record, dataField));
                if (number == null) continue;
                Tuple<object, object> key = Tuple.Create(rowKey, columnKey);
                decimal sum;
                sums.TryGetValue(key, out sum);
                sums[key] = sum + number.Value;
            }
            if (rowKeys.Count == 0) return;

            string format = dataField == null ? null : dataField.CellFormat.FormatString;
            DataGridViewContentAlignment headerAlignment = DataGridViewContentAlignment.MiddleLeft;
            if (columnField != null && columnField.Appearance.Value.Options.UseTextOptions)
            {
                HorzAlignment align = columnField.Appearance.Value.TextOptions.HAlignment;
                headerAlignment = align == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : align == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
            DataGridViewTextBoxColumn labels = new DataGridViewTextBoxColumn();
            labels.HeaderText = rowField != null ? rowField.Caption : string.Empty;
            labels.Frozen = true;
            labels.SortMode = DataGridViewColumnSortMode.NotSortable;
            Columns.Add(labels);
            List<string> headers = columnField == null
                ? new List<string> { dataField != null ? dataField.Caption : string.Empty }
                : columnKeys.Select(k => Convert.ToString(k)).ToList();
            foreach (string header in headers)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = header;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.Style.Alignment = headerAlignment;
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                column.DefaultCellStyle.Format = format;
                Columns.Add(column);
            }

            // 各行：行标签、各列之和
            foreach (object rowKey in rowKeys)
            {
                object[] cells = new object[Columns.Count];
                cells[0] = Convert.ToString(rowKey);
                for (int c = 0; c < Columns.Count - 1; c++)
                {
                    decimal sum;
                    cells[c + 1] = sums.TryGetValue(Tuple.Create(rowKey, columnKeys[c]), out sum) ? (object)sum : null;
                }
                Rows.Add(cells);
            }
        }

        /// <summary>The table shown as text: the header line first, then the rows, each cell as displayed.</summary>
        private List<string[]> ShownText()
        {
            List<string[]> lines = new List<string[]>();
            if (Columns.Count == 0) return lines;
            lines.Add(Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText ?? string.Empty).ToArray());
            foreach (DataGridViewRow row in Rows)
                lines.Add(row.Cells.Cast<DataGridViewCell>().Select(c => CellText(c.Value, c.OwningColumn.DefaultCellStyle.Format)).ToArray());
            return lines;
        }

        private static string CellText(object value, string format)
        {
            IFormattable number = value as IFormattable;
            if (number != null && !string.IsNullOrEmpty(format)) return number.ToString(format, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        private string HtmlTable()
        {
            StringBuilder html = new StringBuilder("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\r\n");
            List<string[]> lines = ShownText();
            for (int r = 0; r < lines.Count; r++)
            {
                html.Append("<tr>");
                for (int c = 0; c < lines[r].Length; c++)
                {
                    string tag = r == 0 ? "th" : "td";
                    string align = r == 0 ? "center" : c == 0 ? "left" : "right";
                    html.Append("<" + tag + " align=\"" + align + "\">" + WebUtility.HtmlEncode(lines[r][c]) + "</" + tag + ">");
                }
                html.Append("</tr>\r\n");
            }
            return html.Append("</table>\r\n").ToString();
        }

        /// <summary>Writes the table shown as an HTML page.</summary>
        public void ExportToHtml(string filePath)
        {
            File.WriteAllText(filePath, "<html>\r\n<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head>\r\n<body>\r\n"
                + HtmlTable() + "</body>\r\n</html>\r\n", new UTF8Encoding(true));
        }

        /// <summary>Writes the table shown as an HTML table Excel opens as a worksheet.</summary>
        public void ExportToXls(string filePath)
        {
            File.WriteAllText(filePath, "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns=\"http://www.w3.org/TR/REC-html40\">\r\n"
                + "<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><meta name=ProgId content=Excel.Sheet></head>\r\n<body>\r\n"
                + HtmlTable() + "</body>\r\n</html>\r\n", new UTF8Encoding(true));
        }

        private static string RtfText(string text)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '\\' || ch == '{' || ch == '}') rtf.Append('\\').Append(ch);
                else if (ch > 127) rtf.Append("\\u" + (short)ch + "?");
                else rtf.Append(ch);
            }
            return rtf.ToString();
        }

        /// <summary>Writes the table shown as an RTF document holding one table.</summary>
        public void ExportToRtf(string filePath)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg936\\deff0{\\fonttbl{\\f0\\fnil\\fcharset134 SimSun;}}\\uc1\\f0\\fs20\r\n");
            List<string[]> lines = ShownText();
            for (int r = 0; r < lines.Count; r++)
            {
                rtf.Append("\\trowd\\trgaph60");
                for (int c = 0; c < lines[r].Length; c++)
                    rtf.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx" + (2400 + c * 1600));
                rtf.Append("\r\n");
                for (int c = 0; c < lines[r].Length; c++)
                {
                    string align = r == 0 ? "\\qc" : c == 0 ? "\\ql" : "\\qr";
                    rtf.Append("\\pard\\intbl" + align + (r == 0 ? "\\b " : " ") + RtfText(lines[r][c]) + (r == 0 ? "\\b0" : "") + "\\cell\r\n");
                }
                rtf.Append("\\row\r\n");
            }
            File.WriteAllText(filePath, rtf.Append("\\pard\\par\r\n}\r\n").ToString(), Encoding.ASCII);
        }
    }
}

namespace DevExpress.XtraPivotGrid.Data
{
    /// <summary>Named by no form: here only so that the namespace the forms import exists.</summary>
    public class PivotGridData
    {
    }
}

namespace DevExpress.XtraPivotGrid.Drawing
{
    /// <summary>Named by no form: here only so that the namespace the forms import exists.</summary>
    public class PivotHeaderObjectPainter
    {
    }
}

namespace DevExpress.XtraPivotGrid.Localization
{
    /// <summary>Named by no form: here only so that the namespace the forms import exists.</summary>
    public enum PivotGridStringId { GrandTotal }
}

namespace DevExpress.XtraPivotGrid.ViewInfo
{
    /// <summary>Named by no form: here only so that the namespace the forms import exists.</summary>
    public class PivotGridViewInfo
    {
    }
}
