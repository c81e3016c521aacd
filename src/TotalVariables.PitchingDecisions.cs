/*
 * Assigns pitching decisions for the two teams in TempTeams by replaying their inning-by-inning
 * Pitchers rows. The one method keeps a running score and a pitcher counter for each side, and
 * uses the counters to index that side's PitchingList. When the lead changes or the score is tied,
 * it moves the Win, Loss and BlownSave flags and marks SaveSituation as relievers enter. After the
 * replay it adjusts the winner's decisions, marks holds and returns the larger PitchingList count.
 * Each PitchingList needs at least as many entries as its counter reaches.
 */
namespace scoreboard_2019
{
    #region TotalVariables
    public partial class TotalVariables : Notifier
    {
        public int PitchingStateDecisions()
        {
            int Inning;
            int AwayTeamRuns;
            int HomeTeamRuns;
            int HomePitchersUsed;
            int AwayPitchersUsed;
            int Decision;
            int IntRecords;
            Inning = 0;
            AwayTeamRuns = 0;
            HomeTeamRuns = 0;
            HomePitchersUsed = 0;
            AwayPitchersUsed = 0;
            // Decision holds who leads: 2 is tied, 0 is the TempTeams[0] side ahead and 1 is the
            // TempTeams[1] side ahead. The game starts tied, so the first run scored by either
            // side counts as a lead change.
            Decision = 2;
            for (Inning = 0; Inning < TempTeams[1].Pitchers.Count; Inning++)
            {
                // The TempTeams[0] counter starts at 1 here, and its inning-0 row is skipped at
                // the Inning != 0 check below. The TempTeams[1] counter only counts named rows, so
                // its inning-0 row needs a name before any lead change indexes it.
                if (Inning == 0)
                    AwayPitchersUsed += 1;
                // A non-empty Name marks a new pitcher, so the counter becomes that pitcher's
                // PitchingList position plus one.
                if (TempTeams[1].Pitchers[Inning].Name != "")
                {
                    HomePitchersUsed += 1;
                    // The lead is checked before this row's runs are added, so it is the margin
                    // the reliever inherits. For example, 5 to 3 for the home side gives a gap of
                    // 2, which is at most 3, so the second home pitcher gets SaveSituation.
                    if (HomeTeamRuns > AwayTeamRuns && HomeTeamRuns - AwayTeamRuns <= 3 && HomePitchersUsed > 1)
                        TempTeams[1].PitchingList[HomePitchersUsed - 1].SaveSituation = true;
                }
                // Runs on TempTeams[1] rows are runs scored by the away side, and a null Runs
                // value means no entry, which adds nothing.
                if (TempTeams[1].Pitchers[Inning].Runs != null)
                    AwayTeamRuns += (int)TempTeams[1].Pitchers[Inning].Runs;
                // A go-ahead run by the away side gives the current pitchers of both teams the Win
                // and the Loss. Every Win on the other team and every Loss on the scoring team is
                // then cleared, so only the newest lead change counts.
                if ((Decision == 2 || Decision == 1) && AwayTeamRuns > HomeTeamRuns)
                {
                    TempTeams[0].PitchingList[AwayPitchersUsed - 1].Win = true;
                    TempTeams[1].PitchingList[HomePitchersUsed - 1].Loss = true;
                    for (int i = 1; i <= TempTeams[1].PitchingList.Count; i++)
                        TempTeams[1].PitchingList[i - 1].Win = false;
                    for (int f = 1; f <= TempTeams[0].PitchingList.Count; f++)
                        TempTeams[0].PitchingList[f - 1].Loss = false;
                    // Coming from Decision 1 means the home pitcher gave up the lead, which is a
                    // blown save if he entered in a save situation.
                    if (Decision == 1)
                    {
                        if (TempTeams[1].PitchingList[HomePitchersUsed - 1].SaveSituation == true)
                            TempTeams[1].PitchingList[HomePitchersUsed - 1].BlownSave = true;
                    }
                    Decision = 0;
                }
                // A tie wipes out the decisions the home lead had set. For example, 3 to 2 for
                // home followed by one away run clears the home Win and the away Loss.
                if (Decision == 1 && AwayTeamRuns == HomeTeamRuns)
                {
                    for (int L = 1; L <= TempTeams[0].PitchingList.Count; L++)
                        TempTeams[0].PitchingList[L - 1].Loss = false;
                    for (int t = 1; t <= TempTeams[1].PitchingList.Count; t++)
                        TempTeams[1].PitchingList[t - 1].Win = false;
                    if (HomePitchersUsed > 1)
                    {
                        if (TempTeams[1].PitchingList[HomePitchersUsed - 1].SaveSituation == true)
                            TempTeams[1].PitchingList[HomePitchersUsed - 1].BlownSave = true;
                    }
                    Decision = 2;
                }
                if (TempTeams[0].Pitchers[Inning].Name != "")
                {
                    // Away relievers are counted here, after the away half has been scored, so the
                    // save check uses the score after the inning's first half.
                    if (AwayPitchersUsed >= 1)
                    {
                        if (Inning != 0)
                            AwayPitchersUsed += 1;
                        if (AwayTeamRuns > HomeTeamRuns && AwayTeamRuns - HomeTeamRuns <= 3 && AwayPitchersUsed > 1)
                            TempTeams[0].PitchingList[AwayPitchersUsed - 1].SaveSituation = true;
                    }
                }
                if (TempTeams[0].Pitchers[Inning].Runs != null)
                    HomeTeamRuns += (int)TempTeams[0].Pitchers[Inning].Runs;
                // This mirrors the away case for runs scored by the home side on TempTeams[0]
                // rows, and it sets Decision to 1.
                if ((Decision == 2 || Decision == 0) && AwayTeamRuns < HomeTeamRuns)
                {
                    TempTeams[0].PitchingList[AwayPitchersUsed - 1].Loss = true;
                    TempTeams[1].PitchingList[HomePitchersUsed - 1].Win = true;
                    for (int N = 1; N <= TempTeams[0].PitchingList.Count; N++)
                        TempTeams[0].PitchingList[N - 1].Win = false;
                    for (int h = 1; h <= TempTeams[1].PitchingList.Count; h++)
                        TempTeams[1].PitchingList[h - 1].Loss = false;
                    if (Decision == 0)
                    {
                        if (TempTeams[0].PitchingList[AwayPitchersUsed - 1].SaveSituation == true)
                            TempTeams[0].PitchingList[AwayPitchersUsed - 1].BlownSave = true;
                    }
                    Decision = 1;
                }
                // This undoes a lead held by the away side when the home side draws level, and
                // returns Decision to 2 so the next go-ahead run assigns new decisions.
                if (Decision == 0 && AwayTeamRuns == HomeTeamRuns)
                {
                    for (int j = 1; j <= TempTeams[0].PitchingList.Count; j++)
                        TempTeams[0].PitchingList[j - 1].Win = false;
                    for (int Q = 1; Q <= TempTeams[1].PitchingList.Count; Q++)
                        TempTeams[1].PitchingList[Q - 1].Loss = false;
                    if (AwayPitchersUsed > 1)
                    {
                        if (TempTeams[0].PitchingList[AwayPitchersUsed - 1].SaveSituation == true)
                            TempTeams[0].PitchingList[AwayPitchersUsed - 1].BlownSave = true;
                    }
                    Decision = 2;
                }
            }
            // The returned value is the longer of the two pitching lists, and the TempTeams[1]
            // count is used when both are equal.
            IntRecords = 0;
            if (TempTeams[0].PitchingList.Count > TempTeams[1].PitchingList.Count)
                IntRecords = TempTeams[0].PitchingList.Count;
            else
                IntRecords = TempTeams[1].PitchingList.Count;
            // Only the winning side is adjusted, and a game that ends tied skips both branches.
            // The winner's first and last PitchingList entries are read, so that list must not be
            // empty.
            if (AwayTeamRuns > HomeTeamRuns)
            {
                // A starter with fewer than 5 innings loses the Win to the second pitcher. This
                // needs a second entry, which the Count > 1 check ensures.
                if (TempTeams[0].PitchingList[0].Win == true && TempTeams[0].PitchingList[0].Innings < 5 && TempTeams[0].PitchingList.Count > 1)
                {
                    TempTeams[0].PitchingList[0].Win = false;
                    TempTeams[0].PitchingList[1].Win = true;
                }
                // The last pitcher gets a Save if he is not the winner and either entered in a
                // save situation or pitched at least 3 innings.
                if (TempTeams[0].PitchingList[TempTeams[0].PitchingList.Count - 1].Win == false && TempTeams[0].PitchingList[TempTeams[0].PitchingList.Count - 1].SaveSituation == true)
                    TempTeams[0].PitchingList[TempTeams[0].PitchingList.Count - 1].Save = true;
                else if (TempTeams[0].PitchingList[TempTeams[0].PitchingList.Count - 1].Win == false && TempTeams[0].PitchingList[TempTeams[0].PitchingList.Count - 1].Innings >= 3)
                    TempTeams[0].PitchingList[TempTeams[0].PitchingList.Count - 1].Save = true;
            }
            else if (AwayTeamRuns < HomeTeamRuns)
            {
                if (TempTeams[1].PitchingList[0].Win == true && TempTeams[1].PitchingList[0].Innings < 5 && TempTeams[1].PitchingList.Count > 1)
                {
                    TempTeams[1].PitchingList[0].Win = false;
                    TempTeams[1].PitchingList[1].Win = true;
                }
                if (TempTeams[1].PitchingList[TempTeams[1].PitchingList.Count - 1].Win == false && TempTeams[1].PitchingList[TempTeams[1].PitchingList.Count - 1].SaveSituation == true)
                    TempTeams[1].PitchingList[TempTeams[1].PitchingList.Count - 1].Save = true;
                else if (TempTeams[1].PitchingList[TempTeams[1].PitchingList.Count - 1].Win == false && TempTeams[1].PitchingList[TempTeams[1].PitchingList.Count - 1].Innings >= 3)
                    TempTeams[1].PitchingList[TempTeams[1].PitchingList.Count - 1].Save = true;
            }
            // On each team with more than one pitcher, every pitcher except the last who entered
            // in a save situation and did not blow it gets a Hold. This is done whichever side
            // won.
            if (TempTeams[0].PitchingList.Count > 1)
            {
                Inning = 1;
                while (Inning <= TempTeams[0].PitchingList.Count)
                {
                    if (TempTeams[0].PitchingList[Inning - 1].SaveSituation == true && TempTeams[0].PitchingList[Inning - 1].BlownSave == false)
                    {
                        // Count > Inning is false only for the last entry, so the finishing
                        // pitcher never receives a Hold.
                        if (TempTeams[0].PitchingList.Count > Inning)
                            TempTeams[0].PitchingList[Inning - 1].Hold = true;
                    }
                    Inning += 1;
                }
            }
            if (TempTeams[1].PitchingList.Count > 1)
            {
                Inning = 1;
                while (Inning <= TempTeams[1].PitchingList.Count)
                {
                    if (TempTeams[1].PitchingList[Inning - 1].SaveSituation == true && TempTeams[1].PitchingList[Inning - 1].BlownSave == false)
                    {
                        if (TempTeams[1].PitchingList.Count > Inning)
                            TempTeams[1].PitchingList[Inning - 1].Hold = true;
                    }
                    Inning += 1;
                }
            }
            // This is a count of entries, not of decisions made.
            return IntRecords;
        }
    }
    #endregion

}
