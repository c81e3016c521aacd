// Stand-in for Syncfusion's WPF control IntegerTextBox (a paid suite no package registry serves),
// written from what this project calls: a TextBox whose Text is read and set, and whose
// LostFocus event is handled. Typed input other than digits (and a leading minus) is refused.
using System.Windows.Controls;
using System.Windows.Input;

namespace Syncfusion.Windows.Shared
{
    public class IntegerTextBox : TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            foreach (char c in e.Text)
            {
                bool leadingMinus = c == '-' && CaretIndex == 0 && !Text.Contains("-");
                if (!char.IsDigit(c) && !leadingMinus)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnPreviewTextInput(e);
        }
    }
}
