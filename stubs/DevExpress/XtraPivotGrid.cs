// Stand-in for DevExpress.XtraPivotGrid (commercial DevExpress WinForms suite, not served by any registry here).
// For now only what the decision-model forms need: the namespaces they import, each with its smallest real type.
namespace DevExpress.XtraPivotGrid
{
    /// <summary>Where a field stands in a pivot grid.</summary>
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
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
    public enum PivotGridStringId { GrandTotal, Total }
}

namespace DevExpress.XtraPivotGrid.ViewInfo
{
    /// <summary>Named by no form: here only so that the namespace the forms import exists.</summary>
    public class PivotGridViewInfo
    {
    }
}
