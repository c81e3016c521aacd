using System;
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Builds one report of the statistics window. The HTML form of a report is its text code
        /// plus ten: 1 standings, 2 league statistics, 3 and 7 AL and NL team statistics, 4 and 5
        /// AL and NL newspapers, 6 and 8 AL and NL leaders. 9 (season chart data), 10 (season
        /// awards) and 19 (Sunday Sports) are text only. Any other code gives an empty report.
        /// </summary>
        public string CreateStatistics(int ReportType)
        {
            bool HTML = ReportType > 10 && ReportType < 19;
            string Report = "";
            switch (HTML ? ReportType - 10 : ReportType)
            {
                case 1: Report = StandingsReport(HTML); break;
                case 2: Report = LeagueStatisticsReport(HTML); break;
                case 3: Report = TeamStatisticsReport("AL", HTML); break;
                case 7: Report = TeamStatisticsReport("NL", HTML); break;
                case 4: Report = NewspaperReport("AL", HTML); break;
                case 5: Report = NewspaperReport("NL", HTML); break;
                case 6: Report = LeadersReport("AL", HTML); break;
                case 8: Report = LeadersReport("NL", HTML); break;
                case 9: Report = ChartDataReport(); break;
                case 10: Report = AwardsReport(); break;
                case 19: Report = SundaySportsReport(); break;
            }
            // An HTML report is a whole page for the window's browser.
            if (HTML)
            {
                Report = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" /></head><body>\r\n" + Report + "</body></html>";
            }
            return Report;
        }

        /// <summary>
        /// One table per division of Leagues, its teams in ReturnPlace order, with games behind the
        /// division leader.
        /// </summary>
        private string StandingsReport(bool HTML)
        {
            string Report = "";
            foreach (LeagueType LT in Leagues)
            {
                List<SeasonClass.Team> Division = Statistics.Teams.Where(c => c.League == LT.LeagueName && c.Division == LT.DivisionName).OrderBy(c => Statistics.ReturnPlace(c.Abbreviation)).ToList();
                SeasonClass.Team Leader = Division.FirstOrDefault();
                // Games behind are half the leader's win margin plus half its loss margin.
                Report += StatisticsTable(LT.FullName, new string[] { "Team", "W", "L", "PCT", "GB" }, Division.Select(t => new string[] { t.City + " " + t.NickName, t.Wins.ToString(), t.Losses.ToString(), t.PCT.ToString(".000"),
                    t == Leader ? "-" : (((Leader.Wins - t.Wins) + (t.Losses - Leader.Losses)) / 2.0).ToString("0.0") }).ToList(), HTML);
            }
            return Report;
        }

        /// <summary>
        /// Per league, every team's batting and pitching totals, and the league's best figures from
        /// LeagueLeader (the codes it ranks: 1 HR, 3 SB, 4 2B, 17 W, 18 SV).
        /// </summary>
        private string LeagueStatisticsReport(bool HTML)
        {
            string Report = "";
            foreach (string League in Leagues.Select(l => l.LeagueName).Distinct())
            {
                List<SeasonClass.Team> LeagueTeams = Statistics.Teams.Where(t => t.League == League).ToList();
                Report += StatisticsTable(League + " Team Batting", new string[] { "Team", "G", "AB", "R", "H", "2B", "3B", "HR", "RBI", "SB", "BB", "SO", "AVG" }, LeagueTeams.Select(t => new string[] { t.City + " " + t.NickName,
                    t.TeamGames.ToString(), t.AtBats.ToString(), t.Runs.ToString(), t.Hits.ToString(), t.Doubles.ToString(), t.Triples.ToString(), t.HomeRuns.ToString(), t.RBIs.ToString(), t.SBs.ToString(), t.Walks.ToString(), t.StrikeOuts.ToString(), t.AVG.ToString(".000") }).ToList(), HTML);
                Report += StatisticsTable(League + " Team Pitching", new string[] { "Team", "IP", "H", "R", "ER", "BB", "SO", "HR", "CG", "SHO", "SV", "ERA" }, LeagueTeams.Select(t => new string[] { t.City + " " + t.NickName,
                    t.InningsPitched.ToString(), t.HitsAllowed.ToString(), t.RunsAllowed.ToString(), t.EarnedRunsAllowed.ToString(), t.WalksAllowed.ToString(), t.StrikeOutsAllowed.ToString(), t.HomeRunsAllowed.ToString(), t.CompleteGames.ToString(), t.ShutOuts.ToString(), t.Saves.ToString(), t.ERA.ToString("0.00") }).ToList(), HTML);
                Report += StatisticsTable(League + " Bests", new string[] { "", "HR", "SB", "2B", "W", "SV" }, new List<string[]> { new string[] { "Most" }.Concat(new int[] { 1, 3, 4, 17, 18 }.Select(s => Statistics.LeagueLeader(s, League == "AL" ? 1 : 2).ToString())).ToArray() }, HTML);
            }
            return Report;
        }

        /// <summary>
        /// Per team of the league, from TeamLeader: the nine hitters with the most at-bats (code 12),
        /// the four top starters and the three top relievers, the counts the scoreboard uses.
        /// </summary>
        private string TeamStatisticsReport(string League, bool HTML)
        {
            string Report = "";
            foreach (SeasonClass.Team Team in Statistics.Teams.Where(t => t.League == League))
            {
                Report += StatisticsTable(Team.City + " " + Team.NickName + " Batting", BattingHeaders, BattingRows(Statistics.TeamLeader(12, Team, 9)), HTML);
                Report += StatisticsTable(Team.City + " " + Team.NickName + " Starters", PitchingHeaders, PitchingRows(Statistics.TeamLeader((int)TeamLeader.PitchingStarterLeaders, Team, 4)), HTML);
                Report += StatisticsTable(Team.City + " " + Team.NickName + " Bullpen", PitchingHeaders, PitchingRows(Statistics.TeamLeader((int)TeamLeader.PitchingRelieverLeaders, Team, 3)), HTML);
            }
            return Report;
        }

        /// <summary>
        /// The Leaders codes of the leaders page, each with its title, column and figure; codes 26,
        /// 30 and 31 rank the season awards instead.
        /// </summary>
        private static readonly (int Code, string Title, string Column, Func<SeasonClass.Player, string> Value)[] LeaderCategories =
        {
            (7, "Batting Average", "AVG", p => p.AVG.ToString(".000")),
            (1, "Home Runs", "HR", p => p.HomeRuns.ToString()),
            (2, "RBIs", "RBI", p => p.RBIs.ToString()),
            (35, "Runs", "R", p => p.RunsAsAHitter.ToString()),
            (6, "Hits", "H", p => p.BattingHits.ToString()),
            (4, "Doubles", "2B", p => p.Doubles.ToString()),
            (5, "Triples", "3B", p => p.Triples.ToString()),
            (3, "Stolen Bases", "SB", p => p.SBs.ToString()),
            (13, "Walks", "BB", p => p.WalksAsAHitter.ToString()),
            (20, "Strikeouts", "SO", p => p.StrikeOutsAsAHitter.ToString()),
            (12, "At-Bats", "AB", p => p.ABs.ToString()),
            (14, "On-Base Percentage", "OBP", p => (p.OBP ?? 0).ToString(".000")),
            (11, "Slugging Percentage", "SLG", p => p.SLG.ToString(".000")),
            (34, "OPS", "OPS", p => (p.OPS ?? 0).ToString(".000")),
            (15, "Longest Hitting Streak", "G", p => p.longestHittingStreak.ToString()),
            (33, "Current Hitting Streak", "G", p => p.currentHittingStreak.ToString()),
            (17, "Wins", "W", p => p.Wins.ToString()),
            (19, "ERA", "ERA", p => p.ERA.ToString("0.00")),
            (16, "Pitching Strikeouts", "SO", p => p.Strikeouts.ToString()),
            (18, "Saves", "SV", p => p.Saves.ToString()),
            (28, "Innings Pitched", "IP", p => p.IP.ToString()),
            (24, "Complete Games", "CG", p => p.CompleteGames.ToString()),
            (25, "Shutouts", "SHO", p => p.ShutOuts.ToString()),
            (21, "Strikeouts per Nine Innings", "K/9", p => p.KDiv9.ToString("0.00")),
            (22, "Walks per Nine Innings", "W/9", p => p.WDiv9.ToString("0.00")),
            (23, "WHIP", "WHIP", p => p.WHIP.ToString("0.00")),
            (29, "Run Support per Start", "RS", p => (Convert.ToSingle(p.RunSupport) / Convert.ToSingle(p.GamesStarted)).ToString("0.00"))
        };

        /// <summary>
        /// The league's top ten in each category of the leaders page.
        /// </summary>
        private string LeadersReport(string League, bool HTML)
        {
            string Report = "";
            foreach (var Category in LeaderCategories)
            {
                Report += StatisticsTable(League + " " + Category.Title, new string[] { "Player", "Team", Category.Column }, Statistics.Leaders(10, Category.Code, League == "AL" ? 1 : 2).Select(p => new string[] { p.ScreenName, p.Team, Category.Value(p) }).ToList(), HTML);
            }
            return Report;
        }

        /// <summary>
        /// Per league, the three leaders of the award rankings of Leaders: 30 (batting) for the Most
        /// Valuable Player, 31 (pitching) for the Cy Young and 26 for the reliever of the year.
        /// </summary>
        private string AwardsReport()
        {
            string Report = "";
            foreach (string League in Leagues.Select(l => l.LeagueName).Distinct())
            {
                int LeagueCode = League == "AL" ? 1 : 2;
                Report += StatisticsTable(League + " Most Valuable Player", BattingHeaders, BattingRows(Statistics.Leaders((int)ArrayOf.Players, 30, LeagueCode)), false);
                Report += StatisticsTable(League + " Cy Young", PitchingHeaders, PitchingRows(Statistics.Leaders((int)ArrayOf.Players, 31, LeagueCode)), false);
                Report += StatisticsTable(League + " Reliever of the Year", PitchingHeaders, PitchingRows(Statistics.Leaders((int)ArrayOf.Players, (int)PlayerSortOrder.RelieverofTheYearLeaders, LeagueCode)), false);
            }
            return Report;
        }

        /// <summary>
        /// The league's mini box scores of the day; the HTML form of ReadMiniBoxScore is one table
        /// row, so it is put in a table.
        /// </summary>
        private string NewspaperReport(string League, bool HTML)
        {
            if (HTML) { return "<table width=\"100%\">\r\n" + ReadMiniBoxScore(Statistics.CurrentDate, League, true) + "\r\n</table>\r\n"; }
            return ReadMiniBoxScore(Statistics.CurrentDate, League, false);
        }

        /// <summary>
        /// The points CreateChartData gives the division chart, per team of each division.
        /// </summary>
        private string ChartDataReport()
        {
            string Report = "";
            foreach (LeagueType LT in Leagues)
            {
                foreach (SeasonClass.Team Team in Statistics.Teams.Where(c => c.League == LT.LeagueName && c.Division == LT.DivisionName))
                {
                    Report += StatisticsTable(LT.FullName + ": " + Team.City + " " + Team.NickName, new string[] { "Day", "+/-" }, Statistics.CreateChartData(Team).Select(d => new string[] { d.Day.ToString(), d.PlusMinus.ToString() }).ToList(), false);
                }
            }
            return Report;
        }

        /// <summary>
        /// Per league, the latest results, the day's mini box scores and the hot and cold hitters
        /// of the last ten days. ReadMiniBoxScore comes before battingInsights because it fills
        /// CurrentDate when it is empty, and battingInsights counts back from it.
        /// </summary>
        private string SundaySportsReport()
        {
            string Report = "";
            foreach (string League in Leagues.Select(l => l.LeagueName).Distinct())
            {
                int LeagueCode = League == "AL" ? 1 : 2;
                Report += string.Join("\n", Statistics.ReturnGameResults(Statistics.CurrentGame, LeagueCode)) + "\n\n";
                Report += ReadMiniBoxScore(Statistics.CurrentDate, League, false) + "\n";
                // battingInsights 1 and 2 are the AL and NL hot hitters, 3 and 4 the cold ones. Each
                // row starts with a newline: name 13, team 4, average 6, then four wide columns.
                string Header = "\n" + "".PadRight(17) + "AVG".PadLeft(6) + "AB".PadLeft(4) + "H".PadLeft(4) + "HR".PadLeft(4) + "RBI".PadLeft(4) + "SB".PadLeft(4);
                Report += League + " Hot Hitters" + Header + battingInsights(LeagueCode) + "\n\n";
                Report += League + " Cold Hitters" + Header + battingInsights(LeagueCode + 2) + "\n\n";
            }
            return Report;
        }

        private static readonly string[] BattingHeaders = { "Player", "Team", "AB", "R", "H", "2B", "3B", "HR", "RBI", "SB", "AVG" };
        private static readonly string[] PitchingHeaders = { "Player", "Team", "G", "GS", "W", "L", "SV", "IP", "SO", "ERA" };

        private static List<string[]> BattingRows(List<SeasonClass.Player> Players)
        {
            return Players.Select(p => new string[] { p.ScreenName, p.Team, p.ABs.ToString(), p.RunsAsAHitter.ToString(), p.BattingHits.ToString(), p.Doubles.ToString(), p.Triples.ToString(), p.HomeRuns.ToString(), p.RBIs.ToString(), p.SBs.ToString(), p.AVG.ToString(".000") }).ToList();
        }

        private static List<string[]> PitchingRows(List<SeasonClass.Player> Players)
        {
            return Players.Select(p => new string[] { p.ScreenName, p.Team, p.Games.ToString(), p.GamesStarted.ToString(), p.Wins.ToString(), p.Losses.ToString(), p.Saves.ToString(), p.IP.ToString(), p.Strikeouts.ToString(), p.ERA.ToString("0.00") }).ToList();
        }

        /// <summary>
        /// Writes one table of a report: its title, a header row and the rows. The text form pads
        /// the first column on the right and the others on the left, each to its widest entry; the
        /// HTML form is a table in the colours of the HTML box score.
        /// </summary>
        private static string StatisticsTable(string Title, string[] Headers, List<string[]> Rows, bool HTML)
        {
            string style1 = "font:12px sans-serif";
            if (HTML)
            {
                string Table = "<table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2;margin-top:3px;\" width=\"100%\">\r\n" +
                    "<tr bgcolor=\"#444444\"><td colspan=\"" + Headers.Length + "\" style=\"padding:5px;\"><span style=\"color:#FFFFFF; " + style1 + ";\"><b>" + Title + "</b></span></td></tr>\r\n" +
                    "<tr bgcolor=\"#DDDDDD\">" + string.Concat(Headers.Select(h => "<td><span style=\"color:#444444; " + style1 + ";\"><b>" + h + "</b></span></td>")) + "</tr>\r\n";
                foreach (string[] Row in Rows)
                {
                    Table += "<tr bgcolor=\"#FFFFFF\">" + string.Concat(Row.Select(c => "<td><span style=\"color:#444444; " + style1 + ";\">" + c + "</span></td>")) + "</tr>\r\n";
                }
                return Table + "</table>\r\n";
            }
            int[] Widths = Enumerable.Range(0, Headers.Length).Select(i => Rows.Select(r => r[i].Length).Concat(new int[] { Headers[i].Length }).Max()).ToArray();
            string Text = Title + "\n";
            foreach (string[] Row in new List<string[]> { Headers }.Concat(Rows))
            {
                Text += string.Concat(Row.Select((c, i) => i == 0 ? c.PadRight(Widths[0] + 2) : c.PadLeft(Widths[i] + 1))).TrimEnd() + "\n";
            }
            return Text + "\n";
        }
    }
}
