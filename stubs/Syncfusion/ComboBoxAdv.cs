// Stand-in for Syncfusion's WPF control ComboBoxAdv (a paid suite no package registry serves),
// written from what this project calls: SelectionChanged, SelectedIndex, SelectedValue,
// SelectedItem and IsEnabled, all of which a plain ComboBox has.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ComboBoxAdv : ComboBox
    {
    }
}
