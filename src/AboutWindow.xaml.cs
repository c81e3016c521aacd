/*
 * Code-behind for an about dialog that loads its XAML layout and closes itself when OK is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace scoreboard_2019 {
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window {
        public AboutWindow() {
            InitializeComponent();
        }

        private void BtnDialogOk_Click(object sender, RoutedEventArgs e) {
            // If the window was shown with ShowDialog, closing it also returns control to the
            // caller.
            Close();
        }
    }
}
