// Stand-in for Syncfusion's WPF grid enum GridLinesVisibility (a paid suite no package registry
// serves), written from what this project uses (Both, Vertical) plus the other two lines choices.
namespace Syncfusion.UI.Xaml.Grid
{
    public enum GridLinesVisibility
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
