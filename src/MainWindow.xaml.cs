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
        /// Saves a finished game's statistics once, then records the game as played, which
        /// SaveStatistics leaves to its caller: the schedule's game is marked completed (as-played
        /// seasons), SavedStats tells the box score window to show the stored strings, and the
        /// season file is written.
        /// </summary>
        private void SaveStatistics_Click(object sender, RoutedEventArgs e)
        {
            if (viewModel.gamecomplete && !viewModel.SavedStats)
            {
                if (viewModel.SaveStatistics())
                {
                    if (viewModel.Statistics.AsPlayed)
                    {
                        viewModel.Statistics.Games[viewModel.Statistics.CurrentGame].Completed = true;
                    }
                    viewModel.SavedStats = true;
                    if (viewModel.CurrentSeason != "")
                    {
                        viewModel.SaveSeason();
                    }

                    // The day's headlines are updated here, once the game is recorded.
                }
            }
        }

        private void BoxScore_Click(object sender, RoutedEventArgs e)
        {
            new BoxscoreWindow() { Owner = this }.Show();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            new AboutWindow() { Owner = this }.ShowDialog();
        }
    }
}
