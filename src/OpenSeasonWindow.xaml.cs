/*
 * Backs the dialog for opening a saved season: OK starts disabled, becomes enabled once
 * ListBox_Selected runs, and closes the dialog with DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;

namespace scoreboard_2019
{
    /// <summary>
    /// Interaction logic for OpenSeasonWindow.xaml
    /// </summary>
    public partial class OpenSeasonWindow : Window
    {
        public OpenSeasonWindow()
        {
            InitializeComponent();
            this.btnDialogOk.IsEnabled = false;
        }

        private void BtnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void ListBox_Selected(object sender, RoutedEventArgs e)
        {
            this.btnDialogOk.IsEnabled = true;
        }
    }
}
