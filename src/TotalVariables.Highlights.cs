/*
 * Builds a one-sentence highlight for the game just played, from the two entries in TempTeams and
 * the season data in Statistics, and also provides two weighted scoring helpers for pitchers and
 * hitters. bigEvent first collects venue, manager and day/night text, using the current game's
 * record only when Statistics.AsPlayed is set. It then picks a winner and loser by total runs and
 * scans every hitter for a cycle or a multi-homer game. It also checks for a slugfest and for long
 * streaks. The first non-empty candidate in a fixed priority order is returned, or an empty string
 * when nothing qualifies.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;



namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Weighted score where each inning counts 4 and each run allowed costs 3, so 6 innings
        /// with 2 runs gives 24 - 6 = 18; long outings with many runs can go negative.
        /// </summary>
        public int DeterminePitcherEffectiveness(PitchingListItem PlayerToTest)
        {
            return (PlayerToTest.Innings * 4) - (PlayerToTest.RunsAllowed * 3);
        }

        /// <summary>
        /// Weighted sum of batting counts, for example 3 hits, 1 double, 1 homer and 2 RBIs gives 6
        /// + 5 + 8 + 10 = 29; each count is weighted independently.
        /// </summary>
        public int DetermineBestHitter(BattingLineItem PlayerToTest)
        {
            return (PlayerToTest.Hits * 2) + (PlayerToTest.Doubles * 5) + (PlayerToTest.Triples * 5) + (PlayerToTest.HRs * 8) + (PlayerToTest.SBs * 2) + (PlayerToTest.RBIs * 5);
        }

        public string bigEvent()
        {
            string tempString = "";
            TeamItem Winner = null;
            TeamItem Loser = null;
            SeasonClass.Team WinnerStats = null;
            SeasonClass.Team LoserStats = null;
            
            //Get stuff ready
            string EventDayNight = "";
            string ManagerHome = "";
            string ManagerVisitor = "";
            string EventPark = "";
            string EventBallPark = "";

            // When the game is not an as-played replay, generic labels are used, and "N" makes the
            // slugfest text say "tonight".
            if (Statistics.AsPlayed)
            {
                if (Statistics.Games[Statistics.CurrentGame].DayorNight != null)
                {
                    EventDayNight = Statistics.Games[Statistics.CurrentGame].DayorNight!;
                }
                if (Statistics.Games[Statistics.CurrentGame].visitorMgr != null)
                {
                    ManagerVisitor = Statistics.Games[Statistics.CurrentGame].visitorMgr!;
                }
                if (Statistics.Games[Statistics.CurrentGame].homeMgr != null)
                {
                    ManagerHome = Statistics.Games[Statistics.CurrentGame].homeMgr!;
                }
                if (Statistics.Games[Statistics.CurrentGame].parkID != null)
                {
                    // Int32.Parse throws if CurrentSeason is not a whole number; the tuple's name
                    // goes into the park text and its city into the ballpark text.
                    var (parkName, city) = Helper.ReturnPark(Statistics.Games[Statistics.CurrentGame].parkID!, Int32.Parse(CurrentSeason));
                    EventPark = parkName!;
                    EventBallPark = city!;
                }
            }
            else
            {
                EventDayNight = "N";
                ManagerVisitor = "Visiting Manager";
                ManagerHome = "Home Manager";
                EventPark = "The Stadium";
                EventBallPark = "The Ballpark";
            }

            // Equal run totals fall to the else branch, so TempTeams[1] is then treated as the
            // winner.
            if (TempTeams[0].TotalRuns > TempTeams[1].TotalRuns)
            {
                Winner = TempTeams[0];
                Loser = TempTeams[1];
            }
            else
            {
                Winner = TempTeams[1];
                Loser = TempTeams[0];
            }

            // Season records are looked up by abbreviation because the streak text below needs
            // Streak, NickName and City from the season data.
            if (Winner != null)
            {
                WinnerStats = Statistics.ReturnTeam(Winner.Abbr);
            }
            if (Loser != null)
            {
                LoserStats = Statistics.ReturnTeam(Loser.Abbr);
            }

            string CycleString = "";
            string StreakGood = "";
            string StreakBad = "";
            string LotsOfHR = "";
            string SlugFestString = "";
            SeasonClass.Player tempPlayer = null;

            

            for (int team = 0; team < 2; team++)
            {
                if(TempTeams[team].Hitters.Count() > 0)
                {
                    // Every hitter on both teams is scanned, and a later match overwrites an
                    // earlier one, so only the last cycle or multi-homer line found survives.
                    for (int player = 0; player < TempTeams[team].Hitters.Count(); player++)
                    {
                        //Who had a cycle or a bunch of HRS
                        if(TempTeams[team].Hitters[player].Doubles > 0 && TempTeams[team].Hitters[player].Triples > 0 && TempTeams[team].Hitters[player].HRs > 0
                            && TempTeams[team].Hitters[player].Hits > TempTeams[team].Hitters[player].Doubles + TempTeams[team].Hitters[player].Triples + TempTeams[team].Hitters[player].HRs)
                        {
                            // The cycle test requires at least one double, triple and homer, plus
                            // more hits than those three combined, which implies at least one
                            // single.
                            tempPlayer = Statistics.ReturnPlayer(TempTeams[team].Hitters[player].Abbreviation, TempTeams[team].Abbr);
                            if (tempPlayer != null)
                            {
                                // ReturnRandomString receives both an empty option and the
                                // position followed by a space, so the position prefix may or may
                                // not appear.
                                CycleString = Helper.ReturnRandomString("", tempPlayer.Position! + " ") + tempPlayer.FirstName + " " + tempPlayer.LastName + Helper.ReturnRandomString(" had himself a day ", " put his name in the record books ", " was unstoppable ", " had a career-defining day ", " has a story for his grandchildren ", " had a career day ", " starred at the plate ") + Helper.ReturnRandomString("by hitting for the cycle ");
                            }
                        }
                        else if(TempTeams[team].Hitters[player].HRs > 2 )
                        {
                            // This branch is reached only for players who did not qualify for a
                            // cycle, and HRs above 2 means three or more homers.
                            tempPlayer = Statistics.ReturnPlayer(TempTeams[team].Hitters[player].Abbreviation, TempTeams[team].Abbr);
                            if (tempPlayer != null)
                            {
                        LotsOfHR = Helper.ReturnRandomString("", tempPlayer.Position! + " ") + tempPlayer.FirstName + " " + tempPlayer.LastName + Helper.ReturnRandomString(" had himself a day ", " had a day he won't soon forget ", " was unstoppable ", " will be talking about this day for a while ", " had a career day ", " starred at the plate ") + Helper.ReturnRandomString("clubbing ", "launching ", "smashing ") + TempTeams[team].Hitters[player].HRs + Helper.ReturnRandomString(" homers ", " homeruns ");
                            }
                        }

                    }
                }
            }

            // Requires more than 28 combined hits and a winner whose CurrentInning is below 10;
            // both teams' hits are summed again inside the sentences.
            if ((Winner.TotalHits + Loser.TotalHits) > 28 && Winner.CurrentInning < 10)
            {
                string[] SlugFest = new string[2];
                SlugFest[0] = "The fans " + Helper.ReturnRandomString("at " + EventPark, "of " + TempTeams[1].Name) + Helper.ReturnRandomString(" witnessed"," saw"," watched") + " a " + (Winner.TotalHits + Loser.TotalHits) + " hit" + Helper.ReturnRandomString(" offensive") + Helper.ReturnRandomString(" barrage "," uprising "," explosion ");
                SlugFest[1] = Helper.ReturnRandomString("There were line drives aplenty", "An offensive onslaught", "A complete lack of pitching", "The bats were on fire", "A slugfest") + " at " + EventPark +(EventDayNight == "N" ? " tonight" : " today") + " as the " + Winner.NickName + " and " + Loser.NickName + " combined for " + (Winner.TotalHits + Loser.TotalHits) + " hits " + Helper.ReturnRandomString(" and " + (Winner.TotalRuns + Loser.TotalRuns) + " runs " , "");
                // One of the two prepared sentence forms is chosen, and the second may optionally
                // append the combined run total.
                SlugFestString = Helper.ReturnRandomString(SlugFest);
            }
            // Adding 1 counts the win just played, so a stored streak of 10 produces "11th in a
            // row".
            if (WinnerStats.Streak + 1> 10)
            {
                StreakGood = (Helper.ReturnRandomString("The " + WinnerStats.NickName + " continue ", WinnerStats.City + " continues ")) + Helper.ReturnRandomString("their victory march", "rolling", "firing on all cylinders", "rolling along", "their plundering of opponents") + Helper.ReturnRandomString(" winning their " + Helper.Ordinal(WinnerStats.Streak + 1) + " in a row ", " scoring their " + Helper.Ordinal(WinnerStats.Streak + 1) + " win in a row ");
            }
            // A losing streak is kept as a negative count, so the loss just played makes it
            // Streak - 1; a prior streak of -10 gives "11th in a row".
            if (LoserStats.Streak - 1 < -10)
            {
                StreakBad = (Helper.ReturnRandomString("The "+ LoserStats.NickName, LoserStats.City)) + Helper.ReturnRandomString(Helper.ReturnRandomString(" extended", " continued") + Helper.ReturnRandomString(" their miserable streak", " their freefall", " their string of ineptitude", " their embarrassing string")) + Helper.ReturnRandomString(" losing their " + Helper.Ordinal(Math.Abs(LoserStats.Streak - 1)) + " in a row ", " scoring their " + Helper.Ordinal(Math.Abs(LoserStats.Streak - 1)) + " loss in a row ");
            }

            // Priority order is cycle, winning streak, losing streak, multiple homers, then
            // slugfest, and at most one highlight is returned.
            if (CycleString.Length > 0)
            {
                tempString = CycleString;
            }
            else if (StreakGood.Length > 0)
            {
                tempString = StreakGood; 
            }
            else if (StreakBad.Length > 0)
            {
                tempString = StreakBad;
            }
            else if (LotsOfHR.Length > 0)
            {
                tempString = LotsOfHR;
            }
            else if (SlugFestString.Length > 0)
            {
                tempString = SlugFestString;
            }
            return tempString;
        }
    }
}
