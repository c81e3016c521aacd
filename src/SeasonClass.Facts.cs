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

        public string CurrentSeriesStatus(int CurrentGame)
        {
            throw new NotImplementedException();
        }

        public (int, int) ReturnRunsScoredOverStreak(Team TeamToCheck, int NumberOfGames)
        {
            throw new NotImplementedException();
        }
    }
}
