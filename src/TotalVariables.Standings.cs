using System;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        public void UpdateStandingsOverTime(string GameDate)
        {
            throw new NotImplementedException();
        }

        public StandingsOverTimeEntry SpecificEntry(string Date, string TeamAbbr)
        {
            throw new NotImplementedException();
        }
    }
}
