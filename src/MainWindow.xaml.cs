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
        /// The dialog fills a new SeasonClass through its bindings, so a cancelled or failed
        /// creation leaves the open season as it was, and a new season starts without the old
        /// one's games (CreateNewSeason clears only the teams and players).
        /// </summary>
        private void CreateSeason_Click(object sender, RoutedEventArgs e)
        {
            SeasonClass previous = viewModel.Statistics;
            viewModel.Statistics = new SeasonClass();
            if (new CreateSeasonWindow { Owner = this, DataContext = viewModel }.ShowDialog() == true && viewModel.CreateNewSeason())
            {
                viewModel.FillLeagues();
                SeasonReady();
            }
            else
            {
                viewModel.Statistics = previous;
            }
        }

        /// <summary>
        /// Lists the season names (the *.scd files of DataPath) and opens the chosen one through
        /// its full path, which UpdateFromFile reads from Statistics.FileName.
        /// </summary>
        private void OpenSeason_Click(object sender, RoutedEventArgs e)
        {
            viewModel.FileEntries = System.Array.ConvertAll(System.IO.Directory.GetFiles(viewModel.DataPath, "*.scd"), System.IO.Path.GetFileNameWithoutExtension);
            OpenSeasonWindow openSeasonWindow = new OpenSeasonWindow { Owner = this, DataContext = viewModel };
            if (openSeasonWindow.ShowDialog() == true)
            {
                string openName = viewModel.Statistics.FileName;
                viewModel.Statistics.FileName = viewModel.DataPath + "/" + openSeasonWindow.SeasonList.SelectedItem + ".scd";
                if (viewModel.OpenSeason())
                {
                    SeasonReady();
                }
                else
                {
                    viewModel.Statistics.FileName = openName;
                }
            }
        }

        private void SaveSeason_Click(object sender, RoutedEventArgs e)
        {
            viewModel.SaveSeason();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            new AboutWindow() { Owner = this }.ShowDialog();
        }
    }
}
