// Stand-in for Syncfusion's WPF chart series base ChartSeries (a paid suite no package registry
// serves), written from what this project calls on LineSeries. A series is a Control, so it can
// carry the ChartTooltip.ShowDuration attached property.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Charts
{
    public abstract class ChartSeries : Control
    {
        public IEnumerable ItemsSource { get; set; }

        public string XBindingPath { get; set; }

        public string YBindingPath { get; set; }

        public bool ShowTooltip { get; set; }

        public DataTemplate TooltipTemplate { get; set; }

        public bool EnableAnimation { get; set; }

        public TimeSpan AnimationDuration { get; set; }
    }
}
