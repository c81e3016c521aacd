// Stand-in for Syncfusion's WPF control SfChart (a paid suite no package registry serves),
// written from what this project calls: the PrimaryAxis and SecondaryAxis property elements and
// Series.Clear() / Series.Add(LineSeries). It only holds them; it draws nothing.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Syncfusion.UI.Xaml.Charts
{
    [ContentProperty("Series")]
    public class SfChart : Control
    {
        public SfChart()
        {
            Series = new ObservableCollection<ChartSeries>();
        }

        public ChartAxis PrimaryAxis { get; set; }

        public ChartAxis SecondaryAxis { get; set; }

        public ObservableCollection<ChartSeries> Series { get; }
    }
}
