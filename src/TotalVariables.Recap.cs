using System;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Rebuilds each team's PitchingList from its inning lines, the way PitchingStateDecisions
        /// counts them: one entry for every line that names a pitcher, StartInning the index of that
        /// line, and the totals of that line and the unnamed lines after it. An inning counts once
        /// its Runs is entered; an empty stat counts 0. Home runs are not kept by inning and stay 0.
        /// </summary>
        public void FillPitchingStats()
        {
            for (int t = 0; t < 2; t++)
            {
                TempTeams[t].PitchingList.Clear();
                PitchingListItem current = null;
                for (int i = 0; i < TempTeams[t].Pitchers.Count; i++)
                {
                    PitchingLineItem line = TempTeams[t].Pitchers[i];
                    if (line.Name != "")
                    {
                        current = new PitchingListItem() { Name = line.Name, StartInning = i };
                        TempTeams[t].PitchingList.Add(current);
                    }
                    // Lines before the first named one belong to nobody.
                    if (current != null)
                    {
                        if (line.Runs != null)
                        {
                            current.Innings++;
                        }
                        current.RunsAllowed += line.Runs ?? 0;
                        current.EarnedRunsAllowed += line.EarnedRuns ?? 0;
                        current.HitsAllowed += line.Hits ?? 0;
                        current.WalksAllowed += line.Walks ?? 0;
                        current.StrikeOutsAllowed += line.StrikeOuts ?? 0;
                    }
                }
            }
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
