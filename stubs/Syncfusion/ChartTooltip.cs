// Stand-in for Syncfusion's WPF chart ChartTooltip (a paid suite no package registry serves),
// written from what this project calls: the ShowDuration attached property, set through
// ChartTooltip.SetShowDuration(series, milliseconds).
using System.Windows;

namespace Syncfusion.UI.Xaml.Charts
{
    public static class ChartTooltip
    {
        public static readonly DependencyProperty ShowDurationProperty =
            DependencyProperty.RegisterAttached("ShowDuration", typeof(int), typeof(ChartTooltip), new PropertyMetadata(1000));

        public static int GetShowDuration(UIElement element)
        {
            return (int)element.GetValue(ShowDurationProperty);
        }

        public static void SetShowDuration(UIElement element, int value)
        {
            element.SetValue(ShowDurationProperty, value);
        }
    }
}
