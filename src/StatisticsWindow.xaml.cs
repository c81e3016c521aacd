/*
 * Buttons ask the main window's shared TotalVariables view model for numbered reports and store
 * each result in its StatisticsString. The text box shows that string through binding, and a
 * report that begins with <html> is also sent to the embedded browser by a property-change
 * handler. A division picker rebuilds a Syncfusion line chart with one series per team in the
 * chosen league and division, each plotting a plus-minus figure by day. Which controls can be used
 * is set once, at construction, from two statistics settings, and the handler subscription lasts
 * only until the window closes.
 */
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.Windows.Tools.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace scoreboard_2019
{
    /// <summary>
    /// Interaction logic for StatisticsWindow.xaml
    /// </summary>
    public partial class StatisticsWindow : Window
    {
        public StatisticsWindow(Window CallingWindow)
        {
            InitializeComponent();
            // The Text/HTML toggle can be used only when hits are tracked. While it is disabled it
            // keeps whatever checked state it already had, and StatClick still reads that state.
            if ((Application.Current.MainWindow as MainWindow).viewModel.Statistics.TrackHits) { TextorHTML.IsEnabled = true; }
            else { TextorHTML.IsEnabled = false; }
            // The Sunday sports button can be used only when AsPlayed is on. Both settings are
            // read only here, so later changes to them do not update a window that is already
            // open.
            if ((Application.Current.MainWindow as MainWindow).viewModel.Statistics.AsPlayed) { btnSundaySports.IsEnabled = true; }
            else { btnSundaySports.IsEnabled = false; }
            // The text box and the division list bind to the view model. The browser cannot bind,
            // so it is handed each HTML report as StatisticsString changes, until the window closes.
            TotalVariables viewModel = (Application.Current.MainWindow as MainWindow).viewModel;
            DataContext = viewModel;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // The view model belongs to the main window and outlives this one. Without this
            // unsubscribe, a closed window would stay referenced by it, and its handler would keep
            // running on every change.
            Closed += (sender, e) => viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Shows a report in the browser when it is an HTML page, that is, when it was made with the
        /// Text toggle off (the season chart data and awards are text in either state).
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The string is read on every view-model change, but only a StatisticsString change
            // beginning exactly with <html> (case-sensitive) is navigated. A null or text report
            // leaves the browser on its previous page.
            string Report = (sender as TotalVariables).StatisticsString;
            if (e.PropertyName == "StatisticsString" && Report != null && Report.StartsWith("<html>")) { StatBrowser.NavigateToString(Report); }
        }

        private void Button_Click(object sender, RoutedEventArgs e) //Closes Window
        {
            this.Close();
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Each button name picks a report code for CreateStatistics, and the result replaces
        /// StatisticsString. For paired reports the HTML code is the Text code plus ten: for
        /// example, btnLeagueLeadersA gives 6 with the toggle checked and 16 otherwise.
        /// </summary>
        private void StatClick(object sender, RoutedEventArgs e)//Produces the statistics at various levels
        {
            Button button = sender as Button;
            // The checks below are separate ifs, but the names are distinct, so at most one branch
            // runs. A name that matches none of them changes nothing.
            if (button == null) { return; }

            if (button.Name == "btnStandings") //Leagues Standings Button
            {
                // Only IsChecked equal to true picks the Text code; any other toggle state picks
                // the HTML code.
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(1); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(11); }//HTML
            }

            if (button.Name == "btnLeagueLeadersA") //AL Leaderboard
            {
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(6); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(16); }//HTML
            }
            if (button.Name == "btnLeagueLeadersN")//NL Leaderboard
            {
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(8); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(18); }//HTML
            }
            if (button.Name == "btnLeagueStats")//League Teams Stats
            {
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(2); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(12); }//HTML
            }
            // Clears the view model's StatisticsWindowOption flag, then closes the window held in
            // its StatsWindow property instead of calling Close on this instance.
            if (button.Name == "btnClose")//Close Button
            {
                (Application.Current.MainWindow as MainWindow).viewModel.StatisticsWindowOption = false;
                (Application.Current.MainWindow as MainWindow).viewModel.StatsWindow.Close();                
            }
            if (button.Name == "btnTeamStatsA")//AL Presentation 
            {
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(3); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(13); }//HTML
            }
            if (button.Name == "btnTeamStatsN")//NL Presentation
            {
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(7); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(17); }//HTML
            }
            if (button.Name == "btnNewspaperA")//AL Newspaper
            {
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(4); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(14); }//HTML
            }
            if (button.Name == "btnNewspaperN")//NL Newspaper
            {
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(5); }//Text
                else { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(15); }//HTML
            }
            if (button.Name == "btnSundaySports")//Daily Newspaper;
            {
                // Only the Text code 19 exists for this report, so with the toggle unchecked the
                // button leaves StatisticsString as it was.
                if (TextorHTML.IsChecked == true) { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(19); }//Text                
            }
            // Season chart, awards and the HTML test button ignore the toggle. btnHTML asks for
            // code 11, the same report that HTML standings produces.
            if (button.Name == "btnSeasonChart") { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(9); } //Season Chart Data
            if (button.Name == "btnSeasonAwards") { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(10); }//Season Awards
            if (button.Name == "btnHTML") { (Application.Current.MainWindow as MainWindow).viewModel.StatisticsString = (Application.Current.MainWindow as MainWindow).viewModel.CreateStatistics(11); }//HTML testing

        }

        /// <summary>
        /// Rebuilds the standings chart for the chosen division. The selected item is matched with
        /// == against the view model's Leagues to get its league and division names. If nothing
        /// matches, both names stay empty, and only teams whose League and Division are empty would
        /// be charted.
        /// </summary>
        private void DivisionToShow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string SelectedLeague = "";
            string SelectedDivision = "";
            foreach (LeagueType LT in (Application.Current.MainWindow as MainWindow).viewModel.Leagues) { if (LT == DivisionToShow.SelectedItem) { SelectedLeague = LT.LeagueName; SelectedDivision = LT.DivisionName; break; } }
            List<TotalVariables.ChartData> TeamChartData = new List<TotalVariables.ChartData>();
            List<LineSeries> DivisionSeries = new List<LineSeries>();
            var DivisionTeams = (Application.Current.MainWindow as MainWindow).viewModel.Statistics.Teams.Where(c => c.League == SelectedLeague && c.Division == SelectedDivision);
            foreach (var Team in DivisionTeams)
            {
                // Each team gets its own ChartData list; the series below takes X from each
                // point's Day and Y from its PlusMinus.
                TeamChartData = (Application.Current.MainWindow as MainWindow).viewModel.Statistics.CreateChartData(Team);
                // The tooltip template is built in code as a StackPanel holding one TextBlock
                // bound to Item.TeamName, the hovered data point's team name, so hovering a line
                // names its team.
                var tooltipTemplate = new DataTemplate();
                var textBlockFactory = new FrameworkElementFactory(typeof(TextBlock));
                var teamNameBinding = new Binding { Path = new PropertyPath("Item.TeamName") };
                textBlockFactory.SetValue(TextBlock.TextProperty, teamNameBinding);
                var stackPanelFactory = new FrameworkElementFactory(typeof(StackPanel));
                stackPanelFactory.AppendChild(textBlockFactory);
                tooltipTemplate.VisualTree = stackPanelFactory;
                // This clears the chart on each pass of the loop, so clearing happens only when
                // the division has at least one team. An empty division leaves the earlier series
                // on screen.
                if (DivisionSeries != null) { StandingsChart.Series.Clear(); }
                // Each line animates in over three seconds.
                DivisionSeries.Add(new LineSeries() { ItemsSource = TeamChartData, XBindingPath = "Day", YBindingPath = "PlusMinus", ShowTooltip = true, TooltipTemplate = tooltipTemplate, AnimationDuration = new TimeSpan(days: 0, hours: 0, minutes: 0, seconds: 3), EnableAnimation = true });
            }

            // Series are added to the chart only after all of them are built. Each gets a tooltip
            // show duration of 5000 milliseconds.
            foreach (LineSeries LS in DivisionSeries)
            {
               
                StandingsChart.Series.Add(LS);
                ChartTooltip.SetShowDuration(LS, 5000);
            }
        }
    }


}
