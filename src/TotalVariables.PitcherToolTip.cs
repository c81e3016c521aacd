/*
 * Builds the hover panel for a pitcher row in a box-score grid by looking up the player and team
 * in the season statistics, filling a three-row stat grid, and wrapping it under a header of logo,
 * name, position and year. The result is one bordered element, or null when the lookup cannot be
 * made. The same partial class also declares small data holders for a chart and for standings
 * snapshots over time.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using static scoreboard_2019.Helper;
using System.Windows.Media;
using Syncfusion.UI.Xaml.Grid;
using System.Windows.Controls;
using System.Collections.Generic;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {

        /// <summary>
        /// Returns a bordered panel for the pitcher in gridLineItem, using teamNum as the index
        /// into TempTeams to get the team abbreviation; callers must handle a null result, returned
        /// whenever the row has an empty abbreviation or the player or team is not found.
        /// </summary>
        public UIElement ReturnPitcherToolTip(SfDataGrid visitorOrHome, int recordIndex, PitchingLineItem gridLineItem, int teamNum)
        {
            // An empty abbreviation skips every lookup and falls through to the null return at the
            // end.
            if (gridLineItem.Abbreviation != "")
            {
                // The player is resolved by the pitcher's abbreviation within the team's
                // abbreviation, so the same abbreviation on another team is not matched here.
                SeasonClass.Player player = Statistics.ReturnPlayer(gridLineItem.Abbreviation, TempTeams[teamNum].Abbr);
                SeasonClass.Team team = Statistics.ReturnTeam(TempTeams[teamNum].Abbr);
                // Both lookups must succeed, because the team record supplies the games count and
                // the player record supplies every stat row and the header text.
                if (player != null && team != null)
                {
                    TextBlock txtBlk = new TextBlock();

                    SfDataGrid boxstatDataGrid = new SfDataGrid();

                    // Games played is wins plus losses, so a 50-40 team gives 90; both the replay
                    // and pro-rated rows receive this count.
                    int teamGames = team.Wins + team.Losses;
                    // Three constructor overloads separate the rows: this one takes only games and
                    // player, the pro-rated one adds the year and a true flag, and the actual one
                    // takes a label and the year.
                    PitcherToolTipDataModel replayRow = new PitcherToolTipDataModel(teamGames, player);
                    PitcherToolTipDataModel proRatedRow = new PitcherToolTipDataModel(teamGames, Statistics.Year, player, true);
                    // The order of the Add calls is the display order: actual, then pro-rated,
                    // then replay.
                    Collection<PitcherToolTipDataModel> toolTipRows = new Collection<PitcherToolTipDataModel>();
                    toolTipRows.Add(new PitcherToolTipDataModel("Actual", Statistics.Year, player));
                    toolTipRows.Add(proRatedRow);
                    toolTipRows.Add(replayRow);
                    boxstatDataGrid.ItemsSource = toolTipRows;
                    // With auto-generation off, only the columns added below appear, and each
                    // MappingName must match a property name on PitcherToolTipDataModel to show a
                    // value.
                    boxstatDataGrid.AutoGenerateColumns = false;
                    boxstatDataGrid.GridLinesVisibility = GridLinesVisibility.Vertical;
                    boxstatDataGrid.HeaderLinesVisibility = GridLinesVisibility.Vertical;
                    boxstatDataGrid.BorderBrush = Brushes.Transparent;
                    // FindResource throws if the main window has no resource with this key, so the
                    // style must be defined there before any tooltip is built.
                    boxstatDataGrid.HeaderStyle = (Style)(Application.Current.MainWindow.FindResource("toolTipGridStyle"));
                    boxstatDataGrid.FontSize = 12;

                    // The first column carries the row's label with a blank header.
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "PlayerName",
                        HeaderText = ""
                    });
                    // Short count columns size to their one- or two-letter headers to keep the
                    // tooltip narrow.
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "Wins",
                        HeaderText = "W",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "Losses",
                        HeaderText = "L",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "Saves",
                        HeaderText = "S",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "ERA",
                        HeaderText = "ERA",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "Games",
                        HeaderText = "G",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "Starts",
                        HeaderText = "GS",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "CompleteGames",
                        HeaderText = "CG",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    // Innings pitched uses Auto sizing so the column can widen to fit cell values
                    // longer than the two-letter header.
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "InningsPitched",
                        HeaderText = "IP",
                        ColumnSizer = GridLengthUnitType.Auto,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "HitsAllowed",
                        HeaderText = "H",
                        ColumnSizer = GridLengthUnitType.SizeToHeader,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "RunsAllowed",
                        HeaderText = "R",
                        ColumnSizer = GridLengthUnitType.Auto,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "EarnedRunsAllowed",
                        HeaderText = "ER",
                        ColumnSizer = GridLengthUnitType.Auto,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    // The header "W" is shared with the wins column; only the MappingName tells
                    // walks apart from wins.
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "WalksAllowed",
                        HeaderText = "W",
                        ColumnSizer = GridLengthUnitType.Auto,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    boxstatDataGrid.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "StrikeOuts",
                        HeaderText = "K",
                        ColumnSizer = GridLengthUnitType.Auto,
                        HorizontalHeaderContentAlignment = HorizontalAlignment.Center,
                        TextAlignment = TextAlignment.Center
                    });
                    // The tree built below is border, then stack panel, holding the header grid, a
                    // rule line and the stat grid, in that order from top to bottom.
                    StackPanel stackpanel = new StackPanel();
                    WrapPanel logoWrapPanel = new WrapPanel();
                    // The header grid defines no rows or columns, so the wrap panel and the year
                    // block share one cell, and the year's right alignment places it on the
                    // opposite side from the logo and name.
                    Grid headerGrid = new Grid();
                    logoWrapPanel.Orientation = Orientation.Horizontal;
                    logoWrapPanel.Margin = new Thickness(5, 5, 0, 0);
                    // The outer border is thicker on the right and bottom edges than on the left
                    // and top, and its margin leaves 8 units of space around the panel.
                    Border border = new Border()
                    {
                        BorderBrush = Brushes.Gray,
                        Background = Brushes.Blue,
                        BorderThickness = new Thickness(1, 1, 2, 2),
                        Margin = new Thickness(8, 8, 8, 8)
                };

                    // Only the bottom edge has thickness, so this border draws a single blue
                    // horizontal line between the header and the grid.
                    Border blueBorder = new Border()
                    {
                        BorderBrush = Brushes.Blue,
                        BorderThickness = new Thickness(0, 0, 0, 1),
                        Margin = new Thickness(0, 5, 0, 7)
                    };
                    // The header reads as first name, last name, a comma, then position.
                    txtBlk.Text = player.FirstName + " " + player.LastName + ", " + player.Position;
                    txtBlk.Margin = new Thickness(5, 0, 0, 0);
                    txtBlk.FontWeight = FontWeights.Bold;
                    txtBlk.FontSize = 16;
                    txtBlk.VerticalAlignment = VerticalAlignment.Center;

                    TextBlock yearBlk = new TextBlock();
                    // A null year becomes an empty string so the block shows nothing rather than
                    // failing.
                    yearBlk.Text = Statistics.Year ?? "";
                    yearBlk.Margin = new Thickness(0, 0, 5, 0);
                    yearBlk.FontWeight = FontWeights.Bold;
                    yearBlk.FontSize = 16;
                    yearBlk.VerticalAlignment = VerticalAlignment.Center;
                    yearBlk.HorizontalAlignment = HorizontalAlignment.Right;

                    Image teamLogoImg = new System.Windows.Controls.Image();
                    // The logo is searched under the Images folder of DataPath by team
                    // abbreviation and year; a null result means no file was found.
                    string firstImageFile = FindImageFile(DataPath + "/Images/", TempTeams[teamNum].Abbr, Statistics.Year);
                    if (firstImageFile != null)
                    {
                        // The converter turns the file path string into an image source, and the
                        // as cast yields null if the converted object is not an ImageSource.
                        teamLogoImg.Source = new ImageSourceConverter().ConvertFromString(firstImageFile) as ImageSource;
                        teamLogoImg.MaxWidth = 35;
                        teamLogoImg.MaxHeight = 35;
                        RenderOptions.SetBitmapScalingMode(teamLogoImg, BitmapScalingMode.HighQuality);
                    }
                    else
                    {
                        // The image element is still added below, but with no source it shows no
                        // logo.
                        teamLogoImg.Source = null;
                    }

                    // The logo is added before the name so it sits at the left of the horizontal
                    // wrap panel.
                    logoWrapPanel.Children.Add(teamLogoImg);
                    logoWrapPanel.Children.Add(txtBlk);
                    headerGrid.Children.Add(logoWrapPanel);
                    headerGrid.Children.Add(yearBlk);
                    stackpanel.Children.Add(headerGrid);
                    stackpanel.Children.Add(blueBorder);
                    stackpanel.Children.Add(boxstatDataGrid);
                    stackpanel.Background = Brushes.White;

                    // The border is the root element handed back to the caller.
                    border.Child = stackpanel;
                    return border;
                }

            }
            // Reached when the abbreviation is empty or either lookup returned null.
            return null;
        }

        // Chart Model data.
        public class ChartData
        {

            // Get and set the PlusMinus data
            public int PlusMinus { get; set; }

            // Get and set the Day data
            public int Day { get; set; }

            // Get and set the TeamName data
            public string TeamName { get; set; }

            // Initailize the constructor of ChartData
            public ChartData(int PlusMinus, int Day, string TeamName)
            {
                // The parameters share the property names, so this. is needed to assign the
                // properties instead of the parameters.
                this.Day = Day;
                this.PlusMinus = PlusMinus;
                this.TeamName = TeamName;
            }
        }

        /// <summary>
        /// Holds a list of chart points for binding.
        /// </summary>
        public class ChartModel
        {
            public List<ChartData> Data { get; set; }
            public ChartModel()
            {
                // The default list has two points on day 1, valued 1 and 2, both for team "None".
                Data = new List<ChartData>()
                {
                    new ChartData(1, 1, "None"),
                    new ChartData(2, 1, "None"),
                };
            }
        }

        /// <summary>
        /// One team's standing at a given date, along with the opponent and the score of that game.
        /// </summary>
        public class StandingsOverTimeEntry
        {
            public string teamAbbr;
            public string oppAbbr;
            public int place;
            /// <summary>
            /// A float allows half-game values such as 2.5.
            /// </summary>
            public float gamesBehind;
            public int wins;
            public int losses;
            public int score;
            public int oppScore;
            public string league;
            public string division;
            /// <summary>
            /// PCT is not among the constructor's parameters, so it stays 0 until it is set
            /// directly.
            /// </summary>
            public float PCT;
            public DateTime dateOfEntry;
            /// <summary>
            /// Each parameter is copied into the matching lower-case field, and dateOfEntry ties
            /// the snapshot to its day.
            /// </summary>
            public StandingsOverTimeEntry(string TeamAbbr, string OppAbbr, int Place, float GamesBehind, int Wins, int Losses, int Score, int OppScore, string League, string Division, DateTime DateOfEntry)
            {
                teamAbbr = TeamAbbr;
                oppAbbr = OppAbbr;
                place = Place;
                gamesBehind = GamesBehind;
                wins = Wins;
                losses = Losses;
                score = Score;
                oppScore = OppScore;
                league = League;
                division = Division;
                dateOfEntry = DateOfEntry;
            }


        }

    }
}
