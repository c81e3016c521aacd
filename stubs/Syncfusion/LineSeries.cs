// Stand-in for Syncfusion's WPF chart series LineSeries (a paid suite no package registry
// serves), written from what this project calls: ItemsSource, XBindingPath, YBindingPath,
// ShowTooltip, TooltipTemplate, AnimationDuration and EnableAnimation (all on ChartSeries).
namespace Syncfusion.UI.Xaml.Charts
{
    public class LineSeries : ChartSeries
    {
    }
}
