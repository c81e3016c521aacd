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

        private void About_Click(object sender, RoutedEventArgs e)
        {
            new AboutWindow() { Owner = this }.ShowDialog();
        }
    }
}
