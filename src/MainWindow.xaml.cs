using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Syncfusion.UI.Xaml.Grid;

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
            // The game sheet always has a visitor (TempTeams[0]) and a home team (TempTeams[1]);
            // they stay blank for an exhibition game, played with no season ("").
            viewModel.TempTeams.Add(new TeamItem());
            viewModel.TempTeams.Add(new TeamItem());
            viewModel.CurrentSeason = "";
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

        /// <summary>
        /// The dialog fills a new SeasonClass through its bindings, so a cancelled or failed
        /// creation leaves the open season and its year as they were, and a new season starts
        /// without the old one's games (CreateNewSeason clears only the teams and players).
        /// </summary>
        private void CreateSeason_Click(object sender, RoutedEventArgs e)
        {
            SeasonClass previous = viewModel.Statistics;
            string previousSeason = viewModel.CurrentSeason;
            viewModel.Statistics = new SeasonClass();
            if (new CreateSeasonWindow { Owner = this, DataContext = viewModel }.ShowDialog() == true && viewModel.CreateNewSeason())
            {
                // The tooltips read the season's year, which SaveSeason would set only later.
                viewModel.Statistics.Year = viewModel.CurrentSeason;
                viewModel.FillLeagues();
                SeasonReady();
            }
            else
            {
                viewModel.Statistics = previous;
                viewModel.CurrentSeason = previousSeason;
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

        /// <summary>
        /// Sets up the season's next unplayed game (its teams and, with starters, its starting
        /// pitchers), makes it the current game and date, and introduces it on the ticker.
        /// </summary>
        private void NextGame_Click(object sender, RoutedEventArgs e)
        {
            int game = viewModel.FillNextGame(viewModel.Statistics.StartingPitchers);
            SeasonClass.Game nextGame = viewModel.Statistics.Games.ElementAtOrDefault(game);
            // FillNextGame has already told the user when no game is left to play.
            if (nextGame == null || nextGame.Completed)
            {
                return;
            }
            viewModel.Statistics.CurrentGame = game;
            viewModel.Statistics.CurrentDate = nextGame.Date;
            string intro = viewModel.UpdateScoreboard((int)EventName.Intro, 0);
            if (viewModel.Statistics.StartingPitchers)
            {
                intro = intro + "\n" + viewModel.UpdateScoreboard((int)EventName.StartingPitching, 0);
            }
            viewModel.ScoreboardString = intro;
        }

        private void comboBoxVisitor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TeamChosen(0, comboBoxVisitor.SelectedItem as SeasonClass.Team);
        }

        private void comboBoxHome_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TeamChosen(1, comboBoxHome.SelectedItem as SeasonClass.Team);
        }

        /// <summary>
        /// The team chosen in a team box becomes that side of a new game, and its players are the
        /// choices of that side's pitcher column. A box left empty (a new season's team list)
        /// leaves the side as it is.
        /// </summary>
        private void TeamChosen(int side, SeasonClass.Team team)
        {
            if (team == null)
            {
                return;
            }
            viewModel.SetGameTeam(side, team);
            (side == 0 ? visitorPitcherColumn : homePitcherColumn).ItemsSource = viewModel.Statistics.Players.Where(p => p.Team == team.Abbreviation).ToList();
            // The ticker's facts look both teams up in the season (an empty abbreviation brings up
            // a message box on every tick), so it gives a new message every ten seconds once a
            // season's game has both teams.
            if (viewModel.CurrentSeason != "" && viewModel.TempTeams[0].Abbr != "" && viewModel.TempTeams[1].Abbr != "")
            {
                viewModel.scoreboardTimer.Enabled = true;
            }
        }

        /// <summary>
        /// The grid puts a cell's value on its line after this event, so the line is taken up once
        /// the edit is through.
        /// </summary>
        private void InningGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction != DataGridEditAction.Commit)
            {
                return;
            }
            int side = sender == visitorInningGrid ? 0 : 1;
            PitchingLineItem line = (PitchingLineItem)e.Row.Item;
            Dispatcher.BeginInvoke(new Action(() => InningLineChanged(side, line)), DispatcherPriority.Background);
        }

        /// <summary>
        /// A pitcher new to the line (the pitcher column gives his id) gets his name on the line and
        /// is announced on the ticker; then the opponent's runs and hits, the errors, the end of the
        /// game, the win expectancy and the opponent's hits and RBIs to credit are brought up to date.
        /// </summary>
        private void InningLineChanged(int side, PitchingLineItem line)
        {
            TeamItem team = viewModel.TempTeams[side];
            SeasonClass.Player pitcher = viewModel.Statistics.Players.FirstOrDefault(p => p.Abbreviation == line.Abbreviation && p.Team == team.Abbr);
            if (pitcher != null && line.Name != pitcher.ScreenName)
            {
                line.Name = pitcher.ScreenName;
                int index = team.Pitchers.IndexOf(line);
                viewModel.ScoreboardString = viewModel.UpdateScoreboard(side == 0 ? (int)EventName.PitchingChange : (int)EventName.BellowPitchingChange, index);
            }
            viewModel.UpdatePull2(team, viewModel.TempTeams[1 - side]);
            viewModel.UpdateHitsandRBIs(viewModel.TempTeams[1 - side]);
            // The innings the opponent has batted, which the recap reads as the game's length.
            viewModel.TempTeams[1 - side].CurrentInning = team.Pitchers.Count(p => p.Runs != null);
        }

        /// <summary>
        /// Records the hits added to the line as hitting events, and totals the side's hitters once
        /// the edit has reached the line, and what is left to credit against its line score.
        /// </summary>
        private void HitterGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction != DataGridEditAction.Commit)
            {
                return;
            }
            int side = sender == visitorHitterGrid ? 0 : 1;
            TeamItem team = viewModel.TempTeams[side];
            BattingLineItem hitter = (BattingLineItem)e.Row.Item;
            int[] before = { hitter.Hits, hitter.Doubles, hitter.Triples, hitter.HRs };
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Each hit, double, triple or home run added to the line is a hitting event.
                int[] after = { hitter.Hits, hitter.Doubles, hitter.Triples, hitter.HRs };
                for (int hitType = 1; hitType <= 4; hitType++)
                {
                    for (int n = before[hitType - 1]; n < after[hitType - 1]; n++)
                    {
                        viewModel.RecordHit(side, hitter, hitType);
                    }
                }
                viewModel.UpdateBatterGrid(team);
                viewModel.UpdateHitsandRBIs(team);
            }), DispatcherPriority.Background);
        }

        private void HitterRow_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            DataGridRow row = (DataGridRow)sender;
            SfDataGrid grid = (SfDataGrid)ItemsControl.ItemsControlFromItemContainer(row);
            ShowRowToolTip(row, viewModel.ReturnBatterToolTip(grid, row.GetIndex(), (BattingLineItem)row.Item, grid == visitorHitterGrid ? 0 : 1), e);
        }

        private void PitcherRow_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            DataGridRow row = (DataGridRow)sender;
            SfDataGrid grid = (SfDataGrid)ItemsControl.ItemsControlFromItemContainer(row);
            ShowRowToolTip(row, viewModel.ReturnPitcherToolTip(grid, row.GetIndex(), (PitchingLineItem)row.Item, grid == visitorInningGrid ? 0 : 1), e);
        }

        /// <summary>
        /// The player's card, built afresh each time the row's tooltip opens; a row without one
        /// (no player, or one the season does not know) keeps its tooltip shut.
        /// </summary>
        private static void ShowRowToolTip(DataGridRow row, UIElement card, ToolTipEventArgs e)
        {
            if (card == null)
            {
                e.Handled = true;
            }
            else
            {
                row.ToolTip = card;
            }
        }
    }
}
