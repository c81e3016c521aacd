/*
 * Builds the hover tooltip for one batter row of a batting grid and returns it as a ready-made WPF
 * element. The batter and team are looked up from the row's abbreviation and the team at
 * TempTeams[teamNum]. A three-row stats table is then built from BatterToolTipDataModel objects. A
 * title line with the team logo, the player's name and position, and the year sits above the
 * table, and everything is wrapped in a bordered panel. When the row has no abbreviation or either
 * lookup finds nothing, the result is null.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.UI.Xaml.Grid;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// teamNum indexes TempTeams directly, so it must be a valid index. visitorOrHome only
        /// receives the tooltip duration setting; the returned element is not attached to it here.
        /// </summary>
        public UIElement ReturnBatterToolTip(SfDataGrid visitorOrHome, int recordIndex, BattingLineItem gridLineItem, int teamNum)
        {
            // A row with an empty abbreviation has no player to look up, so it falls through to
            // the null return.
            if (gridLineItem.Abbreviation != "")
            {
                // The player is matched by both its own abbreviation and the team abbreviation, so
                // the same player abbreviation under another team is not found.
                SeasonClass.Player batter = Statistics.ReturnPlayer(gridLineItem.Abbreviation, TempTeams[teamNum].Abbr);
                SeasonClass.Team battingTeam = Statistics.ReturnTeam(TempTeams[teamNum].Abbr);

                if (batter != null && battingTeam != null)
                {
                    //set duration time of tooltip
                    ToolTipService.SetShowDuration(visitorOrHome, 2000);

                    TextBlock nameBlk = new TextBlock();

                    //create grid
                    SfDataGrid grid = new SfDataGrid();
                    // Games played is wins plus losses, for example 60 + 40 = 100. Both the replay
                    // row and the pro-rated row are built from this same count.
                    int statsGames = battingTeam.Wins + battingTeam.Losses;
                    // The replay row shows the season so far; the pro-rated row scales it to a
                    // full season of the year's length.
                    BatterToolTipDataModel replayRow = new BatterToolTipDataModel(statsGames, batter);
                    BatterToolTipDataModel proRatedRow = new BatterToolTipDataModel(statsGames, Statistics.Year, batter, true);
                    Collection<BatterToolTipDataModel> toolTipRows = new Collection<BatterToolTipDataModel>();
                    // Row order in the table is fixed by the Add order: the "Actual" row first,
                    // then the pro-rated row, then the replay row.
                    toolTipRows.Add(new BatterToolTipDataModel("Actual", Statistics.Year, batter));
                    toolTipRows.Add(proRatedRow);
                    toolTipRows.Add(replayRow);

                    grid.ItemsSource = toolTipRows;
                    // With auto-generation off, only the columns added below appear, in the order
                    // they are added. Each MappingName must match a property of
                    // BatterToolTipDataModel.
                    grid.AutoGenerateColumns = false;
                    grid.GridLinesVisibility = GridLinesVisibility.Both;
                    grid.HeaderLinesVisibility = GridLinesVisibility.Both;
                    grid.BorderBrush = Brushes.Transparent;
                    
                    //create border
                    Border border = new Border();
                    border.BorderBrush = Brushes.Gray;
                    border.Background = Brushes.Blue;
                    border.BorderThickness = new Thickness(1, 1, 2, 2);
                    border.Margin = new Thickness(8, 8, 8, 8);

                    // FindResource throws if "toolTipGridStyle" is not defined in the main
                    // window's resources. The "as" cast leaves the header style null if the
                    // resource is not a Style.
                    grid.HeaderStyle = (Application.Current.MainWindow.FindResource("toolTipGridStyle") as Style);
                    grid.FontSize = 12;
                    grid.Columns.Add(new GridTextColumn() { MappingName = "PlayerName", HeaderText = "" });
                    // SizeToHeader widths come from the short header text. The HR, W, K, SB and E
                    // columns use Auto instead, so they also widen to fit their cell values.
                    grid.Columns.Add(new GridTextColumn() { MappingName = "AVG", HeaderText = "AVG", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "OBP", HeaderText = "OBP", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "AtBats", HeaderText = "AB", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "Runs", HeaderText = "R", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "Hits", HeaderText = "H", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "Doubles", HeaderText = "2", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "Triples", HeaderText = "3", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "HomeRuns", HeaderText = "HR", ColumnSizer = GridLengthUnitType.Auto, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "RBIS", HeaderText = "RBIs", ColumnSizer = GridLengthUnitType.SizeToHeader, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "Walks", HeaderText = "W", ColumnSizer = GridLengthUnitType.Auto, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "StrikeOuts", HeaderText = "K", ColumnSizer = GridLengthUnitType.Auto, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "SBS", HeaderText = "SB", ColumnSizer = GridLengthUnitType.Auto, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    grid.Columns.Add(new GridTextColumn() { MappingName = "Errors", HeaderText = "E", ColumnSizer = GridLengthUnitType.Auto, HorizontalHeaderContentAlignment = HorizontalAlignment.Center, TextAlignment = TextAlignment.Center });
                    

                    //create stack panelt
                    StackPanel contentPanel = new StackPanel();
                    // The logo and the name block sit side by side in this horizontal panel.
                    WrapPanel logoWrapPanel = new WrapPanel();
                    logoWrapPanel.Orientation = Orientation.Horizontal;
                    logoWrapPanel.Margin = new Thickness(5, 5, 0, 0);
                    

                    //create grid
                    Grid titleGrid = new Grid();

                    //create border
                    Border blueBorder = new Border();
                    blueBorder.BorderBrush = Brushes.Blue;
                    blueBorder.BorderThickness = new Thickness(0, 0, 0, 1);
                    blueBorder.Margin = new Thickness(0, 5, 0, 7);

                    nameBlk.Text = batter.FirstName + " " + batter.LastName + ", " + batter.Position;
                    nameBlk.Margin = new Thickness(5, 0, 0, 0);
                    nameBlk.FontWeight = FontWeights.Bold;
                    nameBlk.FontSize = 16;
                    nameBlk.VerticalAlignment = VerticalAlignment.Center;
                    TextBlock yearBlk = new TextBlock();
                    // A null year shows as empty text. The same Statistics.Year value is also
                    // passed unchanged to the row models and to the image lookup.
                    yearBlk.Text = Statistics.Year ?? "";
                    yearBlk.Margin = new Thickness(0, 0, 5, 0);
                    yearBlk.FontWeight = FontWeights.Bold;
                    yearBlk.FontSize = 16;
                    yearBlk.VerticalAlignment = VerticalAlignment.Center;
                    yearBlk.HorizontalAlignment = HorizontalAlignment.Right;

                    Image teamLogoImg = new Image();
                    // The logo is searched for under DataPath's Images folder by team abbreviation
                    // and year. A null path means no file was found.
                    string imagePath = Helper.FindImageFile(DataPath + "/Images/", TempTeams[teamNum].Abbr, Statistics.Year);
                    if (imagePath != null)
                    {
                        // The converter turns the path string into an image source. The 35 x 35
                        // limits shrink large logos, and high-quality bitmap scaling keeps the
                        // downscaled logo smooth.
                        teamLogoImg.Source = new ImageSourceConverter().ConvertFromString(imagePath) as ImageSource;
                        teamLogoImg.MaxWidth = 35;
                        teamLogoImg.MaxHeight = 35;
                        System.Windows.Media.RenderOptions.SetBitmapScalingMode(teamLogoImg, BitmapScalingMode.HighQuality);
                        
                    }
                    else
                    {
                        // Without a logo, the empty Image is still added, so the name block keeps
                        // its place after it in the panel.
                        teamLogoImg.Source = null;
                    }

                    
                    logoWrapPanel.Children.Add(teamLogoImg);
                    logoWrapPanel.Children.Add(nameBlk);

                    titleGrid.Children.Add(logoWrapPanel);
                    titleGrid.Children.Add(yearBlk);
                    // The StackPanel stacks its children top to bottom in the order they are
                    // added: title, divider, then the stats table.
                    contentPanel.Children.Add(titleGrid);
                    contentPanel.Children.Add(blueBorder);
                    contentPanel.Children.Add(grid);
                    contentPanel.Background = Brushes.White;
                    // The outer border's 1/1/2/2 gray thickness makes the right and bottom edges
                    // heavier than the top and left. The 8-pixel margin spaces it from the tooltip
                    // edge.
                    border.Child = contentPanel;
                    return border;
                }
            }

            // Reached when the abbreviation is empty or the player or team lookup returned null.
            return null;
        }
    }
}
