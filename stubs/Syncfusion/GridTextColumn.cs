// Stand-in for Syncfusion's WPF grid column GridTextColumn (a paid suite no package registry
// serves), written from what this project calls; all its members are on GridColumn.
namespace Syncfusion.UI.Xaml.Grid
{
    public class GridTextColumn : GridColumn
    {
    }
}
