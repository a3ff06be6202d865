// Stand-in for DevExpress.XtraCharts (commercial DevExpress WinForms suite, not served by any registry here).
// The forms import the namespace and name nothing from it; the chart kinds are its smallest real type.
namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, Point, Line, StepLine, Area, Pie, Doughnut }
}
