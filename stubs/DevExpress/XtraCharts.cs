// Stand-in for DevExpress.XtraCharts (commercial DevExpress WinForms suite, not served by any registry here).
// The forms import the namespace and name nothing from it: one chart kind is enough for it to exist.
namespace DevExpress.XtraCharts
{
    /// <summary>
    /// DevExpress's ViewType has many more kinds than Bar.
    /// </summary>
    public enum ViewType { Bar }
}
