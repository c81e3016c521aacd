using System;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        public void FillPitchingStats()
        {
            throw new NotImplementedException();
        }

        public int DecisiveInning(TeamItem Team, TeamItem Opponent)
        {
            throw new NotImplementedException();
        }

        public HitterEventList ReturnHittingEvent(TeamItem Team, int Inning)
        {
            throw new NotImplementedException();
        }

        public string ReturnStartingPitcherPhrase(TeamItem Team, TeamItem Opponent)
        {
            throw new NotImplementedException();
        }

        public string ReturnBestHitterPhrase(BattingLineItem Hitter, int PhraseType)
        {
            throw new NotImplementedException();
        }

        public string TeamStatePhrase(SeasonClass.Team Team, SeasonClass.Team Opponent)
        {
            throw new NotImplementedException();
        }

        public string ReturnManagerName(TeamItem Team)
        {
            throw new NotImplementedException();
        }

        public string ReturnLosingHitterPhrase(TeamItem Team)
        {
            throw new NotImplementedException();
        }

        public string ReturnInsuranceRunPhrase(TeamItem Winner, TeamItem Loser, int Inning)
        {
            throw new NotImplementedException();
        }

        public int NoneAllowed(bool arg1, bool arg2, int arg3, TeamItem Team)
        {
            throw new NotImplementedException();
        }
    }
}
