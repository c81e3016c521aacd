using System;
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019
{
    public partial class SeasonClass : Notifier
    {
        /// <summary>
        /// The holiday on GameDate in the Season, by the names the scoreboard intro greets: Jackie
        /// Robinson Day (April 15, kept since 2004), Mother's Day (second Sunday in May), Memorial
        /// Day (last Monday in May), Father's Day (third Sunday in June), Independence Day (July 4)
        /// and Labor Day (first Monday in September). Any other date gives "".
        /// </summary>
        public static string HolidayString(int Season, DateTime GameDate)
        {
            // The given weekday of the month's first, second, ... week in the season's year.
            DateTime Weekday(int Month, DayOfWeek Day, int Week)
            {
                DateTime first = new DateTime(Season, Month, 1);
                return first.AddDays(((int)Day - (int)first.DayOfWeek + 7) % 7 + (Week - 1) * 7);
            }

            DateTime date = GameDate.Date;
            if (Season >= 2004 && date == new DateTime(Season, 4, 15))
            {
                return "Jackie Robinson Day";
            }
            if (date == Weekday(5, DayOfWeek.Sunday, 2))
            {
                return "Mother's Day";
            }
            // The last Monday in May is a week before the first Monday in June.
            if (date == Weekday(6, DayOfWeek.Monday, 1).AddDays(-7))
            {
                return "Memorial Day";
            }
            if (date == Weekday(6, DayOfWeek.Sunday, 3))
            {
                return "Father's Day";
            }
            if (date == new DateTime(Season, 7, 4))
            {
                return "Independence Day";
            }
            if (date == Weekday(9, DayOfWeek.Monday, 1))
            {
                return "Labor Day";
            }
            return "";
        }

        /// <summary>
        /// Names the team's hottest hitter of the last ten days before Statistics.CurrentDate, from
        /// the games saved in the season database and ranked by battingInsights' weighting, for
        /// example "Who's Hot for Aurora:\nMike Baker 9 hits, 2 HR, 6 RBI in the last 10 days". Gives
        /// "" when none of the team's hitters has a hit in that time, so the ticker shows its
        /// welcome instead.
        /// </summary>
        public string ReturnWhoisHotStatistic(Team TeamToCheck, TotalVariables viewModel)
        {
            string sql = "select playerAbbr, teamAbbr, SUM(battingHits) as battingHits, " +
                "SUM(battingDoubles) as battingDoubles, SUM(battingTriples) as battingTriples, " +
                "SUM(battingHomeRuns) as battingHomeRuns, SUM(battingSBs) as battingSBs, " +
                "SUM(battingRBIs) as battingRBIs from PlayerGameData where gameDate >= @gameDate and teamAbbr = @teamAbbr and playerAbbr != 'PITCHER' GROUP BY playerAbbr " +
                "ORDER BY SUM(battingHits * 2 + battingDoubles * 5 + battingTriples * 5 + battingHomeRuns * 8 + battingSBs * 2 + battingRBIs * 5) DESC LIMIT 1";
            List<BatterGameDataModel> Hottest = DataAccess.SqliteDataAccess.LoadData<BatterGameDataModel>(viewModel, sql, new Dictionary<string, object> { { "@gameDate", viewModel.SQLDateStringInThePastByDay(10) }, { "@teamAbbr", TeamToCheck.Abbreviation } });
            if (Hottest.Count == 0 || Hottest[0].battingHits == 0)
            {
                return "";
            }
            Player HotPlayer = Players.Where(p => p.Abbreviation == Hottest[0].playerAbbr && p.Team == TeamToCheck.Abbreviation).FirstOrDefault();
            if (HotPlayer == null)
            {
                return "";
            }
            string HotString = "Who's Hot for " + TeamToCheck.City + ":" + "\n" + HotPlayer.FirstName + " " + HotPlayer.LastName + " " + Helper.ReturnSingularOrPlural(Hottest[0].battingHits, "hit");
            if (Hottest[0].battingHomeRuns > 0)
            {
                HotString = HotString + ", " + Hottest[0].battingHomeRuns + " HR";
            }
            if (Hottest[0].battingRBIs > 0)
            {
                HotString = HotString + ", " + Hottest[0].battingRBIs + " RBI";
            }
            if (Hottest[0].battingSBs > 0)
            {
                HotString = HotString + ", " + Hottest[0].battingSBs + " SB";
            }
            return HotString + " in the last 10 days";
        }

        /// <summary>
        /// Where the series between the teams of Games[CurrentGame] stands, for the recap's news
        /// notes: "Aurora leads the series 2-1." or "The series is tied 1-1.", "" before a game of it
        /// has a result. The series is that game and the games of the same visitor at the same
        /// home team right before it; it starts after the last earlier game in which either team
        /// met someone else (other clubs' games in between are passed over). A game counts for the
        /// side with more runs, so the current game counts once SaveStatistics has put its score
        /// in, and a game not yet played (0-0) counts for neither.
        /// </summary>
        public string CurrentSeriesStatus(int CurrentGame)
        {
            Game current = Games[CurrentGame];
            int visitorWins = 0;
            int homeWins = 0;

            for (int i = CurrentGame; i >= 0; i--)
            {
                Game g = Games[i];
                if (g.Visitor == current.Visitor && g.Home == current.Home)
                {
                    if (g.VisitorScore > g.HomeScore)
                    {
                        visitorWins++;
                    }
                    else if (g.HomeScore > g.VisitorScore)
                    {
                        homeWins++;
                    }
                }
                else if (g.Visitor == current.Visitor || g.Home == current.Visitor || g.Visitor == current.Home || g.Home == current.Home)
                {
                    break;
                }
            }

            if (visitorWins + homeWins == 0)
            {
                return "";
            }
            if (visitorWins == homeWins)
            {
                return Helper.ReturnRandomString(new string[] { "The series is tied " + visitorWins + "-" + homeWins + ".", "The series is even at " + visitorWins + "-" + homeWins + "." });
            }

            string leader = visitorWins > homeWins ? current.Visitor : current.Home;
            string leaderName = leader;
            foreach (Team t in Teams)
            {
                if (t.Abbreviation == leader)
                {
                    leaderName = t.City;
                }
            }
            return leaderName + Helper.ReturnRandomString(new string[] { " leads the series ", " is ahead in the series " })
                + Math.Max(visitorWins, homeWins) + "-" + Math.Min(visitorWins, homeWins) + ".";
        }

        /// <summary>
        /// Runs the team scored and allowed over its last NumberOfGames completed games, for "They
        /// have outscored their opponents 31-12 during the streak." The game being written up is
        /// not completed yet, so the recap adds its runs itself. A losing streak comes in as a
        /// negative count (the recap passes Streak + 1), so the size of the count is used.
        /// </summary>
        public (int, int) ReturnRunsScoredOverStreak(Team TeamToCheck, int NumberOfGames)
        {
            int runsScored = 0;
            int runsAllowed = 0;
            int gamesCounted = 0;

            for (int i = Games.Count - 1; i >= 0 && gamesCounted < Math.Abs(NumberOfGames); i--)
            {
                Game g = Games[i];
                if (g.Completed && g.Visitor == TeamToCheck.Abbreviation)
                {
                    runsScored = runsScored + g.VisitorScore;
                    runsAllowed = runsAllowed + g.HomeScore;
                    gamesCounted++;
                }
                else if (g.Completed && g.Home == TeamToCheck.Abbreviation)
                {
                    runsScored = runsScored + g.HomeScore;
                    runsAllowed = runsAllowed + g.VisitorScore;
                    gamesCounted++;
                }
            }
            return (runsScored, runsAllowed);
        }
    }
}
