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
            viewModel.headlineTimer.Enabled = true;
        }

        /// <summary>
        /// The Save Statistics command calls this after a game is recorded and marked Completed.
        /// In an as-played season, when the next game still to play falls on another date than the
        /// game just played, the headlines are written for that new date (yyyyMMdd).
        /// </summary>
        private void UpdateHeadlinesForNextDay()
        {
            SeasonClass statistics = viewModel.Statistics;
            if (statistics.AsPlayed)
            {
                for (int i = statistics.CurrentGame + 1; i < statistics.Games.Count; i++)
                {
                    if (!statistics.Games[i].Completed)
                    {
                        if (statistics.Games[i].Date != statistics.Games[statistics.CurrentGame].Date)
                        {
                            viewModel.UpdateHeadlines(statistics.Games[i].Date);
                        }
                        return;
                    }
                }
            }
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
                    UpdateHeadlinesForNextDay();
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
