// Stand-in for Syncfusion's WPF chart axis ChartAxis (a paid suite no package registry serves),
// written from what this project calls: an axis with a Header.
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Charts
{
    public abstract class ChartAxis : Control
    {
        public object Header { get; set; }
    }
}
