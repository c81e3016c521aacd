/*
 * Drives TotalVariables.CreateStatistics by report number against a temporary data folder holding
 * four teams in two leagues. Each test writes a day file or adds games before asking for a report:
 * 4 and 5 give the AL and NL newspaper text, 14 the newspaper page in HTML and 9 the chart data.
 * TableRows splits a text table into columns, and Dispose deletes the folder after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace scoreboard_2019.Tests
{
    /// <summary>
    /// The statistics window's reports that run without WPF: the newspapers (ReadMiniBoxScore on a
    /// day file) and the season chart data (CreateChartData). Standings, leaders, team and league
    /// statistics, awards and Sunday Sports look teams up through SeasonClass.ReturnTeam or
    /// ReturnPlayer, whose MessageBox cannot load on .NET 10.
    /// </summary>
    public class StatisticsTests : IDisposable
    {
        // The day file of April 1 in the layout of SaveStatistics: an AL game, then an NL game.
        static readonly string[] DayFile =
        {
            "GAME:\t0\tAL", "Bayview\tAurora", "Aurora 4, Bayview 3", "9",
            "0\t1\t0\t0\t0\t2\t0\t0\t0\t", "0\t0\t0\t3\t0\t0\t0\t1\t\t",
            "Mike Baker's homer in the fourth lifted Aurora past Bayview.", "2\t2",
            "Dawson\t4\t1\t2\t1", "Ellis\t4\t1\t1\t1", "Acevedo\t4\t1\t1\t0", "Baker\t4\t2\t2\t3",
            "LOB-Bayview 6, Aurora 5. 2B-Dawson (1). HR-Baker (1). ", "1\t1",
            "Ford, L. 0-1\t8\t6\t4\t4\t2\t5", "Cruz, W. 1-0\t9\t5\t3\t3\t1\t8", "Att- 30,123. T- 2:41.",
            "GAME:\t1\tNL", "Dunmore\tCedar Falls", "Cedar Falls 5, Dunmore 2", "9",
            "0\t0\t0\t2\t0\t0\t0\t0\t0\t", "1\t0\t1\t0\t2\t1\t0\t0\t\t",
            "Cedar Falls pulled away early.", "1\t1",
            "Hollis\t4\t1\t2\t2", "Irwin\t4\t2\t3\t2",
            "LOB-Dunmore 4, Cedar Falls 7. ", "1\t1",
            "Jansen, P. 0-1\t8\t8\t5\t5\t3\t4", "Kemp, T. 1-0\t9\t4\t2\t2\t1\t9", "T- 2:30."
        };

        /// <summary>
        /// xUnit makes a new instance for each test, so each one gets its own root, which Dispose
        /// removes with everything under it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly TotalVariables viewModel = new TotalVariables();

        public StatisticsTests()
        {
            viewModel.DataPath = Path.Combine(root, "Scoreboard_Data");
            Directory.CreateDirectory(viewModel.DataPath);
            viewModel.Statistics.AsPlayed = true;
            viewModel.Statistics.FileName = "Test2031";
            // The chart headers are built from these league and division pairs, as in "AL E:
            // Aurora Comets".
            viewModel.Leagues.Add(new LeagueType("AL", "E"));
            viewModel.Leagues.Add(new LeagueType("NL", "W"));
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("AUR", "Aurora", "Comets", 0, 0, "AL", "E"));
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("BAY", "Bayview", "Gulls", 0, 0, "AL", "E"));
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("CDF", "Cedar Falls", "Lumberjacks", 0, 0, "NL", "W"));
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("DUN", "Dunmore", "Miners", 0, 0, "NL", "W"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Writes the day file where ReadMiniBoxScore looks for it (DataPath + "\" + FileName + MM-dd).
        /// </summary>
        void WriteDayFile(string monthDay)
        {
            // With FileName Test2031 and "04-01" the file is Test203104-01.txt in the data folder,
            // joined by a backslash as ReadMiniBoxScore expects.
            File.WriteAllLines(viewModel.DataPath + "\\" + viewModel.Statistics.FileName + monthDay + ".txt", DayFile);
        }

        void AddGame(string date, string visitor, int visitorScore, string home, int homeScore)
        {
            // Innings 9 and Completed true make these count as played games for the chart; the
            // unused text fields are left empty.
            viewModel.Statistics.Games.Add(new SeasonClass.Game(date, visitor, "", home, "", "", "", "", "N", "", "", "") { VisitorScore = visitorScore, HomeScore = homeScore, Innings = 9, Completed = true });
        }

        [Fact]
        public void NewspaperTextShowsOnlyItsLeaguesGamesOfTheDay()
        {
            WriteDayFile("04-01");
            viewModel.Statistics.CurrentDate = "20310401";

            string al = viewModel.CreateStatistics(4);
            string nl = viewModel.CreateStatistics(5);

            Assert.Contains("BAYVIEW", al);
            // The columns are padded, so the line is matched with flexible whitespace rather than
            // single tabs.
            Assert.Matches(@"Baker\s+4\s+2\s+2\s+3", al);
            Assert.Contains("Cruz, W. 1-0", al);
            Assert.DoesNotContain("DUNMORE", al);
            Assert.Contains("DUNMORE", nl);
            Assert.Matches(@"Irwin\s+4\s+2\s+3\s+2", nl);
            Assert.DoesNotContain("BAYVIEW", nl);
        }

        [Fact]
        public void NewspaperFallsBackToTheDayBefore()
        {
            WriteDayFile("04-01");
            // There is no file for April 2, yet the April 1 games still appear.
            viewModel.Statistics.CurrentDate = "20310402";

            Assert.Contains("BAYVIEW", viewModel.CreateStatistics(4));
        }

        [Fact]
        public void NewspaperHtmlIsAPageHoldingTheBoxScoreRow()
        {
            WriteDayFile("04-01");
            viewModel.Statistics.CurrentDate = "20310401";

            string page = viewModel.CreateStatistics(14);

            Assert.StartsWith("<html>", page);
            Assert.EndsWith("</body></html>", page);
            // The box score sits in a table whose first row has a white background.
            Assert.Matches(@"<table[^>]*>\s*<tr bgcolor=""#FFFFFF"">", page);
            Assert.Contains(">Baker<", page);
            Assert.DoesNotContain("Dunmore", page);
        }

        /// <summary>
        /// The lines of one text table of a report, below its header: each split into its columns.
        /// </summary>
        static List<string[]> TableRows(string report, string title)
        {
            List<string> lines = report.Split('\n').ToList();
            // Skipping two lines past the title passes the title and its header; rows stop at the
            // first blank line and split on runs of spaces.
            return lines.Skip(lines.IndexOf(title) + 2).TakeWhile(l => l != "").Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToList();
        }

        [Fact]
        public void PlayerLeadersPadShortScreenNames()
        {
            List<SeasonClass.Player> leaders = Enumerable.Range(0, 10).Select(n => new SeasonClass.Player("bakem00" + n, "AUR", "Mike", "Baker", "CF", "Baker") { AVG = 300 }).ToList();

            string text = viewModel.Statistics.PrintPlayerLeaders(leaders, leaders, leaders);

            // Baker is padded to twelve characters before the team, and the first line holds two
            // leaders while the next holds one.
            Assert.StartsWith("Baker       AUR 300 Baker       AUR 300\nBaker       AUR 300\n", text);
        }

        [Fact]
        public void ChartDataGivesEachTeamsRunningPlusMinusFromTheOpener()
        {
            AddGame("20310401", "BAY", 3, "AUR", 4);
            AddGame("20310401", "DUN", 2, "CDF", 5);
            AddGame("20310402", "AUR", 1, "BAY", 6);
            AddGame("20310402", "AUR", 5, "BAY", 2);
            AddGame("20310403", "AUR", 0, "BAY", 0);
            // The fifth game, index 4, is the current one and is not yet played, so the chart
            // stops before it.
            viewModel.Statistics.CurrentGame = 4;

            string report = viewModel.CreateStatistics(9);

            // Day 0 is the origin, then one point per game the team played; the unplayed fifth
            // game is not counted.
            Assert.Equal(new[] { "0 0", "1 1", "2 0", "2 1" }, TableRows(report, "AL E: Aurora Comets").Select(r => string.Join(" ", r)));
            // Bayview loses April 1 (-1), then splits two games on April 2 (0, then -1); the x
            // value is the day, so both April 2 games share 2.
            Assert.Equal(new[] { "0 0", "1 -1", "2 0", "2 -1" }, TableRows(report, "AL E: Bayview Gulls").Select(r => string.Join(" ", r)));
            Assert.Equal(new[] { "0 0", "1 1" }, TableRows(report, "NL W: Cedar Falls Lumberjacks").Select(r => string.Join(" ", r)));
            // Teams appear league by league, so AL clubs come before NL clubs.
            Assert.True(report.IndexOf("AL E: Bayview Gulls") < report.IndexOf("NL W: Cedar Falls Lumberjacks"));
        }
    }
}
