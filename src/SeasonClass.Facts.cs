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
