using System;

namespace scoreboard_2019
{
    public partial class SeasonClass : Notifier
    {
        public static string HolidayString(int Season, DateTime GameDate)
        {
            throw new NotImplementedException();
        }

        public string ReturnWhoisHotStatistic(Team TeamToCheck, TotalVariables viewModel)
        {
            throw new NotImplementedException();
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
