using System.Windows;

namespace scoreboard_2019
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml. The other windows reach the one view model through
    /// Application.Current.MainWindow.
    /// </summary>
    public partial class MainWindow : Window
    {
        public TotalVariables viewModel;

        public MainWindow()
        {
            InitializeComponent();
            viewModel = new TotalVariables();
            DataContext = viewModel;
        }

        /// <summary>
        /// Runs once a season has been created or opened.
        /// </summary>
        private void SeasonReady()
        {
        }

        /// <summary>
        /// Opens the statistics window modeless and keeps it in viewModel.StatsWindow, through which
        /// its Close button closes it. There is one window at a time: while StatisticsWindowOption
        /// says it is open, the menu item brings it forward.
        /// </summary>
        private void Statistics_Click(object sender, RoutedEventArgs e)
        {
            if (viewModel.StatisticsWindowOption) { viewModel.StatsWindow.Activate(); return; }
            viewModel.StatsWindow = new StatisticsWindow(this) { Owner = this };
            // Closing it from its title bar clears the flag as its Close button does.
            viewModel.StatsWindow.Closed += (s, args) => viewModel.StatisticsWindowOption = false;
            viewModel.StatisticsWindowOption = true;
            viewModel.StatsWindow.Show();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            new AboutWindow() { Owner = this }.ShowDialog();
        }
    }
}
