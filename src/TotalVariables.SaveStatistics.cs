/*
 * Records one finished game into the season: it tallies the game's batting and pitching lines into
 * player and team records, sets standings, streaks and rate stats, and, for games played as
 * scheduled, writes per-player, per-pitcher and per-team rows to SQLite and appends a mini
 * boxscore to a text file. When any player carries a WalkFactor or StrikeOutFactor, it first
 * spreads the pitchers' walks and strikeouts, the team's runs and errors, and a left-on-base count
 * across hitter lines by weighted random draws. All work reads and changes TempTeams, where index
 * 0 is the visiting side and index 1 the home side, plus the shared Statistics season object. It
 * returns false only when either team's season record cannot be found, after the allocation and
 * boxscore text have already been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Collections;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
		/// <summary>
		/// Returns true once every update has been applied. It returns false after a message box
		/// when either team's season record is missing. In that case the hitter allocation and the
		/// three boxscore strings are already built, and with AsPlayed the game's scores are
		/// already stored, but no player, pitcher or team total has changed and no standings move.
		/// </summary>
		public bool SaveStatistics() {

            // k and d are shared counters reused across sections. d walks hitter and pitching
            // lists in several loops. k indexes the team in the player and pitcher update loop and
            // is later overwritten with a team's games played when at-bats are estimated.
            int k,
				d = 0;

            // Each array holds one per-game total per side: index 0 for TempTeams[0], which takes
            // VisitorWins, and index 1 for TempTeams[1]. The batting arrays (Doubles, Triples,
            // HRs, SBs, RBIs) sum what side k hit. The pitching arrays (IP, Hits, ER, BB, SO and
            // both Start and Relief sets) sum what side k's own pitchers allowed, so a side's
            // batting hits are read from the other index later.
            int[] AB = new int[2],
                    Doubles = new int[2],
                    Triples = new int[2],
                    HRs = new int[2],
                    SBs = new int[2],
                    RBIs = new int[2],
                    IP = new int[2],
                    Hits = new int[2],
                    ER = new int[2],
                    BB = new int[2],
                    SO = new int[2],
                    StartInnings = new int[2],
                    StartWins = new int[2],
                    StartLosses = new int[2],
                    StartEarnedRuns = new int[2],
                    StartHitsAllowed = new int[2],
                    StartRunsAllowed = new int[2],
                    StartWalksAllowed = new int[2],
                    StartStrikeOutsAllowed = new int[2],
                    StartHomeRunsAllowed = new int[2],
                    ReliefInnings = new int[2],
                    ReliefWins = new int[2],
                    ReliefLosses = new int[2],
                    ReliefEarnedRuns = new int[2],
                    ReliefHitsAllowed = new int[2],
                    ReliefRunsAllowed = new int[2],
                    ReliefWalksAllowed = new int[2],
                    ReliefStrikeOutsAllowed = new int[2],
                    ReliefHomeRunsAllowed = new int[2];

            // FillPitchingStats runs before PitchingStateDecisions, and both run before any
            // PitchingList entry or pitcher decision flag is read below.
            FillPitchingStats();

            int Decisions = PitchingStateDecisions();

            // A null from either lookup skips the win and loss update and every season total, and
            // makes the method end by returning false.
            SeasonClass.Team TeamA = Statistics.ReturnTeam(TempTeams[0].Abbr);
            SeasonClass.Team TeamB = Statistics.ReturnTeam(TempTeams[1].Abbr);

            // Stays true only when no player in the whole season has a WalkFactor or a
            // StrikeOutFactor. In that case the entire allocation block below is skipped: walks,
            // strikeouts, runs, errors and left on base are not spread. Every player's OBP is then
            // set to zero in the at-bat pass.
            bool NoWalkOrStrikeOutFactors = true;

            for (int i = 0; i < Statistics.Players.Count(); i++)
            {
                // The scan stops at the first player with either factor, because one such player
                // is enough to turn the allocation on.
                if (Statistics.Players[i].WalkFactor.HasValue || Statistics.Players[i].StrikeOutFactor.HasValue)
                {
                    NoWalkOrStrikeOutFactors = false;
                    break;
                }
            }

            // Both teams are passed to RemoveBadBatterData before any hitter line is searched,
            // appended to or credited below.
            Helper.RemoveBadBatterData(TempTeams[0]);
            Helper.RemoveBadBatterData(TempTeams[1]);

            if (!NoWalkOrStrikeOutFactors)
            {
                // x is the batting side. Its walks and strikeouts come from the opposing side's
                // Pitchers entries, TempTeams[1 - x]. So for x = 0 the home entries are read, and
                // for x = 1 the visiting ones. A side whose opponent has no Pitchers entries gets
                // nothing.
                for (int x = 0; x < 2; x++)
                {
                    if (TempTeams[1 - x].Pitchers.Count() > 0)
                    {
                        for (int y = 0; y < TempTeams[1 - x].Pitchers.Count(); y++)
                        {

                            // Each walk on a pitcher entry is handed to one batter picked by
                            // ChooseWeightedPlayer, called with 1 in this loop. A pitcher entry
                            // with 3 walks makes three independent picks, and those picks can land
                            // on the same batter more than once.
                            if (TempTeams[1 - x].Pitchers[y].Walks > 0)
                            {

                                for (int z = 0; z < TempTeams[1 - x].Pitchers[y].Walks; z++)
                                {

                                    string WalkName = Statistics.ChooseWeightedPlayer(TempTeams[x].Abbr, 1);

                                    // A blank name, or a name that ReturnPlayer cannot resolve,
                                    // drops that single walk without any message. So the batting
                                    // side's walk total can end up below what the pitchers'
                                    // entries show.
                                    if (WalkName != "")
                                    {

                                        SeasonClass.Player Walker = Statistics.ReturnPlayer(WalkName, TempTeams[x].Abbr);

                                        if (Walker != null)
                                        {
                                            bool walkedFound = false;

                                            // Hitter lines are matched by abbreviation, and only
                                            // the first match is credited. The break keeps a
                                            // duplicate line from being counted twice.
                                            for (int h = 0; h < TempTeams[x].Hitters.Count(); h++)
                                            {

                                                if (TempTeams[x].Hitters[h].Abbreviation == WalkName)
                                                {
                                                    walkedFound = true;
                                                    TempTeams[x].Hitters[h].batterWalks++;
                                                    break;
                                                }
                                            }

                                            // A batter who has no box-score line yet gets a new
                                            // zeroed BattingLineItem. It takes his abbreviation,
                                            // one walk and his ScreenName. Later lookups find him
                                            // by that abbreviation, so his next walk or strikeout
                                            // goes to this same line.
                                            if (!walkedFound)
                                            {
                                                TempTeams[x].Hitters.Add(new BattingLineItem(x, "", 0, 0, 0, 0, 0, 0, 0, 0, 0));
                                                TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Abbreviation = WalkName;
                                                TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].batterWalks++;
                                                TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Name = Walker.ScreenName;
                                            }


                                        }
                                    }


                                }
                            }

                            // Strikeouts follow the same pattern as walks, with
                            // ChooseWeightedPlayer called with 2. The same rules apply: one pick
                            // per strikeout, a blank or unknown name is skipped silently, and a
                            // missing line is appended.
                            if (TempTeams[1 - x].Pitchers[y].StrikeOuts > 0)
                            {

                                for (int z = 0; z < TempTeams[1 - x].Pitchers[y].StrikeOuts; z++)
                                {

                                    string StrikeOutName = Statistics.ChooseWeightedPlayer(TempTeams[x].Abbr, 2);

                                    if (StrikeOutName != "")
                                    {

                                        SeasonClass.Player StrikeOut = Statistics.ReturnPlayer(StrikeOutName, TempTeams[x].Abbr);

                                        if (StrikeOut != null)
                                        {

                                            bool StrikeOutFound = false;

                                            for (int h = 0; h < TempTeams[x].Hitters.Count(); h++)
                                            {

                                                if (TempTeams[x].Hitters[h].Abbreviation == StrikeOutName)
                                                {
                                                    StrikeOutFound = true;
                                                    TempTeams[x].Hitters[h].batterStrikeOuts++;
                                                    break;
                                                }


                                            }

                                            // The appended line starts at zero, so after the
                                            // increment this batter shows exactly one strikeout
                                            // and no other counts.
                                            if (!StrikeOutFound)
                                            {
                                                TempTeams[x].Hitters.Add(new BattingLineItem(x, "", 0, 0, 0, 0, 0, 0, 0, 0, 0));
                                                TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Abbreviation = StrikeOutName;
                                                TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].batterStrikeOuts++;
                                                TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Name = StrikeOut.ScreenName;
                                            }




                                        }

                                    }


                                }

                            }
                        }

                    }
                }

                // listToBeRefilled and WeightedRunList are parallel lists: weight i is the draw
                // weight of the player at index i. They must be added to, removed from and cleared
                // together. HRedUpList gets one entry per run credited, homers first, and it may
                // name the same player several times.
                List<SeasonClass.Player> listToBeRefilled = new List<SeasonClass.Player>();
                List<int> WeightedRunList = new List<int>();
                List<SeasonClass.Player> HRedUpList = new List<SeasonClass.Player>();

                // Put any runs in the box score into the batter's total runs
                for (int x = 0; x < 2; x++)
                {
                    // All three lists are cleared for each side, so no visitor entry can be
                    // credited to a home hitter.
                    WeightedRunList.Clear();
                    listToBeRefilled.Clear();
                    HRedUpList.Clear();

                    // runsLeft starts at the side's TotalRuns. If TotalRuns is null, every
                    // comparison with it is false. No run is placed, and the else path runs with
                    // an empty HRedUpList, so nothing is credited.
                    int? runsLeft = TempTeams[x].TotalRuns;

                    if (runsLeft > 0)
                    {

                        foreach (BattingLineItem hitter in TempTeams[x].Hitters)
                        {

                            SeasonClass.Player currentPlayer = Statistics.ReturnPlayer(hitter.Abbreviation, TempTeams[x].Abbr);

                            if (currentPlayer != null)
                            {
                                // Each home run is one run scored by the batter himself. He enters
                                // HRedUpList once per homer, and runsLeft drops by one each time.
                                // For example, TotalRuns 5 with hitters holding 1 and 2 home runs
                                // leaves runsLeft at 2.
                                if (hitter.HRs > 0)
                                {
                                    for (int m = 0; m < hitter.HRs; m++)
                                    {
                                        HRedUpList.Add(currentPlayer);

                                        runsLeft--;
                                    }
                                }
                            }
                            else
                            {
                                // This message appears for any hitter line whose player cannot be
                                // resolved, whether or not he homered. That line's home runs do
                                // not lower runsLeft.
                                MessageBox.Show("Can't find the proper object for a player who homered.", "Failure in Homer Batter Object", MessageBoxButton.OK, MessageBoxImage.Hand);
                            }

                        }
                    }

                    // Only runs not already taken by home runs are spread among batters who
                    // reached base in other ways.
                    if (runsLeft > 0)
                    { //  Set up weighted run list

                        foreach (BattingLineItem hitter in TempTeams[x].Hitters)
                        { // Get everyone who scored on his own hit into a list (because they get to score first)

                            int? numOfRuns;

                            SeasonClass.Player currentPlayer = Statistics.ReturnPlayer(hitter.Abbreviation, TempTeams[x].Abbr);

                            if (currentPlayer != null)
                            {
                                // Caps the tickets one batter is offered. numOfRuns is the runs
                                // still open minus the runs he drove in other than by homering,
                                // and appr is his times on base other than by homer. Example:
                                // runsLeft 4, RBIs 3, HRs 1 gives 4 - 2 = 2. Hits 2, walks 1, HRs
                                // 1 gives appr 2. So aprch is 2, and he gets two tickets.
                                numOfRuns = (runsLeft - (hitter.RBIs - hitter.HRs));

                                int appr = hitter.Hits + hitter.batterWalks - hitter.HRs;

                                int? aprch = (numOfRuns > appr) ? appr : numOfRuns;

                                // A zero, negative or null cap adds no tickets. Each ticket is a
                                // separate chance in the draw, so a batter who reached base twice
                                // can be credited with two runs.
                                for (int k1 = 0; k1 < aprch; k1++)
                                {

                                    listToBeRefilled.Add(currentPlayer);

                                    // Weights below 1 are raised to 1 so that every ticket can
                                    // still be drawn. RunsFactor must have a value here, since
                                    // .Value on an empty nullable throws
                                    // InvalidOperationException.
                                    if (currentPlayer.RunsFactor.Value < 1)
                                    {
                                        WeightedRunList.Add(1);
                                    }
                                    else
                                    {
                                        WeightedRunList.Add(currentPlayer.RunsFactor.Value);
                                    }

                                }
                            }
                            else
                            {
                                MessageBox.Show("Cannot find a valid object for a hitter that needs to be added to WeightedRunList.", "Failure in Weighted Run List", MessageBoxButton.OK, MessageBoxImage.Hand);
                            }

                        }

                        // Each pass hands out at most one run. runsLeft falls by one at the end of
                        // every pass, whichever branch ran, even the one that finds nobody. So the
                        // loop always ends after as many passes as runsLeft held on entry.
                        while (runsLeft > 0)
                        {

                            // With no tickets left, every batter in BatterNamesList gets one
                            // ticket. It is weighted by RunsFactor, or by 1 when RunsFactor is
                            // null, zero or negative. The message box appears every time this
                            // branch is entered.
                            if (WeightedRunList.Count() == 0)
                            { // Open the door to anyone who didn't already score his own runs but  anyone on the team can score.  (This should be rare but s__t happens.)
                                MessageBox.Show("Invalid Game.  Opening potential run scoring to everyone (this should be extremely rare).", "Failure in Weighted Run List", MessageBoxButton.OK, MessageBoxImage.Hand);

                                for (int l = 0; l < TempTeams[x].BatterNamesList.Count(); l++)
                                {

                                    SeasonClass.Player currentPlayer = Statistics.ReturnPlayer(TempTeams[x].BatterNamesList[l].Abbreviation, TempTeams[x].Abbr);


                                    if (currentPlayer != null)
                                    {
                                        if (currentPlayer.RunsFactor > 0)
                                        {
                                            listToBeRefilled.Add(currentPlayer);
                                            WeightedRunList.Add(currentPlayer.RunsFactor.Value);
                                        }
                                        else
                                        {
                                            listToBeRefilled.Add(currentPlayer);
                                            WeightedRunList.Add(1);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Cannot find a valid player object when attempting to open up potential scoring to everyone.", "Failure in Weighted Run List", MessageBoxButton.OK, MessageBoxImage.Hand);
                                    }

                                }

                                // If the roster yields nobody either, this pass shows only a
                                // message. The run is still counted off by the decrement at the
                                // end of the pass, so it is never credited.
                                if (WeightedRunList.Count() == 0)
                                {
                                    MessageBox.Show("Unable to find anyone as a run scorer.", "Failure in Weighted Run List (2)", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                                else
                                {

                                    // One run is drawn from the roster tickets. The winner gets a
                                    // zeroed hitter line if he has none, so the crediting loop can
                                    // find him. Both lists are then emptied, which sends any later
                                    // pass back into this roster branch, with another message.
                                    int playerListIndex = Statistics.ChooseFromWeightedPlayerList(WeightedRunList);

                                    HRedUpList.Add(listToBeRefilled[playerListIndex]);

                                    SeasonClass.Player currentPlayer = listToBeRefilled[playerListIndex];
                                    if (currentPlayer != null)
                                    {

                                        bool scoreFound = false;

                                        for (int oi = 0; oi < TempTeams[x].Hitters.Count(); oi++)
                                        {

                                            if (TempTeams[x].Hitters[oi].Abbreviation == currentPlayer.Abbreviation)
                                            {
                                                scoreFound = true;
                                                break;
                                            }
                                        }

                                        if (!scoreFound)
                                        {
                                            TempTeams[x].Hitters.Add(new BattingLineItem(x, "", 0, 0, 0, 0, 0, 0, 0, 0, 0));
                                            TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Abbreviation = currentPlayer.Abbreviation;
                                            TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Name = currentPlayer.ScreenName;
                                        }
                                        WeightedRunList.Clear();
                                        listToBeRefilled.Clear();


                                    }
                                    else
                                    {
                                        MessageBox.Show("Can't find a player that somehow I already found (mind-blown).", "Failure in Player Object", MessageBoxButton.OK, MessageBoxImage.Hand);
                                    }
                                }
                            }
                            else
                            {
                                // Normal draw: the chosen ticket is removed from listToBeRefilled,
                                // and the weights are rebuilt from what remains, so both lists
                                // stay aligned. Example: tickets A, A, B with weights 2, 2, 1.
                                // Drawing index 1 leaves A, B with weights 2, 1.
                                int playerListIndex = Statistics.ChooseFromWeightedPlayerList(WeightedRunList);
                                HRedUpList.Add(listToBeRefilled[playerListIndex]);
                                listToBeRefilled.RemoveAt(playerListIndex);
                                WeightedRunList.Clear();

                                foreach (SeasonClass.Player player in listToBeRefilled)
                                {
                                    // The rebuilt weights raise a RunsFactor below 1 to 1, as
                                    // the first pass does.
                                    WeightedRunList.Add(player.RunsFactor.Value < 1 ? 1 : player.RunsFactor.Value);
                                }
                            }
                            runsLeft--;
                        }
                        // Each entry, whether a homer or a drawn run, adds one to the player's
                        // RunsAsAHitter and one batterRuns to the first hitter line with his
                        // abbreviation.
                        foreach (SeasonClass.Player player in HRedUpList)
                        {
                            SeasonClass.Player Scorer = player;

                            Scorer.RunsAsAHitter = Scorer.RunsAsAHitter + 1;

                            bool runFound = false;

                            for (int oi = 0; oi < TempTeams[x].Hitters.Count(); oi++)
                            {
                                if (TempTeams[x].Hitters[oi].Abbreviation == player.Abbreviation)
                                {
                                    runFound = true;
                                    TempTeams[x].Hitters[oi].batterRuns++;
                                    break;
                                }
                            }

                            // The message follows the RunsAsAHitter increment, so the season count
                            // is raised even when no hitter line matches.
                            if (!runFound)
                            {
                                MessageBox.Show("Failure - couldn't find player in the batter's list.", "Failure in Player Lookup - Game Batters", MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                        }

                    }
                    else
                    {

                        // We don't need to continue if there are no runs. :(
                        if (HRedUpList.Count() > 0)
                        {

                            // Reached when home runs used up all of TotalRuns or more. Each homer
                            // entry is credited here even if runsLeft went below zero: for
                            // example, TotalRuns 2 with three homers credits three runs.
                            foreach (SeasonClass.Player player in HRedUpList)
                            {
                                SeasonClass.Player Scorer = player;

                                Scorer.RunsAsAHitter = Scorer.RunsAsAHitter + 1;

                                bool runFound = false;

                                for (int oi = 0; oi < TempTeams[x].Hitters.Count(); oi++)
                                {
                                    if (TempTeams[x].Hitters[oi].Abbreviation == player.Abbreviation)
                                    {
                                        runFound = true;
                                        TempTeams[x].Hitters[oi].batterRuns++;
                                        break;
                                    }
                                }

                                if (!runFound)
                                {
                                    MessageBox.Show("Failure - couldn't find player in the batter's list.", "Failure in Player Lookup - Game Batters", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                        }
                    }
                }

                // Allocate Errors
                List<SeasonClass.Player> errorCandidates = new List<SeasonClass.Player>();
                // Parallel to errorCandidates: weight i belongs to candidate i. Both lists are
                // cleared for each side before they are refilled.
                List < int > errorWeights = new List<int>();
 
                for (int x = 0; x < 2; x++)
                { // loop through batting order when there are errors
                    errorCandidates.Clear();
                    errorWeights.Clear();


                    // Errors are charged to players on the same side x. Only roster players whose
                    // ErrorsFromRetro is above zero qualify, weighted by that count. A player with
                    // 6 is three times as likely per error as a player with 2, and one player can
                    // take several errors.
                    if (TempTeams[x].TotalErrors > 0)
                    {
                        for (int m = 0; m < TempTeams[x].BatterNamesList.Count(); m++)
                        {

                            SeasonClass.Player fielder = Statistics.ReturnPlayer(TempTeams[x].BatterNamesList[m].Abbreviation, TempTeams[x].Abbr);

                            if (fielder != null)
                            {
                                if (fielder.ErrorsFromRetro > 0)
                                {
                                    errorCandidates.Add(fielder);
                                    errorWeights.Add(fielder.ErrorsFromRetro.Value);
                                }
                            }
                        }

                        for (int j = 0; j < TempTeams[x].TotalErrors; j++)
                        {
                            // The draw is made before the candidate count is checked. When nobody
                            // qualifies, the index is not used and that error stays unassigned.
                            int playerListIndex = Statistics.ChooseFromWeightedPlayerList(errorWeights);

                            if (errorCandidates.Count() > 0)
                            {


                                SeasonClass.Player currentPlayer = errorCandidates[playerListIndex];

                                if (currentPlayer != null)
                                {

                                    bool errorFound = false;

                                    for (int iu = 0; iu < TempTeams[x].Hitters.Count(); iu++)
                                    {

                                        if (TempTeams[x].Hitters[iu].Abbreviation == currentPlayer.Abbreviation)
                                        {
                                            errorFound = true;
                                            TempTeams[x].Hitters[iu].batterErrors++;
                                            break;
                                        }
                                    }

                                    // A fielder with no hitter line gets a zeroed line that
                                    // carries only this error, his abbreviation and his
                                    // ScreenName.
                                    if (!errorFound)
                                    {
                                        TempTeams[x].Hitters.Add(new BattingLineItem(x, "", 0, 0, 0, 0, 0, 0, 0, 0, 0));
                                        TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Abbreviation = currentPlayer.Abbreviation;
                                        TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].batterErrors++;
                                        TempTeams[x].Hitters[TempTeams[x].Hitters.Count() - 1].Name = currentPlayer.ScreenName;
                                    }


                                }
                                else
                                {
                                    MessageBox.Show("Can't find a player that somehow I have already found (mind-blown).", "Failure in Player Object - Assigning Errors", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                        }
                    }
                }
                // See the cause of runs.  Left on base will be all hitters who never scored.
                for (int x = 0; x < 2; x++)
                {

                    // Every hitter line that resolves to a player adds its hits plus walks to the
                    // side's LOB. This is added on top of whatever LOB already held, and becomes
                    // the count of times on base.
                    foreach (BattingLineItem refresh in TempTeams[x].Hitters)
                    {
                        SeasonClass.Player currentPlayer = Statistics.ReturnPlayer(refresh.Abbreviation, TempTeams[x].Abbr);

                        if (currentPlayer != null)
                        {

                            TempTeams[x].LOB += refresh.Hits + refresh.batterWalks;

                        }

                    }

                    // Times on base minus runs scored gives the runners who never scored. For
                    // example, 11 hits and walks with 4 runs leaves 7. TotalRuns must have a value
                    // here.
                    int LOB = TempTeams[x].LOB - TempTeams[x].TotalRuns.Value;

                    TempTeams[x].LOB = 0;

                    // Next(1, 11) returns 1 through 10, so each runner is kept as left on base
                    // unless the roll is 1. About nine in ten are kept: 7 runners average 6.3. A
                    // zero or negative count leaves LOB at 0.
                    for (int rt = 0; rt < LOB; rt++)
                    {
                        int r = Helper.rnd.Next(1, 11);

                        if (r != 1)
                        {
                            TempTeams[x].LOB++;
                        }
                    }
                }

            }

            // Update any applicable team stats
            if (TeamA != null && TeamB != null)
            {

                // A tie in runs falls to the else branch and counts as a win for TeamB, the side
                // at index 1. These Wins and Losses change before any database row is built, and
                // the game numbers read them.
                if (TempTeams[0].TotalRuns > TempTeams[1].TotalRuns)
                {
                    TeamA.Wins++;
                    TeamB.Losses++;
                }
                else
                {
                    TeamA.Losses++;
                    TeamB.Wins++;
                }
            }

            // Sums the innings in TempTeams[1]'s PitchingList only. That figure is the game length
            // stored in the schedule entry.
            int inningsPitched = 0;

            for (d = 0; d < TempTeams[1].PitchingList.Count; d++)
            {
                inningsPitched = inningsPitched + TempTeams[1].PitchingList[d].Innings;
            }

            // The schedule entry gets both scores and the innings only when AsPlayed is set. This
            // happens before the team check, so it is written even when the method later returns
            // false.
            if (Statistics.AsPlayed)
            {
                Statistics.Games[Statistics.CurrentGame].VisitorScore = TempTeams[0].TotalRuns.Value;
                Statistics.Games[Statistics.CurrentGame].HomeScore = TempTeams[1].TotalRuns.Value;
                Statistics.Games[Statistics.CurrentGame].Innings = inningsPitched;
            }

            // Figure out string representation

            OldBoxScoreString = CreateBoxscore(1, true);
            // These three strings are built after the allocation above, so any walks, strikeouts,
            // runs and errors placed on hitter lines are available to them. They are built before
            // the season records below are changed.
            RecapString = CreateBoxscore(2, true);
            OldBoxScoreStringHTML = CreateBoxscore(3, true);
            OldBoxScoreString = CreateBoxscore(1, true);

            // This is the part of the method which updates the team and player stats.
            if (TeamA != null && TeamB != null)
            {

                // k is the side index. For each side, its hitter lines are handled first, then the
                // bench streak resets, then its pitching entries.
                for (k = 0; k <= 1; k++)
                {

                    // Gathers the abbreviations of hitters who have a line this game, so that the
                    // bench pass can reset streaks only for roster players without one.
                    List<string> appearedAbbrs = new List<string>();

                    if (TempTeams[k].Hitters.Count > 0)
                    {

                        // Conglomerate batting attributes for just board game play.
                        for (d = 0; d < TempTeams[k].Hitters.Count; d++)
                        {
                            SeasonClass.Player currentPlayer = Statistics.ReturnPlayer(TempTeams[k].Hitters[d].Abbreviation, TempTeams[k].Abbr);

                            if (currentPlayer != null)
                            {

                                appearedAbbrs.Add(TempTeams[k].Hitters[d].Abbreviation);

                                // Each box-score count is added both to the player's season record
                                // and to the per-side arrays at index k. The team totals further
                                // down read those arrays.
                                currentPlayer.Doubles = currentPlayer.Doubles + TempTeams[k].Hitters[d].Doubles;
                                currentPlayer.Triples = currentPlayer.Triples + TempTeams[k].Hitters[d].Triples;
                                currentPlayer.HomeRuns = currentPlayer.HomeRuns + TempTeams[k].Hitters[d].HRs;
                                currentPlayer.RBIs = currentPlayer.RBIs + TempTeams[k].Hitters[d].RBIs;
                                currentPlayer.SBs = currentPlayer.SBs + TempTeams[k].Hitters[d].SBs;
                                currentPlayer.BattingHits = currentPlayer.BattingHits + TempTeams[k].Hitters[d].Hits;

                                // A line with a hit extends the streak and raises
                                // longestHittingStreak when the streak passes it: current 11 and
                                // longest 11 become 12 and 12. A hitless line resets the current
                                // streak to 0.
                                if (TempTeams[k].Hitters[d].Hits > 0)
                                {
                                    currentPlayer.currentHittingStreak++;

                                    if (currentPlayer.currentHittingStreak > currentPlayer.longestHittingStreak)
                                    {
                                        currentPlayer.longestHittingStreak = currentPlayer.currentHittingStreak;
                                    }
                                }
                                else
                                {

                                    currentPlayer.currentHittingStreak = 0;
                                }

                                currentPlayer.WalksAsAHitter = currentPlayer.WalksAsAHitter + TempTeams[k].Hitters[d].batterWalks;
                                currentPlayer.StrikeOutsAsAHitter = currentPlayer.StrikeOutsAsAHitter + TempTeams[k].Hitters[d].batterStrikeOuts;


                                currentPlayer.ErrorsAsAHitter = currentPlayer.ErrorsAsAHitter + TempTeams[k].Hitters[d].batterErrors;
                                // Hits counts every hit once, and doubles, triples and homers add
                                // 1, 2 and 3 more. Example: 3 hits including one double and one
                                // homer give 3 + 1 + 0 + 3 = 7, the same as 1 + 2 + 4.
                                currentPlayer.TotalBases = currentPlayer.TotalBases + TempTeams[k].Hitters[d].Hits + TempTeams[k].Hitters[d].Doubles + TempTeams[k].Hitters[d].Triples * 2 + TempTeams[k].Hitters[d].HRs * 3;

                                Doubles[k] = Doubles[k] + TempTeams[k].Hitters[d].Doubles;
                                Triples[k] = Triples[k] + TempTeams[k].Hitters[d].Triples;
                                HRs[k] = HRs[k] + TempTeams[k].Hitters[d].HRs;
                                SBs[k] = SBs[k] + TempTeams[k].Hitters[d].SBs;
                                RBIs[k] = RBIs[k] + TempTeams[k].Hitters[d].RBIs;

                                // Per-player game rows are written only when AsPlayed is set and
                                // ConnectionString is not empty. Otherwise a message box is shown
                                // once for each resolved hitter line.
                                if (Statistics.AsPlayed)
                                {

                                    if (ConnectionString != "")
                                    {

                                        string league = "";
                                        string division = "";

                                        // The row's values go in through named parameters filled
                                        // from the dictionary below, so the SQL text itself stays
                                        // fixed.
                                        string sql = "insert into PlayerGameData (playerAbbr, teamAbbr, oppAbbr, league, division, teamGameNumber, gameDate, battingHits, battingDoubles, battingTriples, battingHomeRuns, battingRBIs, battingSBs, battingWalks, battingStrikeOuts, battingRuns, battingABFactor)" +
                                        "values (@playerAbbr, @teamAbbr, @oppAbbr, @league, @division, @teamGameNumber, @gameDate, @battingHits, @battingDoubles, @battingTriples, @battingHomeRuns, @battingRBIs, @battingSBs, @battingWalks, @battingStrikeOuts, @battingRuns, @battingABFactor)";

                                        int teamGameNumber = 0;

                                        if (k == 0)
                                        {
                                            // Wins and Losses already include this game, because
                                            // they were updated above, so they give its number, as
                                            // in the team rows.
                                            teamGameNumber = TeamA.Wins + TeamA.Losses;
                                            league = TeamA.League;
                                            division = TeamA.Division;
                                        }
                                        else
                                        {
                                            teamGameNumber = TeamB.Wins + TeamB.Losses;
                                            league = TeamB.League;
                                            division = TeamB.Division;
                                        }

                                        // @gameDate takes the schedule entry's Date string as
                                        // stored. @battingABFactor records the player's season
                                        // ABFactor, not a per-game figure.
                                        Dictionary<string, object> values = new Dictionary<string, object>
                                        {
                                            {"@playerAbbr", currentPlayer.Abbreviation },
                                            {"@teamAbbr", TempTeams[k].Abbr },
                                            {"@oppAbbr", TempTeams[1 - k].Abbr },
                                            {"@league", league },
                                            {"@division", division },
                                            {"@teamGameNumber", teamGameNumber },
                                            {"@gameDate", Statistics.Games[Statistics.CurrentGame].Date },
                                            {"@battingHits", TempTeams[k].Hitters[d].Hits },
                                            {"@battingDoubles", TempTeams[k].Hitters[d].Doubles },
                                            {"@battingTriples", TempTeams[k].Hitters[d].Triples },
                                            {"@battingHomeRuns", TempTeams[k].Hitters[d].HRs },
                                            {"@battingRBIs", TempTeams[k].Hitters[d].RBIs  },
                                            {"@battingSBs", TempTeams[k].Hitters[d].SBs  },
                                            {"@battingWalks", TempTeams[k].Hitters[d].batterWalks  },
                                            {"@battingStrikeOuts", TempTeams[k].Hitters[d].batterStrikeOuts },
                                            {"@battingRuns", TempTeams[k].Hitters[d].batterRuns },
                                            {"@battingABFactor", currentPlayer.ABFactor }
                                        };
                                        // SaveData runs once per resolved hitter line, so a side
                                        // with 12 lines makes 12 inserts into PlayerGameData.
                                        DataAccess.SqliteDataAccess.SaveData(this, sql, values, "Default");

                                    }
                                    else
                                    {
                                        MessageBox.Show("Invalid Connection String.", "Connection String Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                                    }
                                }

                            }
                        }

                        // Set current hit streak to zero for players on the bench
                        foreach (BatterNameList batter in TempTeams[k].BatterNamesList)
                        {
                            // Roster players without a line this game lose their current streak. A
                            // roster name that cannot be resolved gets a message box instead.
                            if (!appearedAbbrs.Contains(batter.Abbreviation))
                            {
                                SeasonClass.Player bench = Statistics.ReturnPlayer(batter.Abbreviation, TempTeams[k].Abbr);

                                if (bench != null)
                                {
                                    bench.currentHittingStreak = 0;
                                }
                                else
                                {
                                    MessageBox.Show("Failure in SaveStatistics for Batters. Couldn't find player in hitting streak.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                        }


                    }
                    else
                    {
                        // Set current hit streak to zero for players on the bench
                        foreach (BatterNameList batter in TempTeams[k].BatterNamesList)
                        {
                            // With no hitter lines at all, appearedAbbrs is empty, so every player
                            // in BatterNamesList has his streak reset.
                            if (!appearedAbbrs.Contains(batter.Abbreviation))
                            {
                                SeasonClass.Player bench = Statistics.ReturnPlayer(batter.Abbreviation, TempTeams[k].Abbr);

                                if (bench != null)
                                {
                                    bench.currentHittingStreak = 0;
                                }
                                else
                                {
                                    MessageBox.Show("Failure in SaveStatistics for Batters. Couldn't find player in hitting streak.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                        }
                    }

                    // Each PitchingList entry is one pitcher's stint for side k. Entry 0 is
                    // treated as the starter, and every later entry as relief.
                    if (TempTeams[k].PitchingList.Count > 0)
                    {
                        // Update player stats for pitchers
                        for (d = 0; d < TempTeams[k].PitchingList.Count; d++)
                        {
                            // The pitcher is named by the Pitchers entry whose index equals this
                            // entry's StartInning. StartInning must therefore be a valid index
                            // into Pitchers, or the lookup throws ArgumentOutOfRangeException.
                            string pitcherAbbr = TempTeams[k].Pitchers[TempTeams[k].PitchingList[d].StartInning].Abbreviation;

                            SeasonClass.Player pitcher = Statistics.ReturnPlayer(pitcherAbbr, TempTeams[k].Abbr);

                            if (pitcher != null)
                            {
                                // Every PitchingList entry adds one game and its innings, hits,
                                // runs, walks and strikeouts to the pitcher's season record.
                                pitcher.Games = pitcher.Games + 1;
                                pitcher.IP = pitcher.IP + TempTeams[k].PitchingList[d].Innings;
                                pitcher.PitchingHits = pitcher.PitchingHits + TempTeams[k].PitchingList[d].HitsAllowed;
                                pitcher.RunsAllowed = pitcher.RunsAllowed + TempTeams[k].PitchingList[d].RunsAllowed;
                                pitcher.Walks = pitcher.Walks + TempTeams[k].PitchingList[d].WalksAllowed;
                                pitcher.Strikeouts = pitcher.Strikeouts + TempTeams[k].PitchingList[d].StrikeOutsAllowed;

                                // HomeRunsAllowed is added to only when it already has a value. A
                                // null stays null, and this game's homers are not recorded for
                                // that pitcher.
                                if (pitcher.HomeRunsAllowed.HasValue)
                                {
                                    pitcher.HomeRunsAllowed = pitcher.HomeRunsAllowed + TempTeams[k].PitchingList[d].HomeRunsAllowed;
                                }

                                // A single pitching entry means one pitcher covered the whole
                                // game. He gets a complete game, plus a shutout if that entry
                                // allowed no runs.
                                if (TempTeams[k].PitchingList.Count == 1)
                                {
                                    pitcher.CompleteGames++;
                                    if (TempTeams[k].PitchingList[d].RunsAllowed == 0)
                                    {
                                        pitcher.ShutOuts++;
                                    }
                                }
                                // These rates use season totals after this game is added. Float
                                // division means an IP of zero gives Infinity or NaN rather than
                                // throwing. For example, 45 strikeouts in 60 innings gives 6.75
                                // per nine.
                                pitcher.KDiv9 = pitcher.Strikeouts * 9f / pitcher.IP;
                                pitcher.WDiv9 = pitcher.Walks * 9f / pitcher.IP;
                                pitcher.WHIP = (float)(pitcher.Walks + pitcher.PitchingHits) / (float)pitcher.IP;

                                // The per-side pitching arrays add up this stint. The team totals
                                // and the TeamGameData rows read these sums.
                                IP[k] = IP[k] + TempTeams[k].PitchingList[d].Innings;
                                Hits[k] = Hits[k] + TempTeams[k].PitchingList[d].HitsAllowed;
                                ER[k] = ER[k] + TempTeams[k].PitchingList[d].EarnedRunsAllowed;
                                BB[k] = BB[k] + TempTeams[k].PitchingList[d].WalksAllowed;
                                SO[k] = SO[k] + TempTeams[k].PitchingList[d].StrikeOutsAllowed;

                                if (d == 0) // Then the starter gets a game started.
                                {
                                    // Run support adds the full runs scored by side k, whichever
                                    // branch runs. Both branches read TempTeams[k].
                                    pitcher.GamesStarted++;
                                    if (k == 0)
                                    {
                                        pitcher.RunSupport = pitcher.RunSupport + TempTeams[0].TotalRuns.Value;
                                    }
                                    else
                                    {
                                        pitcher.RunSupport = pitcher.RunSupport + TempTeams[1].TotalRuns.Value;
                                    }

                                    StartInnings[k] = StartInnings[k] + TempTeams[k].PitchingList[d].Innings;
                                    StartEarnedRuns[k] = StartEarnedRuns[k] + TempTeams[k].PitchingList[d].EarnedRunsAllowed;
                                    StartHitsAllowed[k] = StartHitsAllowed[k] + TempTeams[k].PitchingList[d].HitsAllowed;
                                    StartRunsAllowed[k] = StartRunsAllowed[k] + TempTeams[k].PitchingList[d].RunsAllowed;
                                    StartWalksAllowed[k] = StartWalksAllowed[k] + TempTeams[k].PitchingList[d].WalksAllowed;
                                    StartStrikeOutsAllowed[k] = StartStrikeOutsAllowed[k] + TempTeams[k].PitchingList[d].StrikeOutsAllowed;
                                    StartHomeRunsAllowed[k] = StartHomeRunsAllowed[k] + TempTeams[k].PitchingList[d].HomeRunsAllowed;
                                }
                                else
                                {
                                    ReliefInnings[k] = ReliefInnings[k] + TempTeams[k].PitchingList[d].Innings;
                                    ReliefEarnedRuns[k] = ReliefEarnedRuns[k] + TempTeams[k].PitchingList[d].EarnedRunsAllowed;
                                    ReliefHitsAllowed[k] = ReliefHitsAllowed[k] + TempTeams[k].PitchingList[d].HitsAllowed;
                                    ReliefRunsAllowed[k] = ReliefRunsAllowed[k] + TempTeams[k].PitchingList[d].RunsAllowed;
                                    ReliefWalksAllowed[k] = ReliefWalksAllowed[k] + TempTeams[k].PitchingList[d].WalksAllowed;
                                    ReliefStrikeOutsAllowed[k] = ReliefStrikeOutsAllowed[k] + TempTeams[k].PitchingList[d].StrikeOutsAllowed;
                                    ReliefHomeRunsAllowed[k] = ReliefHomeRunsAllowed[k] + TempTeams[k].PitchingList[d].HomeRunsAllowed;
                                }

                                pitcher.EarnedRunsAllowed = pitcher.EarnedRunsAllowed + TempTeams[k].PitchingList[d].EarnedRunsAllowed;
                                // ERA is recomputed from season totals after this game's earned
                                // runs are added. For example, 20 earned runs over 60 innings
                                // gives 9 * 20 / 60 = 3.0.
                                pitcher.ERA = 9 * (float)pitcher.EarnedRunsAllowed / (float)pitcher.IP;

                                // Decisions form an else-if chain: Win, then Loss, then Hold, then
                                // Save, then BlownSave alone. A blown save is counted together
                                // with a win or a loss. It is not counted when Hold or Save is set
                                // on the same entry.
                                if (TempTeams[k].PitchingList[d].Win)
                                {
                                    pitcher.Wins++;
                                    if (TempTeams[k].PitchingList[d].BlownSave)
                                    {
                                        if (k == 0)
                                        {
                                            TeamA.BlownSaves = TeamA.BlownSaves + 1;
                                        }
                                        else
                                        {
                                            TeamB.BlownSaves = TeamB.BlownSaves + 1;
                                        }
                                        pitcher.BlownSaves = pitcher.BlownSaves + 1;
                                    }
                                    // Entry 0 puts the decision in the starter's column and any
                                    // later entry in the relief column. These feed StartWins,
                                    // StartLosses, ReliefWins and ReliefLosses.
                                    if (d == 0)
                                    {
                                        StartWins[k]++;
                                    }
                                    else
                                    {
                                        ReliefWins[k]++;
                                    }
                                }
                                else if (TempTeams[k].PitchingList[d].Loss)
                                {
                                    pitcher.Losses++;
                                    if (TempTeams[k].PitchingList[d].BlownSave)
                                    {
                                        if (k == 0)
                                        {
                                            TeamA.BlownSaves = TeamA.BlownSaves + 1;
                                        }
                                        else
                                        {
                                            TeamB.BlownSaves = TeamB.BlownSaves + 1;
                                        }
                                        pitcher.BlownSaves = pitcher.BlownSaves + 1;
                                    }
                                    if (d == 0)
                                    {
                                        StartLosses[k]++;
                                    }
                                    else
                                    {
                                        ReliefLosses[k]++;
                                    }
                                }
                                else if (TempTeams[k].PitchingList[d].Hold)
                                {
                                    pitcher.Holds++;
                                }

                                else if (TempTeams[k].PitchingList[d].Save)
                                {
                                    // A save also goes to the team of side k. A hold goes only to
                                    // the pitcher.
                                    pitcher.Saves++;
                                    if (k == 0)
                                    {
                                        TeamA.Saves++;
                                    }
                                    else
                                    {
                                        TeamB.Saves++;
                                    }
                                }
                                else if (TempTeams[k].PitchingList[d].BlownSave)
                                {
                                    if (k == 0)
                                    {
                                        TeamA.BlownSaves = TeamA.BlownSaves + 1;
                                    }
                                    else
                                    {
                                        TeamB.BlownSaves = TeamB.BlownSaves + 1;
                                    }
                                    pitcher.BlownSaves = pitcher.BlownSaves + 1;
                                }

                                // Pitcher rows follow the same AsPlayed and ConnectionString rule
                                // as batter rows. However, an empty connection string here shows
                                // no message.
                                if (Statistics.AsPlayed)
                                {

                                    if (ConnectionString != "")
                                    {

                                        string league = "";
                                        string division = "";

                                        string sql = "insert into PitcherGameData (playerAbbr, teamAbbr, oppAbbr, league, division, teamGameNumber, gameDate, pitchingWins, pitchingLosses, pitchingSaves, pitchingHolds, pitchingBlownSaves, pitchingInnings, pitchingHits, pitchingRuns, pitchingEarnedRuns, pitchingWalks, pitchingStrikeOuts)" +
                                        "values (@playerAbbr, @teamAbbr, @oppAbbr, @league, @division, @teamGameNumber, @gameDate, @pitchingWins, @pitchingLosses, @pitchingSaves, @pitchingHolds, @pitchingBlownSaves, @pitchingInnings, @pitchingHits, @pitchingRuns, @pitchingEarnedRuns, @pitchingWalks, @pitchingStrikeOuts)";

                                        int teamGameNumber = 0;

                                        if (k == 0)
                                        {
                                            teamGameNumber = TeamA.Wins + TeamA.Losses;
                                            league = TeamA.League;
                                            division = TeamA.Division;
                                        }
                                        else
                                        {
                                            teamGameNumber = TeamB.Wins + TeamB.Losses;
                                            league = TeamB.League;
                                            division = TeamB.Division;
                                        }

                                        Dictionary<string, object> values = new Dictionary<string, object>
                                        {
                                            {"@playerAbbr", pitcher.Abbreviation },
                                            {"@teamAbbr", TempTeams[k].Abbr },
                                            {"@oppAbbr", TempTeams[1 - k].Abbr },
                                            {"@league", league },
                                            {"@division", division },
                                            {"@teamGameNumber", teamGameNumber },
                                            {"@gameDate", Statistics.Games[Statistics.CurrentGame].Date },
                                            {"@pitchingWins", TempTeams[k].PitchingList[d].Win ? 1 : 0 },
                                            {"@pitchingLosses", TempTeams[k].PitchingList[d].Loss ? 1 : 0 },
                                            {"@pitchingSaves", TempTeams[k].PitchingList[d].Save ? 1 : 0 },
                                            {"@pitchingHolds", TempTeams[k].PitchingList[d].Hold ? 1 : 0 },
                                            {"@pitchingBlownSaves", TempTeams[k].PitchingList[d].BlownSave ? 1 : 0 },
                                            {"@pitchingInnings", TempTeams[k].PitchingList[d].Innings },
                                            {"@pitchingHits", TempTeams[k].PitchingList[d].HitsAllowed },
                                            {"@pitchingRuns", TempTeams[k].PitchingList[d].RunsAllowed },
                                            {"@pitchingEarnedRuns", TempTeams[k].PitchingList[d].EarnedRunsAllowed },
                                            {"@pitchingWalks", TempTeams[k].PitchingList[d].WalksAllowed },
                                            {"@pitchingStrikeOuts", TempTeams[k].PitchingList[d].StrikeOutsAllowed }
                                        };

                                        // One PitcherGameData insert is made per PitchingList
                                        // entry whose pitcher resolves.
                                        DataAccess.SqliteDataAccess.SaveData(this, sql, values, "Default");
                                    }
                                }

                            }
                            else
                            {
                                MessageBox.Show("Failure in SaveStatistics(), Pitchers.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                        }
                    }
                }
                // Update team statistics 
                if (TempTeams[0].TotalRuns > TempTeams[1].TotalRuns)
                {
                    // TempTeams[0] is the visitor here. Its win is a VisitorWins for TeamA and a
                    // HomeLosses for TeamB, and UpdateLast10 is told true for the winner and false
                    // for the loser.
                    TeamB.HomeLosses++;
                    TeamA.VisitorWins++;

                    Statistics.UpdateLast10(TeamA, true);
                    Statistics.UpdateLast10(TeamB, false);

                    // A margin of exactly one run adds a one-run win and a one-run loss. For
                    // example, 4 to 3 qualifies, but 5 to 3 does not.
                    if (TempTeams[0].TotalRuns - TempTeams[1].TotalRuns == 1)
                    {
                        TeamA.OneRunWins++;
                        TeamB.OneRunLosses++;
                    }

                    // Extra innings are judged by IP[1], the innings pitched by TempTeams[1]'s
                    // staff in this game. More than 9 counts as extra for both teams.
                    if (IP[1] > 9)
                    {
                        TeamA.ExtraWins++;
                        TeamB.ExtraLosses++;
                    }
                    // Streak is signed: positive counts straight wins and negative counts straight
                    // losses. A win turns any zero or losing streak into 1 and adds one to a
                    // winning streak, so -3 becomes 1 and 2 becomes 3.
                    if (TeamA.Streak <= 0)
                    {
                        TeamA.Streak = 1;
                    }
                    else
                    {
                        TeamA.Streak = TeamA.Streak + 1;
                    }
                    // A loss turns a winning streak into -1 and pushes a zero or losing streak
                    // down by one, so -2 becomes -3 and 0 becomes -1.
                    if (TeamB.Streak <= 0)
                    {
                        TeamB.Streak = TeamB.Streak - 1;
                    }
                    else
                    {
                        TeamB.Streak = -1;
                    }
                }
                else
                {
                    // Reached on a home win and also on a tie. TeamB takes HomeWins and TeamA
                    // takes VisitorLosses.
                    TeamB.HomeWins++;
                    TeamA.VisitorLosses++;

                    Statistics.UpdateLast10(TeamA, false);
                    Statistics.UpdateLast10(TeamB, true);

                    if (TempTeams[1].TotalRuns - TempTeams[0].TotalRuns == 1)
                    {
                        TeamB.OneRunWins++;
                        TeamA.OneRunLosses++;
                    }

                    if (IP[1] > 9)
                    {
                        TeamB.ExtraWins++;
                        TeamA.ExtraLosses++;
                    }

                    // The same signed-streak rule as above, with TeamA losing and TeamB winning.
                    if (TeamA.Streak <= 0)
                    {
                        TeamA.Streak--;
                    }
                    else
                    {
                        TeamA.Streak = -1;
                    }
                    if (TeamB.Streak <= 0)
                    {
                        TeamB.Streak = 1;
                    }
                    else
                    {
                        TeamB.Streak = TeamB.Streak + 1;
                    }
                }
                // Wins plus Losses is at least 1 here, because one of them was raised above, so
                // the division is defined. For example, 10 wins and 5 losses give 0.667.
                TeamA.PCT = (float)TeamA.Wins / (float)(TeamA.Wins + TeamA.Losses);
                TeamB.PCT = (float)TeamB.Wins / (float)(TeamB.Wins + TeamB.Losses);

                // A complete game goes to a side whose pitching list has one entry. A shutout is
                // credited from the other side's score: TeamA gets one when TempTeams[1] scored
                // nothing.
                if (TempTeams[0].PitchingList.Count == 1)
                {
                    TeamA.CompleteGames++;
                }
                if (TempTeams[1].TotalRuns == 0)
                {
                    TeamA.ShutOuts++;
                }
                if (TempTeams[1].PitchingList.Count == 1)
                {
                    TeamB.CompleteGames++;
                }
                if (TempTeams[0].TotalRuns == 0)
                {
                    TeamB.ShutOuts++;
                }
                // TeamGames is raised before RunsPerGame is computed, so that divisor is at least
                // 1.
                TeamA.TeamGames++;
                TeamA.Doubles = TeamA.Doubles + Doubles[0];
                TeamA.Triples = TeamA.Triples + Triples[0];
                TeamA.HomeRuns = TeamA.HomeRuns + HRs[0];
                // HRs[1] is the home side's homers, which TeamA's pitchers allowed. A null
                // HomeRunsAllowed is left null.
                if (TeamA.HomeRunsAllowed.HasValue)
                {
                    TeamA.HomeRunsAllowed = TeamA.HomeRunsAllowed + HRs[1];
                }
                TeamA.SBs = TeamA.SBs + SBs[0];
                TeamA.RBIs = TeamA.RBIs + RBIs[0];
                // Pitching arrays are indexed by the side that pitched. TeamA's own pitching
                // totals read index 0. Its batting Hits, Walks and StrikeOuts read index 1, which
                // is what TeamB's pitchers allowed.
                TeamA.InningsPitched = TeamA.InningsPitched + IP[0];
                TeamA.HitsAllowed = TeamA.HitsAllowed + Hits[0];
                TeamA.Hits = TeamA.Hits + Hits[1];
                TeamA.WalksAllowed = TeamA.WalksAllowed + BB[0];
                TeamA.Walks = TeamA.Walks + BB[1];
                TeamA.StrikeOuts = TeamA.StrikeOuts + SO[1];
                TeamA.EarnedRunsAllowed = TeamA.EarnedRunsAllowed + ER[0];
                TeamA.StrikeOutsAllowed = TeamA.StrikeOutsAllowed + SO[0];
                // ERA uses season EarnedRunsAllowed and InningsPitched with float division. With
                // zero innings it gives Infinity or NaN instead of throwing.
                TeamA.ERA = TeamA.EarnedRunsAllowed * 9f / TeamA.InningsPitched;
                TeamA.RunsAllowed = TeamA.RunsAllowed + TempTeams[1].TotalRuns.Value;
                TeamA.Runs = TeamA.Runs + TempTeams[0].TotalRuns.Value;
                TeamA.RunsPerGame = (double)TeamA.Runs / (double)TeamA.TeamGames;
                TeamA.StartInnings = TeamA.StartInnings + StartInnings[0];
                TeamA.StartEarnedRuns = TeamA.StartEarnedRuns + StartEarnedRuns[0];
                TeamA.StartHitsAllowed = TeamA.StartHitsAllowed + StartHitsAllowed[0];
                TeamA.StartRunsAllowed = TeamA.StartRunsAllowed + StartRunsAllowed[0];
                TeamA.StartWalksAllowed = TeamA.StartWalksAllowed + StartWalksAllowed[0];
                TeamA.StartStrikeOutsAllowed = TeamA.StartStrikeOutsAllowed + StartStrikeOutsAllowed[0];
                TeamA.StartHomeRunsAllowed = TeamA.StartHomeRunsAllowed + StartHomeRunsAllowed[0];
                TeamA.StartWins = TeamA.StartWins + StartWins[0];
                TeamA.StartLosses = TeamA.StartLosses + StartLosses[0];

                // StartERA and ReliefERA fall back to 0 when a team has no innings of that kind,
                // so no division by zero is stored.
                if (TeamA.StartInnings > 0)
                {
                    TeamA.StartERA = TeamA.StartEarnedRuns * 9f / TeamA.StartInnings;
                }
                else
                {
                    TeamA.StartERA = 0;
                }


                TeamA.ReliefInnings = TeamA.ReliefInnings + ReliefInnings[0];
                TeamA.ReliefEarnedRuns = TeamA.ReliefEarnedRuns + ReliefEarnedRuns[0];
                TeamA.ReliefRunsAllowed = TeamA.ReliefRunsAllowed + ReliefRunsAllowed[0];
                TeamA.ReliefHitsAllowed = TeamA.ReliefHitsAllowed + ReliefHitsAllowed[0];
                TeamA.ReliefWalksAllowed = TeamA.ReliefWalksAllowed + ReliefWalksAllowed[0];
                TeamA.ReliefStrikeOutsAllowed = TeamA.ReliefStrikeOutsAllowed + ReliefStrikeOutsAllowed[0];
                TeamA.ReliefHomeRunsAllowed = TeamA.ReliefHomeRunsAllowed + ReliefHomeRunsAllowed[0];
                TeamA.ReliefWins = TeamA.ReliefWins + ReliefWins[0];
                TeamA.ReliefLosses = TeamA.ReliefLosses + ReliefLosses[0];

                if (TeamA.ReliefInnings > 0)
                {
                    TeamA.ReliefERA = TeamA.ReliefEarnedRuns * 9f / TeamA.ReliefInnings;
                }
                else
                {
                    TeamA.ReliefERA = 0;
                }


                // TeamB is updated the same way as TeamA with the indices swapped: its own
                // pitching reads index 1, and its batting reads index 0.
                TeamB.TeamGames++;
                TeamB.Doubles = TeamB.Doubles + Doubles[1];
                TeamB.Triples = TeamB.Triples + Triples[1];
                TeamB.HomeRuns = TeamB.HomeRuns + HRs[1];
                if (TeamB.HomeRunsAllowed.HasValue)
                {
                    TeamB.HomeRunsAllowed = TeamB.HomeRunsAllowed + HRs[0];
                }
                TeamB.SBs = TeamB.SBs + SBs[1];
                TeamB.RBIs = TeamB.RBIs + RBIs[1];
                TeamB.InningsPitched = TeamB.InningsPitched + IP[1];
                TeamB.HitsAllowed = TeamB.HitsAllowed + Hits[1];
                TeamB.Hits = TeamB.Hits + Hits[0];
                TeamB.WalksAllowed = TeamB.WalksAllowed + BB[1];
                TeamB.Walks = TeamB.Walks + BB[0];
                TeamB.StrikeOuts = TeamB.StrikeOuts + SO[0];
                TeamB.EarnedRunsAllowed = TeamB.EarnedRunsAllowed + ER[1];
                TeamB.StrikeOutsAllowed = TeamB.StrikeOutsAllowed + SO[1];
                TeamB.ERA = TeamB.EarnedRunsAllowed * 9f / TeamB.InningsPitched;
                TeamB.RunsAllowed = TeamB.RunsAllowed + TempTeams[0].TotalRuns.Value;
                TeamB.Runs = TeamB.Runs + TempTeams[1].TotalRuns.Value;
                TeamB.RunsPerGame = (double)TeamB.Runs / (double)TeamB.TeamGames;
                TeamB.StartInnings = TeamB.StartInnings + StartInnings[1];
                TeamB.StartEarnedRuns = TeamB.StartEarnedRuns + StartEarnedRuns[1];
                TeamB.StartRunsAllowed = TeamB.StartRunsAllowed + StartRunsAllowed[1];
                TeamB.StartHitsAllowed = TeamB.StartHitsAllowed + StartHitsAllowed[1];
                TeamB.StartWalksAllowed = TeamB.StartWalksAllowed + StartWalksAllowed[1];
                TeamB.StartStrikeOutsAllowed = TeamB.StartStrikeOutsAllowed + StartStrikeOutsAllowed[1];
                TeamB.StartHomeRunsAllowed = TeamB.StartHomeRunsAllowed + StartHomeRunsAllowed[1];
                TeamB.StartWins = TeamB.StartWins + StartWins[1];
                TeamB.StartLosses = TeamB.StartLosses + StartLosses[1];

                if (TeamB.StartInnings > 0)
                {
                    TeamB.StartERA = TeamB.StartEarnedRuns * 9f / TeamB.StartInnings;
                }
                else
                {
                    TeamB.StartERA = 0;
                }

                TeamB.ReliefInnings = TeamB.ReliefInnings + ReliefInnings[1];
                TeamB.ReliefEarnedRuns = TeamB.ReliefEarnedRuns + ReliefEarnedRuns[1];
                TeamB.ReliefRunsAllowed = TeamB.ReliefRunsAllowed + ReliefRunsAllowed[1];
                TeamB.ReliefHitsAllowed = TeamB.ReliefHitsAllowed + ReliefHitsAllowed[1];
                TeamB.ReliefWalksAllowed = TeamB.ReliefWalksAllowed + ReliefWalksAllowed[1];
                TeamB.ReliefStrikeOutsAllowed = TeamB.ReliefStrikeOutsAllowed + ReliefStrikeOutsAllowed[1];
                TeamB.ReliefHomeRunsAllowed = TeamB.ReliefHomeRunsAllowed + ReliefHomeRunsAllowed[1];
                TeamB.ReliefWins = TeamB.ReliefWins + ReliefWins[1];
                TeamB.ReliefLosses = TeamB.ReliefLosses + ReliefLosses[1];

                if (TeamB.ReliefInnings > 0)
                {
                    TeamB.ReliefERA = TeamB.ReliefEarnedRuns * 9f / TeamB.ReliefInnings;
                }
                else
                {
                    TeamB.ReliefERA = 0;
                }

                // update all players stats
                if (Statistics.TrackHits)
                {

                    // With TrackHits, at-bats are estimated rather than counted. Every team's
                    // AtBats is zeroed and rebuilt from its non-pitchers in this pass, across the
                    // whole league and not only the two teams in this game.
                    foreach (SeasonClass.Team team in Statistics.Teams)
                    {
                        team.AtBats = 0;
                    }

                    // Only players whose Position is not "P" get estimated at-bats and rate stats.
                    // Pitchers keep their earlier values.
                    IEnumerable<SeasonClass.Player> NonPitchers = from player in Statistics.Players where player.Position != "P" select player;


                    foreach (SeasonClass.Player player in NonPitchers)
                    {

                        SeasonClass.Team playerTeam = Statistics.ReturnTeam(player.Team);

                        if (playerTeam != null)
                        {

                            // k is reused here as the team's games played, Wins plus Losses. Both
                            // teams in this game already include it.
                            k = playerTeam.Wins + playerTeam.Losses;

                            // Estimated at-bats are ABFactor times games, rounded by Math.Round,
                            // which sends exact halves to the even integer. For example, ABFactor
                            // 3.6 over 20 games gives 72.
                            player.ABs = (int)Math.Round(player.ABFactor * k);

                            playerTeam.AtBats = playerTeam.AtBats + player.ABs;

                            // When recorded hits exceed the estimate, AVG is capped at 1. SLG
                            // still divides total bases by the estimate. OBP divides hits plus
                            // walks by that same sum, so it comes out as 1.
                            if (player.BattingHits > player.ABs)
                            {
                                player.AVG = 1;
                                player.SLG = ((float)player.TotalBases / (float)player.ABs);

                                if (!NoWalkOrStrikeOutFactors)
                                {
                                    player.OBP = (float)(player.BattingHits + player.WalksAsAHitter) / ((float)(player.BattingHits + player.WalksAsAHitter));
                                }
                                else
                                {
                                    player.OBP = 0;
                                }
                                player.OPS = player.SLG + player.OBP;

                            }
                            else if (player.ABs > 0)
                            {
                                // Example: 30 hits, 50 total bases, 12 walks and 100 at-bats give
                                // AVG 0.300, SLG 0.500, OBP 42 / 112 = 0.375 and OPS 0.875.
                                player.AVG = (float)player.BattingHits / (float)player.ABs;
                                player.SLG = ((float)player.TotalBases / (float)player.ABs);


                                if (!NoWalkOrStrikeOutFactors)
                                {
                                    player.OBP = ((float)(player.BattingHits + player.WalksAsAHitter) / ((float)(player.ABs + player.WalksAsAHitter)));
                                }
                                else
                                {
                                    player.OBP = 0;
                                }

                                player.OPS = player.SLG + player.OBP;

                            }
                            else
                            {
                                // A player with zero or negative estimated at-bats gets all four
                                // rates set to 0 instead of a division.
                                player.AVG = 0;
                                player.SLG = 0;
                                player.OBP = 0;
                                player.OPS = 0;
                            }
                        }
                        else
                        {
                            // A message box is shown once for each non-pitcher whose Team cannot
                            // be resolved. That player's rates are left as they were.
                            MessageBox.Show("saveStatistics() missing team.", "Team Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }

                    }

                    foreach (SeasonClass.Team team in Statistics.Teams)
                    {

                        if (team.AtBats > 0)
                        {
                            // Team AVG divides season Hits by the AtBats just rebuilt. OBP is
                            // written only for teams whose OBP already has a value, and it uses
                            // Hits plus Walks over AtBats plus Walks.
                            team.AVG = ((double)team.Hits / (double)team.AtBats);

                            if (team.OBP.HasValue)
                            {
                                team.OBP = (double)((team.Hits + team.Walks) / ((double)(team.AtBats + team.Walks)));
                            }
                        }
                        else
                        {
                            team.AVG = 0;

                            if (team.OBP.HasValue)
                            {
                                team.OBP = 0;
                            }
                        }

                    }
                }

                if (Statistics.AsPlayed)
                {
                    // The mini boxscore is built only for games played as scheduled.
                    string miniBoxscore = CreateMiniBoxscore(Statistics.CurrentGame);

                    DateTime gameDate = DateTime.Parse(Statistics.CurrentDate);

                    string monthDay = gameDate.ToString("MM-dd");
                    // The file name is DataPath, a backslash, Statistics.FileName and the
                    // month-day of CurrentDate, then ".txt". AppendAllText creates the file if it
                    // is missing, so every game sharing a month and day collects in one file.
                    File.AppendAllText(DataPath + "\\" + Statistics.FileName + monthDay + ".txt", miniBoxscore);


                    // Team rows need a non-empty ConnectionString. Otherwise they are skipped
                    // without a message.
                    if (ConnectionString != "")
                    {

                        string sql = "insert into TeamGameData (teamAbbr, oppAbbr, league, division, teamGameNumber, gameDate, teamScore, oppScore, teamHits, oppHits, teamErrors, oppErrors, innings, teamWalks, oppWalks, teamEarnedRuns, teamStrikeOuts, oppStrikeOuts, teamDoubles, oppDoubles, teamTriples, oppTriples, teamHRs, oppHRs, teamSBs, oppSBs, StartOppHits, ReliefOppHits, StartOppRuns, ReliefOppRuns, StartOppStrikeOuts, ReliefOppStrikeOuts, StartOppWalks, ReliefOppWalks, StartOppEarnedRuns, ReliefOppEarnedRuns, StartInnings, ReliefInnings, StartOppHomeRuns, ReliefOppHomeRuns, StartWins, StartLosses, ReliefWins, ReliefLosses) " +
"values (@teamAbbr, @oppAbbr, @league, @division, @teamGameNumber, @gameDate, @teamScore, @oppScore, @teamHits, @oppHits,  @teamErrors, @oppErrors, @innings, @teamWalks, @oppWalks, @teamEarnedRuns, @teamStrikeOuts, @oppStrikeOuts, @teamDoubles, @oppDoubles, @teamTriples, @oppTriples, @teamHRs, @oppHRs, @teamSBs, @oppSBs, @StartOppHits, @ReliefOppHits, @StartOppRuns, @ReliefOppRuns, @StartOppStrikeOuts, @ReliefOppStrikeOuts, @StartOppWalks, @ReliefOppWalks, @StartOppEarnedRuns, @ReliefOppEarnedRuns, @StartInnings, @ReliefInnings, @StartOppHomeRuns, @ReliefOppHomeRuns, @StartWins, @StartLosses, @ReliefWins, @ReliefLosses)";

                        int teamGameNumber = 0;

                        // Two TeamGameData rows are written per game: one from each side's point
                        // of view, with team and opponent fields swapped.
                        for (int gr = 0; gr < 2; gr++)
                        {

                            string league="" ;
                            string division="" ;

                            if (gr == 0)
                            {
                                // Like the player and pitcher rows, the team row uses Wins plus
                                // Losses, which already include this game.
                                teamGameNumber = TeamA.Wins + TeamA.Losses;
                            }
                            else
                            {
                                teamGameNumber = TeamB.Wins + TeamB.Losses;
                            }

                            int currentMonth = DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).Month;

                            int currentDay = DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).Day;

                            // The league and division come from this lookup. The team must resolve
                            // here, because its fields are read without a null check.
                            SeasonClass.Team team = Statistics.ReturnTeam(TempTeams[gr].Abbr);

                            league = team.League;
                            division = team.Division;

                            // Each row is written from side gr's view. Walks and strikeouts it
                            // made come from the other index's pitchers (BB[1 - gr], SO[1 - gr]).
                            // The Start, Relief and earned-run figures are what side gr's own
                            // pitchers allowed, and @innings counts TempTeams[1]'s Pitchers
                            // entries.
                            Dictionary<string, object> values = new Dictionary<string, object>
                            {
                                {"@teamAbbr", TempTeams[gr].Abbr },
                                {"@oppAbbr", TempTeams[1 - gr].Abbr },
                                {"@league", league },
                                {"@division", division },
                                {"@teamGameNumber", teamGameNumber },
                                {"@gameDate", Statistics.Games[Statistics.CurrentGame].Date },
                                {"@teamScore", TempTeams[gr].TotalRuns },
                                {"@oppScore", TempTeams[1 - gr].TotalRuns },
                                {"@teamHits", TempTeams[gr].TotalHits },
                                {"@oppHits", TempTeams[1 - gr].TotalHits },
                                {"@teamErrors", TempTeams[gr].TotalErrors },
                                {"@oppErrors", TempTeams[1 - gr].TotalErrors },
                                {"@innings", TempTeams[1].Pitchers.Count() },
                                {"@teamWalks", BB[1 - gr] },
                                {"@oppWalks", BB[gr] },
                                {"@teamEarnedRuns", ER[gr] },
                                {"@teamStrikeOuts", SO[1 - gr] },
                                {"@oppStrikeOuts", SO[gr] },
                                {"@teamDoubles", Doubles[gr] },
                                {"@oppDoubles", Doubles[1 - gr] },
                                {"@teamTriples", Triples[gr] },
                                {"@oppTriples", Triples[1 - gr] },
                                {"@teamHRs", HRs[gr] },
                                {"@oppHRs", HRs[1 - gr] },
                                {"@teamSBs", SBs[gr] },
                                {"@oppSBs", SBs[1 - gr] },
                                {"@StartOppHits", StartHitsAllowed[gr] },
                                {"@ReliefOppHits", ReliefHitsAllowed[gr] },
                                {"@StartOppRuns", StartRunsAllowed[gr] },
                                {"@ReliefOppRuns", ReliefRunsAllowed[gr] },
                                {"@StartOppStrikeOuts", StartStrikeOutsAllowed[gr] },
                                {"@ReliefOppStrikeOuts", ReliefStrikeOutsAllowed[gr] },
                                {"@StartOppWalks", StartWalksAllowed[gr] },
                                {"@ReliefOppWalks", ReliefWalksAllowed[gr] },
                                {"@StartOppEarnedRuns", StartEarnedRuns[gr] },
                                {"@ReliefOppEarnedRuns", ReliefEarnedRuns[gr] },
                                {"@StartInnings", StartInnings[gr] },
                                {"@ReliefInnings", ReliefInnings[gr] },
                                {"@StartOppHomeRuns", StartHomeRunsAllowed[gr] },
                                {"@ReliefOppHomeRuns", ReliefHomeRunsAllowed[gr] },
                                {"@StartWins", StartWins[gr] },
                                {"@StartLosses", StartLosses[gr] },
                                {"@ReliefWins", ReliefWins[gr] },
                                {"@ReliefLosses", ReliefLosses[gr] }
                            };

                            // One insert per side, so each game adds two TeamGameData rows.
                            DataAccess.SqliteDataAccess.SaveData(this, sql, values, "Default");


                        }
                    }

                }
            }
            else // Only if this doesn't happen player stats we don't want skewed.
            {
                // Without both season team records, no player, pitcher or team totals are changed,
                // and the caller gets false.
                MessageBox.Show("saveStatistics() missing team.", "Team Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            // Reached only when both teams resolved and every season update above has run.
            return true;
        }

    }
}
