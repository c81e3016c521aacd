// Stand-in for Syncfusion's WPF chart axis NumericalAxis (a paid suite no package registry
// serves), written from what this project calls: <NumericalAxis Header="..."/>.
namespace Syncfusion.UI.Xaml.Charts
{
    public class NumericalAxis : ChartAxis
    {
    }
}
