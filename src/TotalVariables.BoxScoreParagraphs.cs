/*
 * Builds the written recap of one finished game from the two team box records in TempTeams and
 * returns it as one string. Index 0 is the visiting club and index 1 the home club. The code first
 * picks the game's key hitting event and its best hitter, then writes a lead paragraph from them
 * and the run margin. Next comes a game story, built by replaying runs inning by inning to find
 * where the winner took the lead for good, then a pitching paragraph for the decision pitchers and
 * bullpens, a streak paragraph and optional news. Season records come from Statistics, and most
 * wording is drawn from phrase lists through Helper. PlayersAlreadyPraised is shared by all
 * sections, so a batter credited early is skipped by the later hitter roundup, and the order of
 * the sections matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Returns the paragraphs in the order lead, game story, pitching, streaks, news, with a
        /// blank line between each. Every section reads the same TheWinningTeam and TheLosingTeam,
        /// which are chosen once from TempTeams and never changed. If the lead paragraph's
        /// preconditions fail, that paragraph is left empty and the rest still runs. TempTeams,
        /// Statistics and the current game index must all be set before the call.
        /// </summary>
        public string BoxScoreParagraphs(int ReportType)
        {
            // Starts as a blank event whose abbreviation is empty. Later checks read an empty
            // abbreviation as "no key event found". In that case the player lookup is skipped and
            // the whole lead paragraph is left out.
            HitterEventList TheBestHittingEvent = new HitterEventList("",0,0.0,0);
            // Abbreviation of the team that owns the event held in TheBestHittingEvent. The opener
            // branches compare it with the winner's abbreviation, so only a winner's event can
            // headline those openers.
            string StatLineTeam = "";
            // Hitter with the highest DetermineBestHitter score across both lineups, with his club
            // in TheBestHitterTeam. Both stay null when no hitter scores above zero. TheBestHitter
            // is later reused as a scratch variable in the winner's hitter roundup, after its
            // first use is finished.
            BattingLineItem TheBestHitter = null;
            TeamItem TheBestHitterTeam = null;
            // Scratch string for one candidate sentence at a time. Almost every section assigns it
            // afresh before reading it, so a value never carries from one section into the next.
            string j = "";
            // DeterminePitcherEffectiveness scores for each club's first pitching entry. A score
            // stays 0 when that club has no pitching entries, which keeps it below the threshold
            // of 20 used for starter praise.
            int VisitorStarteriEffective = 0;
            int HomeStarteriEffective = 0;
            // Running best hitter score. It starts at 0 and the comparison is strict, so a hitter
            // must score above zero to be picked at all.
            int TheBestHitterStat = 0;
            string tString = "";
            // Game details for the as-played path. Any of them can stay null when the schedule
            // record lacks the value. The code checks parkName for null before each use.
            string DayNight = null;
            string visitorMgr = null;
            string HomeMgr = null;
            string parkName = null;
            string parkNickname = null;
            // Set once a late decisive event has been locked in. It stops the event scan for the
            // second team, so that event cannot be replaced.
            bool isGameTyingOrGoAheadRun;
            int index;
            SeasonClass.Player BestHittingPlayer = null;
            SeasonClass.Player BestHitterPlayer = null;
            TeamItem TheWinningTeam;
            TeamItem TheLosingTeam;
            SeasonClass.Team WinningTeamSeasonStats;
            SeasonClass.Team LosingTeamSeasonStats;
            // j4 collects the lead paragraph and j3 the streak paragraph. j2 holds the hitter
            // clause that is joined onto a starter phrase in the lead.
            string j2, j3, j4, newsAndNotes;
            // Abbreviations of players already credited in the text. Openers and game-story
            // sentences add to it, and the winner hitter roundup checks it so the same batter is
            // not praised twice.
            List<string> PlayersAlreadyPraised = new List<string>();
            // Inning in which the winner took the lead for the last time, set by the inning
            // replay. A value of 0 means the replay never saw the winner go ahead, and the
            // roundup, the duel line and the innings summary are then skipped.
            int g;
            // Nullable because the per-inning Runs values are added straight into them. Under C#
            // lifted arithmetic a null Runs makes the total null, and every comparison against a
            // null total is false.
            int? winnerRuns;
            int? loserRuns;
            bool winnerLeads;
            // scoringInnings counts innings in which the winner scored. lastScoringInning is the
            // last inning in which either club scored. Both feed the innings summary sentence.
            int scoringInnings;
            int lastScoringInning;
            string gameStory;
            // largestDeficit is the biggest gap the winner faced at a moment it was not leading,
            // and it drives the comeback clause. largestLead is the margin measured at a moment
            // the winner took a lead.
            int? largestDeficit;
            int? largestLead;
            bool hasTopHitter;
            bool hasGoodHitter;
            int streakRunsFor, streakRunsAgainst;
            string winnerPitchingText, loserPitchingText;
            SeasonClass.Player WinningPlayerSeason;
            SeasonClass.Player SavingPlayer;
            string WinningPlayerName;
            int firstPitcherIO;
            string loserStarterAbbr;
            SeasonClass.Player LosingPlayer;
            string pitchingParagraph;

            // For an as-played game, the park, the managers and the day or night flag are read
            // from the schedule entry at Statistics.CurrentGame. Each value is copied only when it
            // is present.
            if (Statistics.AsPlayed)
            {
                if (Statistics.Games[Statistics.CurrentGame].DayorNight != null)
                {
                    DayNight = Statistics.Games[Statistics.CurrentGame].DayorNight;
                }

                if (Statistics.Games[Statistics.CurrentGame].visitorMgr != null)
                {
                    visitorMgr = Statistics.Games[Statistics.CurrentGame].visitorMgr;
                }

                if (Statistics.Games[Statistics.CurrentGame].homeMgr != null)
                {
                    HomeMgr = Statistics.Games[Statistics.CurrentGame].homeMgr;
                }

                // The park lookup runs only when the schedule has a park ID. It parses
                // CurrentSeason with Int32.Parse, so a non-numeric season string throws here. It
                // returns the full park name and the nickname as a tuple.
                if (Statistics.Games[Statistics.CurrentGame].parkID != null)
                {
                    (parkName, parkNickname) = Helper.ReturnPark(Statistics.Games[Statistics.CurrentGame].parkID, Int32.Parse(CurrentSeason));
                }
            }
            else
            {
                // A game that is not as-played has no schedule record, so generic labels are used.
                // DayNight is "N" here, which lets the night-only walk-off wording and night
                // time-of-day text appear later.
                DayNight = "N";
                visitorMgr = "Visiting Manager";
                HomeMgr = "Home Manager";
                parkName = "The Stadium";
                parkNickname = "The Ballpark";
            }
            isGameTyingOrGoAheadRun = false;
            // Scans the visitor first and then the home club for the hitting event that will
            // headline the lead.
            for (index = 0; index < 2; index++)
            {
                // DecisiveInning is called with the batting club and its opponent. Its result
                // matters only when the batting club finished ahead and the inning is the 9th or
                // later.
                int decisiveInning = DecisiveInning(TempTeams[index], TempTeams[1 - index]);

                // Once a late decisive event has been taken, the other club's events are not
                // examined.
                if (!isGameTyingOrGoAheadRun)
                {
                    for (int h = 0; h < TempTeams[index].HitterEventsList.Count(); h++)
                    {
                        // Keeps the event with the largest ExpectancyChange. The test is >=, so a
                        // tie goes to the later event and, across clubs, to the home team. For
                        // example, a visitor event of 12 followed by a home event of 12 leaves the
                        // home event chosen.
                        if (TempTeams[index].HitterEventsList[h].ExpectancyChange >= TheBestHittingEvent.ExpectancyChange)
                        {
                            TheBestHittingEvent = TempTeams[index].HitterEventsList[h];
                            StatLineTeam = TempTeams[index].Abbr;
                        }
                        // Only the club that finished ahead can pass the runs test, so at most one
                        // club takes this path. When its decisive inning is the 9th or later, the
                        // first event in that inning wins outright, even over a larger
                        // ExpectancyChange seen earlier, and the scan stops there.
                        if (TempTeams[index].TotalRuns > TempTeams[1 - index].TotalRuns && decisiveInning >= 9)
                        {
                            if (TempTeams[index].HitterEventsList[h].Inning == decisiveInning)
                            {
                                TheBestHittingEvent = TempTeams[index].HitterEventsList[h];
                                StatLineTeam = TempTeams[index].Abbr;
                                isGameTyingOrGoAheadRun = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Resolves the event's player from season data by abbreviation within the event's
            // team. A miss leaves BestHittingPlayer null.
            if (TheBestHittingEvent.Abbreviation != "")
            {
                BestHittingPlayer = Statistics.ReturnPlayer(TheBestHittingEvent.Abbreviation, StatLineTeam);
            }

            if (BestHittingPlayer != null)
            {
                // A first name of "DH" is blanked so it does not print as part of the player's
                // name. The change is written to the object that ReturnPlayer returned.
                if (BestHittingPlayer.FirstName == "DH")
                {
                    BestHittingPlayer.FirstName = "";
                }
            }

            // Scores every hitter on both clubs, visitor first. Because the comparison is strict,
            // the first of equal scores is kept, so a visitor wins a tie.
            for (index = 0; index < 2; index++)
            {
                if (TempTeams[index].Hitters.Count() > 0)
                {
                    for (int h = 0; h < TempTeams[index].Hitters.Count(); h++)
                    {
                        int BestHitterStat = DetermineBestHitter(TempTeams[index].Hitters[h]);

                        if (BestHitterStat > TheBestHitterStat)
                        {
                            TheBestHitter = TempTeams[index].Hitters[h];
                            TheBestHitterStat = BestHitterStat;
                            TheBestHitterTeam = TempTeams[index];
                        }
                    }
                }
            }

            if (TheBestHitter != null)
            {
                // Looks up the best hitter's season entry by his abbreviation within his own club.
                BestHitterPlayer = Statistics.ReturnPlayer(TheBestHitter.Abbreviation, TheBestHitterTeam.Abbr);
            }

            // Only the first pitching entry for each side, the starter, is rated.
            if (TempTeams[0].PitchingList.Count() > 0)
            {
                VisitorStarteriEffective = DeterminePitcherEffectiveness(TempTeams[0].PitchingList[0]);
            }

            if (TempTeams[1].PitchingList.Count() > 0)
            {
                HomeStarteriEffective = DeterminePitcherEffectiveness(TempTeams[1].PitchingList[0]);
            }

            WinningTeamSeasonStats = null;
            LosingTeamSeasonStats = null;
            j2 = "";
            j3 = "";
            j4 = "";
            // Called with an empty abbreviation before any team phrase is built. Its return value
            // is discarded, so only its effect on StringHelper matters to the team-string calls
            // that follow.
            StringHelper.ReturnTeamStringState("");
            newsAndNotes = "";

            // The visitor is the winner only with strictly more runs. Equal totals fall to the
            // else branch, so a 3-3 score makes the home club the winner.
            if (TempTeams[0].TotalRuns > TempTeams[1].TotalRuns)
            {
                TheWinningTeam = TempTeams[0];
                TheLosingTeam = TempTeams[1];
            }
            else
            {
                TheWinningTeam = TempTeams[1];
                TheLosingTeam = TempTeams[0];
            }

            if (TheWinningTeam != null)
            {
                // Season records for both clubs. They supply streaks, games played and the
                // TeamStatePhrase prefixes, and the lead paragraph needs both of them.
                WinningTeamSeasonStats = Statistics.ReturnTeam(TheWinningTeam.Abbr);
            }

            if (TheLosingTeam != null)
            {
                LosingTeamSeasonStats = Statistics.ReturnTeam(TheLosingTeam.Abbr);
            }

            // The lead paragraph is written only when both season records exist and a key event
            // was found. Otherwise j4 stays empty and the later sections still run. The branches
            // below form one else-if chain, so at most one opener is picked before the score
            // sentence.
            if (TheWinningTeam != null && TheLosingTeam != null && WinningTeamSeasonStats != null && LosingTeamSeasonStats != null && TheBestHittingEvent.Abbreviation != "")
            {
                // bigEvent supplies a ready-made opener. When it returns text, none of the other
                // opener branches is tried.
                j = bigEvent();

                if (j.Length > 0)
                {
                    j4 += Helper.ReturnRandomString(new string[] { j });
                }
                else if (TheBestHittingEvent.Inning >= 9)
                {
                    j = "hi";

                    string jxx = "";
                    if (TheBestHittingEvent.Inning > 9)
                    {
                        // Extra-innings opener, then the hitter, his hit type and a verdict. The
                        // tied-for count is the event's inning less one, so an 11th-inning hit can
                        // read "After being tied for 10 innings".
                        jxx = Helper.ReturnRandomString(new string[] {
                            "Extra-inning heroics from ",
                            Helper.Ordinal(TheBestHittingEvent.Inning) + " inning heroics from ",
                            "It took extra frames, but ",
                            "A " + Helper.Ordinal(TheBestHittingEvent.Inning) + " inning game-winning hit on ",
                            "Extra-innings are where heroes are made, and ",
                            "Extra-innings are where stars are born and ",
                            "Tied after 9, ",
                            "Clutch hitting in the " + Helper.Ordinal(TheBestHittingEvent.Inning) + " inning from ",
                            Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true) + " fans were treated to free baseball and ",
                            "After being tied for " + (TheBestHittingEvent.Inning - 1).ToString() + " innings, ",
                            "Caught in a deadlock for " + (TheBestHittingEvent.Inning - 1).ToString() + " innings, ",
                            "Caught in a deadlock after " + (TheBestHittingEvent.Inning - 1).ToString() + " innings, ",
                            "Deadlocked after " + (TheBestHittingEvent.Inning - 1).ToString() + ", ",
                            "It took " + Helper.Ordinal(TheBestHittingEvent.Inning) + " innings, but "
                        }) + Helper.ReturnRandomString(new string[] {
                            "",BestHittingPlayer.Position +" "})
                            + BestHittingPlayer.FirstName + " " + Helper.Apos(BestHittingPlayer.LastName) + " "
                            + Helper.ReturnHitType(TheBestHittingEvent.HitType) + Helper.ReturnRandomString(new string[] {
                                " proved to be the difference ",
                                " brought home the winning run ",
                                " came through in the clutch ",
                                " was the difference maker ",
                                " provided the game winner ",
                                " was the difference ",
                                " drove home the winning run ",
                                " was more than "+Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true) + " could handle ",
                                " was the spark "+ Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true) + " needed ",
                                " was the catalyst for victory ",
                                " precipitated a "+ Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+" clubhouse celebration "
                            });
                    }
                    else if (TheWinningTeam == TempTeams[1])
                    {
                        string parkName2;
                        // Strips the leading "The " so that "The Stadium" reads "Stadium
                        // faithful". Replace removes every "The " in the name, not only the first
                        // one. An as-played game without a park ID has no park name, and reads
                        // "home faithful".
                        if (parkName != null && parkName.Contains("The"))
                        {
                            parkName2 = parkName.Replace("The ", "");
                        }
                        else
                        {
                            parkName2 = parkName ?? "home";
                        }
                        // Home club won in the 9th. The event for that inning is fetched again
                        // from the winner through ReturnHittingEvent, so the named hitter can
                        // differ from the scanned event's hitter. If his season entry is missing,
                        // jxx stays empty.
                        HitterEventList TheDecisiveEvent = ReturnHittingEvent(TheWinningTeam, TheBestHittingEvent.Inning);
                        SeasonClass.Player DecisivePlayer = null;
                        string Abbreviation = TheDecisiveEvent.Abbreviation;
                        DecisivePlayer = Statistics.ReturnPlayer(Abbreviation, TheWinningTeam.Abbr);
                        if (DecisivePlayer != null)
                        {
                            jxx = Helper.ReturnRandomString(new string[] {"",DecisivePlayer.Position +" "})
                                + DecisivePlayer.FirstName + " "+ Helper.Apos(DecisivePlayer.LastName) +" " + Helper.ReturnHitType(TheDecisiveEvent.HitType)
                                + Helper.ReturnRandomString(new string[]{" in the bottom "," in the last half "})+ "of the " + Helper.Ordinal(TheBestHittingEvent.Inning)
                                + " brought the " + parkName2  + " faithful to their feet";
                        }
                    }
                    else
                    {
                        // Visitor won in the 9th. It uses the same lookup as the home case but is
                        // worded as the top of the inning, with a saddened or shocked home crowd.
                        string parkName2;
                        if (parkName != null && parkName.Contains("The"))
                        {
                            parkName2 = parkName.Replace("The ", "");
                        }
                        else
                        {
                            parkName2 = parkName ?? "home";
                        }
                        HitterEventList TheDecisiveEvent = ReturnHittingEvent(TheWinningTeam, TheBestHittingEvent.Inning);
                        SeasonClass.Player DecisivePlayer = null;
                        string Abbreviation = TheDecisiveEvent.Abbreviation;
                        DecisivePlayer = Statistics.ReturnPlayer(Abbreviation, TheWinningTeam.Abbr);
                        if (DecisivePlayer != null)
                        {
                            jxx = Helper.ReturnRandomString(new string[] {"",DecisivePlayer.Position +" "})
                                + DecisivePlayer.FirstName + " "+ Helper.Apos(DecisivePlayer.LastName) +" " + Helper.ReturnHitType(TheDecisiveEvent.HitType)
                                + Helper.ReturnRandomString(new string[]{" in the top "," in the top half "})+ "of the " + Helper.Ordinal(TheBestHittingEvent.Inning)
                                + Helper.ReturnRandomString(new string[]{" saddened "," shocked "}) + "the " + parkName2  + " crowd";
                        }
                    }
                    // jxx is still empty when the decisive player was not found, so nothing
                    // visible is added in that case.
                    j4 += Helper.ReturnRandomString(new string[]{jxx});
                }
                else if (TheBestHittingEvent.Inning > 7 && TheBestHittingEvent.ExpectancyChange >= 10 && StatLineTeam == TheWinningTeam.Abbr)
                {
                    // A late event, from the 8th inning on, headlines as a clutch hit when its
                    // ExpectancyChange is at least 10 and it belongs to the winner. j becomes one
                    // of the three sentence frames offered below.
                    j = Helper.ReturnRandomString(new string[] {"",BestHittingPlayer.Position +" "})
                        + BestHittingPlayer.FirstName + " " + Helper.Apos(BestHittingPlayer.LastName) + " " + Helper.ReturnHitType(TheBestHittingEvent.HitType)
                        + Helper.ReturnRandomString(new string[]{" was the key hit "," was clutch "," broke the game open "," was the deciding moment "," was the key moment "," was key "," turned uncertainty into victory "," stole a win from the clutches of defeat "});

                    string clutchPhrase = Helper.ReturnRandomString(new string[]{
                        "Late inning heroics from ",
                        "Clutch hitting from ",
                        "A late inning rally punctuated by "
                    }) + Helper.ReturnRandomString(new string[] {"",BestHittingPlayer.Position +" "}) + BestHittingPlayer.FirstName + " " + BestHittingPlayer.LastName
                        + Helper.ReturnRandomString(new string[]{" proved to be the difference"," turned the tide", " flipped the script", " broke the game open", " was the deciding factor", " snatched victory from defeat"});

                    // Each losing-club Pitchers entry is indexed from zero by inning, and its Runs
                    // are what the losing staff allowed, which is what the winner scored that
                    // inning. For an 8th-inning event the code reads index 7, for example "came up
                    // with 3 runs in the 8th".
                    string cameUpPhrase = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                        + " came up" + Helper.ReturnRandomString(new string[]{" with " + Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[TheBestHittingEvent.Inning - 1].Runs, "run")}) +" in the "+Helper.Ordinal(TheBestHittingEvent.Inning)
                        + " inning on the strength of " + Helper.ReturnRandomString(new string[] {"",BestHittingPlayer.Position +" "}) + BestHittingPlayer.FirstName + " " + Helper.Apos(BestHittingPlayer.LastName) + " " + Helper.ReturnHitType(TheBestHittingEvent.HitType);

                    // One of three frames is chosen and then extended with the winner and the size
                    // of that inning's rally, for example "for ... in a 3-run 8th inning".
                    string jxx = Helper.ReturnRandomString(new string[]{
                        j,
                        clutchPhrase,
                        Helper.ReturnRandomString(new string[] {"",BestHittingPlayer.Position +" "})
                            + Helper.ReturnRandomString(new string[]{
                                BestHittingPlayer.FirstName + " " + Helper.Apos(BestHittingPlayer.LastName) + " "
                                    + Helper.ReturnRandomString(new string[]{"key ","game-changing ","tide-turning "})
                                    + Helper.ReturnHitType(TheBestHittingEvent.HitType)
                                ,BestHittingPlayer.FirstName + " " + BestHittingPlayer.LastName
                            }) + " "
                            + Helper.ReturnRandomString(new string[]{"delivered"}) + " a "+Helper.ReturnHitType(TheBestHittingEvent.HitType)
                    }) + " for " + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false) + " in a " + TheLosingTeam.Pitchers[TheBestHittingEvent.Inning - 1].Runs
                    + "-run " + Helper.Ordinal(TheBestHittingEvent.Inning)+Helper.ReturnRandomString(new string[]{" inning",""});

                    // The player is recorded as praised so the later hitter roundup does not name
                    // him again.
                    j4 += Helper.ReturnRandomString(new string[]{jxx,cameUpPhrase});
                    PlayersAlreadyPraised.Add(BestHittingPlayer.Abbreviation);
                }
                else if (TheBestHittingEvent.ExpectancyChange >= 23 && TheBestHittingEvent.ExpectancyChange + 7 > TheBestHitterStat && StatLineTeam == TheWinningTeam.Abbr)
                {
                    // A big event, with ExpectancyChange of 23 or more, headlines for the winner
                    // unless the best hitter's score beats it by 7 or more. An event of 25 against
                    // a hitter score of 30 gives 32 > 30, so the event leads. Against a hitter
                    // score of 33 the test fails and the hitter branch is tried.
                    string topHitState1 = "";
                    // A hitting streak above 9 games is reported as extended by this game, so a
                    // stored 12 reads "extended his hitting streak to 13 games". Otherwise a
                    // winner with more than 15 hits gets the team-barrage clause. With neither,
                    // the clause stays empty.
                    if (BestHittingPlayer.currentHittingStreak > 9)
                    {
                        topHitState1 = String.Format(" extended his hitting streak to {0} games", BestHittingPlayer.currentHittingStreak + 1);
                    }
                    else
                    {
                        if (TheWinningTeam.TotalHits > 15)
                        {
                            topHitState1 = Helper.ReturnRandomString(new string[]{" was part of a "," led a "," contributed to a "});
                            topHitState1 += TheWinningTeam.TotalHits;
                            topHitState1 += Helper.ReturnRandomString(new string[]{"-hit barrage","-hit attack","-hit outburst", "-hit offensive outburst"});
                        }
                    }

                    // Guards the inning index used below. An inning of 0 would read Pitchers at
                    // -1.
                    if (TheBestHittingEvent.Inning > 0)
                    {
                        string jxx = Helper.ReturnRandomString(new string[]{
                            Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+" "+BestHittingPlayer.Position+" ",
                            "",BestHittingPlayer.Position +" "}) + BestHittingPlayer.FirstName + " " + Helper.Apos(BestHittingPlayer.LastName) + " " + Helper.Ordinal(TheBestHittingEvent.Inning)
                            + " inning " + Helper.ReturnHitType(TheBestHittingEvent.HitType);

                        // With no streak or barrage clause, a verdict phrase is chosen instead.
                        if (topHitState1 == "")
                        {
                            // Runs the winner scored in the event's inning. Three entries switch
                            // to outburst wording when this is above 2. A null value fails the
                            // comparison and takes the plain wording.
                            int? inningRuns = TheLosingTeam.Pitchers[TheBestHittingEvent.Inning - 1].Runs;
                            jxx += Helper.ReturnRandomString(new string[] {
                                " proved to be the turning point",
                                " was the tipping point",
                                " helped "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false) + " overcome "+ Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false),
                                " was the difference for the " + TheWinningTeam.NickName,
                                " proved to be the eventual game winner",
                                " settled the matter for the " + TheWinningTeam.NickName,
                                " was the difference for " + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false),
                                " was just what the " + TheWinningTeam.NickName + " needed",
                                " was the key hit for the " + TheWinningTeam.NickName,
                                " was the big hit for the " + TheWinningTeam.NickName,
                                " gave the " + TheWinningTeam.NickName + " the lead they would never relinquish ",
                                " catapulted the " + TheWinningTeam.NickName,
                                " lifted the " + TheWinningTeam.NickName,
                                " was the clutch hit for the " + TheWinningTeam.NickName,
                                " got the ball rolling for the " + TheWinningTeam.NickName,
                                " was clutch for the " + TheWinningTeam.NickName,
                                " was a harbinger of good things to come for " + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false),
                                " helped the "+Helper.Apos(TheWinningTeam.NickName) + " cause ",
                                " was the hit of the day ",
                                " changed the game for the " + TheWinningTeam.NickName,
                                " turned the tide for the " + TheWinningTeam.NickName,
                                " was pivotal for the "+TheWinningTeam.NickName,
                                " was clutch for the "+TheWinningTeam.NickName,
                                " crushed the "+TheLosingTeam.NickName+"' hopes",
                                inningRuns > 2 ? " put an exclamation point on a " + inningRuns + " run outburst " : " was the big hit ",
                                inningRuns > 2 ? " keyed a " + inningRuns + " run outburst" : " was clutch for the " + TheWinningTeam.NickName,
                                inningRuns > 2 ? " was part of a " + inningRuns + " run outburst" : " led the " + TheWinningTeam.NickName,
                                " was the big hit ",
                                " set the tone for the " + TheWinningTeam.NickName,
                                " led the way for " + TheWinningTeam.NickName,
                                " swung the big bat for the " + TheWinningTeam.NickName
                            });
                        }
                        else
                        {
                            jxx += topHitState1;
                        }

                        // Alternative framing that starts with the inning and hit type, then
                        // credits the winner by nickname.
                        string topHitState2 = "A " + Helper.Ordinal(TheBestHittingEvent.Inning) + " inning " + Helper.ReturnHitType(TheBestHittingEvent.HitType) + " by "
                            + Helper.ReturnRandomString(new string[]{"",BestHittingPlayer.Position +" "})+ BestHittingPlayer.FirstName + " " + BestHittingPlayer.LastName
                            + Helper.ReturnRandomString(new string[]{
                                " was the big hit for ",
                                " was a gamechanger for ",
                                " lifted ",
                                " was huge for ",
                                " was key for ",
                                " catapulted ",
                                " proved to be the winning hit for ",
                                " was the key hit for ",
                                " led ",
                                " provided the winning margin for ",
                                " lifted ",
                                " paced "
                            })
                            + Helper.ReturnRandomString(new string[]{"the " + TheWinningTeam.NickName});

                        string topHitState3 = "A " + Helper.Ordinal(TheBestHittingEvent.Inning) + " inning " + Helper.ReturnHitType(TheBestHittingEvent.HitType) + " by "
                            + Helper.ReturnRandomString(new string[]{"",BestHittingPlayer.Position +" "}) + BestHittingPlayer.FirstName + " " + BestHittingPlayer.LastName
                            + Helper.ReturnRandomString(new string[]{
                                " powered ",
                                " catapulted ",
                                " willed ",
                                " slugged ",
                                " paced ",
                                " led "}) + Helper.ReturnRandomString(new string[]{"the " + TheWinningTeam.NickName})
                            + " to victory ";

                        // jxx is listed twice, so the streak or verdict form fills two of the four
                        // entries, against one each for the two "A Nth inning ..." forms.
                        j4 += Helper.ReturnRandomString(new string[]{jxx,jxx,topHitState2,topHitState3});
                        PlayersAlreadyPraised.Add(BestHittingPlayer.Abbreviation);
                    }
                }
                else if (TheBestHitterStat >= 20)
                {
                    // The best hitter headlines only when his score is 20 or more and he plays for
                    // the winner. A loser's hitter at this score produces no opener, and the later
                    // else-if branches are not tried.
                    if (TheWinningTeam == TheBestHitterTeam)
                    {
                        // When the winner's starter also rated 20 or more, the
                        // ReturnStartingPitcherPhrase text leads and the hitter clause follows
                        // after " and ". Visitor and home are handled separately because the
                        // starter's team is the first argument.
                        if (VisitorStarteriEffective >= 20 && TheWinningTeam == TempTeams[0])
                        {
                            j = this.ReturnStartingPitcherPhrase(TempTeams[0], TempTeams[1]);
                            j2 = " and "+Helper.ReturnRandomString(new string[]{"",BestHitterPlayer.Position +" "}) + BestHitterPlayer.FirstName + " "
                                + BestHitterPlayer.LastName + Helper.ReturnRandomString(new string[]{
                                    " had"," belted"," contributed"," starred at the plate for "," swung a big bat for "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false)+" with"," led the way with"," whacked"," smacked"," was the offensive star contributing "," smashed "," bashed "," provided the offense with"," led the offense with"," hammered"," provided the offensive fireworks with"," led the "+ Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,false) + " offense with"}) + ReturnBestHitterPhrase(TheBestHitter, 1);

                            j4 = j4 + j + j2;

                            PlayersAlreadyPraised.Add(BestHitterPlayer.Abbreviation);
                        }
                        else if (HomeStarteriEffective >= 20 && TheWinningTeam == TempTeams[1])
                        {
                            j = this.ReturnStartingPitcherPhrase(TempTeams[1], TempTeams[0]);
                            j2 = " and "+Helper.ReturnRandomString(new string[]{"",BestHitterPlayer.Position +" "}) + BestHitterPlayer.FirstName + " "
                                + BestHitterPlayer.LastName + Helper.ReturnRandomString(new string[]{
                                    " had"," belted"," contributed"," starred at the plate for "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false)+" with"," led the way with"," whacked"," smacked"," provided the offense with"})
                                + " " + ReturnBestHitterPhrase(TheBestHitter, 1);
                            j4 = j4 + j + j2;
                            PlayersAlreadyPraised.Add(BestHitterPlayer.Abbreviation);
                        }
                        else
                        {
                            // Without a strong starter for the winner, the hitter sentence stands
                            // alone.
                            j2 = Helper.ReturnRandomString(new string[] {"",BestHitterPlayer.Position +" "})
                                + BestHitterPlayer.FirstName + " " + BestHitterPlayer.LastName +
                                Helper.ReturnRandomString(new string[]{
                                    " chipped in"," had"," belted"," contributed"," led the way with"}) +" "+ ReturnBestHitterPhrase(TheBestHitter, 1);

                            j4 += j2;
                            PlayersAlreadyPraised.Add(BestHitterPlayer.Abbreviation);
                        }
                    }
                }
                else if ((VisitorStarteriEffective >= 20 && TheWinningTeam == TempTeams[0]) || (HomeStarteriEffective >= 20 && TheWinningTeam == TempTeams[1]))
                {
                    // Reached only when no hitter scored 20 or more. The winner's starter
                    // headlines if he rated 20 or more, and the first argument of
                    // ReturnStartingPitcherPhrase is the club whose starter is praised.
                    if (TheWinningTeam == TempTeams[0])
                    {
                        j = this.ReturnStartingPitcherPhrase(TempTeams[0], TempTeams[1]);
                        if (j4.Length > 0)
                        {
                            j4 = j4 + " and " + j;
                        }
                        else
                        {
                            j4 += j;
                        }
                    }
                    else
                    {
                        j = this.ReturnStartingPitcherPhrase(TempTeams[1], TempTeams[0]);
                        if (j4.Length > 0)
                        {
                            j4 = j4 + " and " + j;
                        }
                        else
                        {
                            j4 += j;
                        }
                    }
                }
                else if (TheWinningTeam.TotalHits >= 15)
                {
                    // A winner with 15 or more hits gets a team line that counts the loser's
                    // pitchers used, for example "battered 4 ... pitchers for 17 hits".
                    j = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false) + " battered "+TheLosingTeam.PitchingList.Count()+" "+TheLosingTeam.Name+" "+Helper.ReturnRandomString(new string[]{"pitchers","hurlers","pitching"})+" for "+TheWinningTeam.TotalHits + " hits";
                    j4 = Helper.FirstCharToUpper(Helper.ReturnRandomString(new string[] { j }));
                }

                // The score sentence is picked by run margin in four bands: 1, 2 to 3, 4 to 7, and
                // 8 or more. A 5-4 game is one run, 6-3 falls in the second band, 9-2 in the third
                // and 12-3 in the last. If an opener exists, the score sentence is joined to it
                // with " as ".
                if (TheWinningTeam.TotalRuns - TheLosingTeam.TotalRuns == 1)
                {
                    string winnerPhrase = TeamStatePhrase(WinningTeamSeasonStats,LosingTeamSeasonStats) + TheWinningTeam.Name+Helper.ReturnRandomString(new string[]{" defeated "," nipped "," nipped "," edged "," edged "," topped "," got by "," dropped "," bested "," barely edged "," outlasted "," toppled "," barely beat "," squeaked by "," conquered "," squeezed by "," dodged a bullet by beating "}) + TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats) + TheLosingTeam.Name+ Helper.ReturnRandomString(new string[]{", "," in a close game, "," in a close one, "," by the slimmest of margins, "," in a hard fought contest, "," in a tough one, "," in a tough loss for the "+TheLosingTeam.NickName+" ", " in a tense ballgame, "," in a squeaker, "})+TheWinningTeam.TotalRuns+Helper.ReturnRandomString(new string[]{"-"," to "})+TheLosingTeam.TotalRuns+".";

                    string loserPhrase = TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats) + TheLosingTeam.Name + Helper.ReturnRandomString(new string[]{" was nipped by "," was defeated by "," was outscored by "," was beaten by "," fell to "}) + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false) + ", " + Convert.ToString(TheWinningTeam.TotalRuns)+"-"+Convert.ToString(TheLosingTeam.TotalRuns)+".";

                    if (j4.Length == 0)
                    {
                        // winnerPhrase appears twice, giving the winner-as-subject wording two of
                        // the three entries.
                        j4 += Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, loserPhrase });
                    }
                    else
                    {
                        j4 = j4 + " as "+ Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, loserPhrase });
                    }
                }
                else if (TheWinningTeam.TotalRuns - TheLosingTeam.TotalRuns < 4)
                {
                    string winnerPhrase = TeamStatePhrase(WinningTeamSeasonStats,LosingTeamSeasonStats) + TheWinningTeam.Name + Helper.ReturnRandomString(new string[]{
                        " defeated "," defeated "," beat "," beat "," outscored "," topped "," bested "," emerged as the victors over "," came out on top of "," got by "," downed "," triumphed over "," toppled "," was victorious over "})
                        + Helper.ReturnRandomString(new string[] {TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats)+TheLosingTeam.Name,TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats)+TheLosingTeam.Name,"the "+TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats)+TheLosingTeam.NickName}) + Helper.ReturnRandomString(new string[]{", "," by the count of "," by the score of ",})
                        + TheWinningTeam.TotalRuns + Helper.ReturnRandomString(new string[]{"-"," to "}) + TheLosingTeam.TotalRuns+".";

                    string loserPhrase = TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats) + TheLosingTeam.Name + Helper.ReturnRandomString(new string[]{
                        " was defeated by "," was beaten by "," was outscored by "," was bested by "," fell to "," took it on the chin to "}) + TeamStatePhrase(WinningTeamSeasonStats,LosingTeamSeasonStats) + TheWinningTeam.Name + ", " + Convert.ToString(TheWinningTeam.TotalRuns)+ Helper.ReturnRandomString(new string[]{"-"," to "})
                        + TheLosingTeam.TotalRuns+".";

                    if (j4.Length == 0)
                    {
                        j4 += Helper.FirstCharToUpper(Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, loserPhrase }));
                    }
                    else
                    {
                        j4 = j4 + " as "+ Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, loserPhrase });
                    }
                }
                else if (TheWinningTeam.TotalRuns - TheLosingTeam.TotalRuns < 8)
                {
                    string winnerPhrase = TeamStatePhrase(WinningTeamSeasonStats,LosingTeamSeasonStats) + TheWinningTeam.Name + Helper.ReturnRandomString(new string[]{" defeated "," beat "," took down "," easily handled "," battered "," crushed "," destroyed "," whipped "," bested "," triumphed over "," thumped "," shellacked "}) + TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats) + TheLosingTeam.Name + Helper.ReturnRandomString(new string[]{", "})+TheWinningTeam.TotalRuns + Helper.ReturnRandomString(new string[]{"-"," to "}) + TheLosingTeam.TotalRuns + ".";

                    string loserPhrase = TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats) + TheLosingTeam.Name+Helper.ReturnRandomString(new string[]{" was defeated by "," was beaten by "," was outscored by "," was battered by "})+TeamStatePhrase(WinningTeamSeasonStats,LosingTeamSeasonStats)+ TheWinningTeam.Name + ", " + Convert.ToString(TheWinningTeam.TotalRuns)+Helper.ReturnRandomString(new string[]{"-"," to "})+ TheLosingTeam.TotalRuns + ".";

                    if (j4.Length == 0)
                    {
                        j4 += Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, loserPhrase });
                    }
                    else
                    {
                        // When joined to an opener, this band lists the winner wording three times
                        // out of four.
                        j4 = j4 + " as "+ Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, winnerPhrase, loserPhrase });
                    }
                }
                else
                {
                    string winnerPhrase = TeamStatePhrase(WinningTeamSeasonStats,LosingTeamSeasonStats) + TheWinningTeam.Name + Helper.ReturnRandomString(new string[]{" defeated "," trounced "," clobbered "," outmatched "," embarrassed "," badly beat "," bombarded "," manhandled "," destroyed "," crushed "," whupped "," obliterated "," eviscerated "," took it to "," thumped "," drubbed "," shellacked "}) + TeamStatePhrase(LosingTeamSeasonStats,WinningTeamSeasonStats) + TheLosingTeam.Name + ", " + TheWinningTeam.TotalRuns + Helper.ReturnRandomString(new string[]{"-"," to "}) + TheLosingTeam.TotalRuns + Helper.ReturnRandomString(new string[]{".", ".",".", " in a laugher.", " in a lopsided affair.", " in a romp.", " in a shellacking.", " in a blowout."});

                    string loserPhrase = TeamStatePhrase(LosingTeamSeasonStats,LosingTeamSeasonStats) + TheLosingTeam.Name+Helper.ReturnRandomString(new string[]{" was badly beaten by "," was trounced by "," was clobbered by "," was destroyed by "," was crushed by "," was embarrassed by "," got kicked to the curb by "})+TeamStatePhrase(WinningTeamSeasonStats,LosingTeamSeasonStats)+ TheWinningTeam.Name + ", "+Convert.ToString(TheWinningTeam.TotalRuns)+Helper.ReturnRandomString(new string[]{"-"," to "})+TheLosingTeam.TotalRuns+".";

                    if (j4.Length == 0)
                    {
                        j4 += Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, loserPhrase });
                    }
                    else
                    {
                        j4 = j4 + " as "+ Helper.ReturnRandomString(new string[] { winnerPhrase, winnerPhrase, winnerPhrase, loserPhrase });
                    }

                    // A blowout that went past 9 innings gets the inning count. All trailing
                    // periods are trimmed and text such as " in 11 innings." is appended.
                    if (TheWinningTeam.CurrentInning > 9)
                    {
                        j4 = j4.TrimEnd(new char[] { '.' }) + " in "+TheWinningTeam.CurrentInning+" innings.";
                    }
                }

                // A crowd or park clause is added only for as-played games with a known park, and
                // then only when Helper.rnd.Next(10) comes out below 4.
                if (Statistics.AsPlayed)
                {
                    if (parkName != null)
                    {
                        if (Helper.rnd.Next(10) < 4)
                        {
                            // Attendance is stored as a string and parsed every time it is used. A
                            // missing value gives the park clause; a non-numeric one would throw
                            // here. Attendance from 7,000 to 9,999 passes this check but matches
                            // neither inner branch, so nothing is added.
                            if (Statistics.Games[Statistics.CurrentGame].Attendance != "" && (Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance) > 35000 || Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance) < 10000))
                            {
                                // Attendance of zero or less also passes the outer test but
                                // matches neither inner branch. The n0 format adds group
                                // separators for the current culture, so 4215 prints as 4,215 in
                                // English cultures.
                                if (Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance) < 7000 && Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance) > 0)
                                {
                                    j4 = j4.TrimEnd(new char[] { '.' }) + ", " + Helper.ReturnRandomString(new string[]
                                    {
                            "before a sparse crowd of ", "in front of only "," before a very quiet crowd of ", " in front of a small crowd of "
                                    }) + string.Format("{0:n0}", Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance)) + Helper.ReturnRandomString(new string[]
                                    {
                            " fans at "
                                    }) + parkName + ".";
                                }
                                else if (Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance) > 35000)
                                {
                                    j4 = j4.TrimEnd(new char[] { '.' }) + ", " + Helper.ReturnRandomString(new string[]
                                    {
                            "before ", "before a packed house of "," before a partisan crowd of "," before a raucous crowd of "," before a huge crowd of "," in front of "
                                    }) + string.Format("{0:n0}", Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance)) + Helper.ReturnRandomString(new string[]
                                    {
                            " fans at "," in attendance at "," paid customers at "," devotees at "
                                    }) + parkName + ".";
                                }
                            }
                            else
                            {
                                // Reached when attendance is empty or from 10,000 to 35,000. The
                                // park nickname is used unless it is empty, in which case the full
                                // park name is used.
                                if (parkNickname != "")
                                {
                                    j4 = j4.TrimEnd(new char[] { '.' }) + ", at " + parkNickname + ".";
                                }
                                else
                                {
                                    j4 = j4.TrimEnd(new char[] { '.' }) + ", at " + parkName + ".";
                                }
                            }
                        }
                    }
                }
                // Capitalizes the first character, because openers are built mid-sentence and may
                // start in lowercase.
                j4 = Helper.FirstCharToUpper(j4);
            }

            // The game story replays the score inning by inning to find g, the inning where the
            // winner took its final lead.
            g = 0;
            winnerRuns = 0;
            loserRuns = 0;
            winnerLeads = false;
            scoringInnings = 0;
            lastScoringInning = 0;
            gameStory = "";
            largestDeficit = 0;
            largestLead = 0;
            // The loop length comes from the home club's Pitchers list. In each inning the
            // visitor's runs are added first and then the home club's, matching the order of
            // half-innings. Which running total gets the visitor's runs depends on whether the
            // winner is the home club. Each club's Pitchers[i].Runs is what that club allowed in
            // inning i+1.
            for (int i = 0; i < TempTeams[1].Pitchers.Count(); i++)
            {
                if (TheWinningTeam.Abbr == TempTeams[1].Abbr)
                {
                    loserRuns = loserRuns + TheWinningTeam.Pitchers[i].Runs;
                }
                else
                {
                    winnerRuns = winnerRuns + TheLosingTeam.Pitchers[i].Runs;
                }

                // When the winner moves ahead while not already leading, g records the inning. A
                // later tie or deficit clears winnerLeads, so g ends up as the inning of the last
                // lead change. A visitor up 2-0 in the 1st, down 2-3 after the 3rd and ahead 4-3
                // in the 7th ends with g = 7 and largestDeficit 1.
                if (winnerRuns >= loserRuns && !winnerLeads)
                {
                    if (winnerRuns > loserRuns)
                    {
                        g = i + 1;
                        winnerLeads = true;
                        if (winnerRuns - loserRuns > largestLead)
                        {
                            largestLead = winnerRuns - loserRuns;
                        }
                    }
                }
                else if (winnerRuns <= loserRuns)
                {
                    // Any tie or deficit ends the winner's lead. The deficit is recorded only when
                    // it is larger than any seen before.
                    winnerLeads = false;
                    if (loserRuns - winnerRuns > largestDeficit)
                    {
                        largestDeficit = loserRuns - winnerRuns;
                    }
                }

                // Second half of inning i+1, where the home club's runs are added.
                if (TheWinningTeam.Abbr == TempTeams[1].Abbr)
                {
                    winnerRuns = winnerRuns + TheLosingTeam.Pitchers[i].Runs;
                }
                else
                {
                    loserRuns = loserRuns + TheWinningTeam.Pitchers[i].Runs;
                }

                if (winnerRuns >= loserRuns && !winnerLeads)
                {
                    if (winnerRuns > loserRuns)
                    {
                        g = i + 1;
                        winnerLeads = true;
                        if (winnerRuns - loserRuns > largestLead)
                        {
                            largestLead = winnerRuns - loserRuns;
                        }
                    }
                }
                else if (winnerRuns <= loserRuns)
                {
                    winnerLeads = false;
                    if (loserRuns - winnerRuns > largestDeficit)
                    {
                        largestDeficit = loserRuns - winnerRuns;
                    }
                }

                // The loser's runs allowed are the winner's runs, so this counts innings in which
                // the winner scored.
                if (TheLosingTeam.Pitchers[i].Runs > 0)
                {
                    scoringInnings++;
                }

                // Tracks, as a one-based number, the last inning in which either club scored.
                if (TheLosingTeam.Pitchers[i].Runs > 0 || TheWinningTeam.Pitchers[i].Runs > 0)
                {
                    lastScoringInning = i + 1;
                }
            }

            // A go-ahead in innings 1 to 4 gets an early-lead sentence sized by the runs the
            // winner scored in that inning: more than 3, then 2 to 3, then 1.
            if (g < 5 && g != 0)
            {
                if (TheLosingTeam.Pitchers[g-1].Runs > 3)
                {
                    string myStr = "";
                    // A lead taken in the 1st or 2nd gets an extra opener ahead of the team name.
                    // Later early leads leave myStr empty.
                    if (g < 3)
                    {
                        myStr = Helper.ReturnRandomString(new string[]{
                            Helper.ReturnTeamString(TempTeams[1],StringHelper.ReturnTeamStringState(TempTeams[1].Abbr),true,true)
                            +Helper.ReturnRandomString(new string[]{" fans barely had time to take their seats before "," fans had barely taken their seats before "," fans had barely settled in their seats before "}),
                            "This game was over early as ",
                            "It was almost over before it began as ",
                            "Blink and you may missed it- ",
                            "Fireworks early on as ",
                            ReturnManagerName(TheWinningTeam)+" was all smiles as "});
                    }

                    // Runs and hits for the go-ahead inning come from the losing club's Pitchers
                    // entry at index g-1, for example index 2 for a 3rd-inning lead.
                    j = myStr + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false)
                        + Helper.ReturnRandomString(new string[]{
                            Helper.ReturnRandomString(new string[]{
                                " exploded for "," got out of the gate quickly with "," busted out the lumber with "," started quickly, scoring "})
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Runs, "run") + " in the " + Helper.Ordinal(g) + " inning",
                            " scored "+TheLosingTeam.Pitchers[g-1].Runs+" in the "+Helper.Ordinal(g),
                            " scored " + Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Runs, "run") + " on "+ Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Hits, "hit")+" in the " + Helper.Ordinal(g)
                        })+Helper.ReturnRandomString(new string[]{
                            " to take the early lead"," to take a lead they would never relinquish"," for the victory"," paving their path to victory"," and never looked back"," giving the "+ TheWinningTeam.NickName + " what they would need for victory"," and took a lead they'd never give back"," to take an early lead"," providing enough runs for an easy win"," for the early advantage"," leaving many "+TheLosingTeam.Name+Helper.ReturnRandomString(new string[]{" fans in a state of disbelief"," fans in a state of denial"," fans bewildered"})," sucking the wind out of the "+ TheLosingTeam.Name +" faithful"," to secure the early lead"," to take the lead for good"}) + ".";

                    string earlyLeadPhrase = myStr + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false)+Helper.ReturnRandomString(new string[]{" got a head start by scoring "," took the early lead with "," took an early lead they would never relinquish with "," capitalized early by scoring "," scored early with "," got out of the gate quickly, scoring "," took advantage "+ Helper.ReturnRandomString(new string[] {"scoring ","plating "}) ," got off to a great start by plating "," got the offense rolling early with "})
                        + Helper.ReturnRandomString(new string[] {Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g - 1].Runs, "run")
                             + " in the "+Helper.Ordinal(g)+" inning.",Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g - 1].Runs, "run")+" on "+ Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g - 1].Hits, "hit")+" in the "+Helper.Ordinal(g)+"."});
                    gameStory = Helper.ReturnRandomString(new string[] { j, earlyLeadPhrase });
                }
                else if (TheLosingTeam.Pitchers[g-1].Runs > 1)
                {
                    // Two- or three-run early lead. j joins the team name to one of two run
                    // descriptions. j2c and j2d give other framings, from the winner's side and
                    // from the loser's side.
                    string startingPitcherText = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true);

                    string j2a = Helper.ReturnRandomString(new string[]{
                        " scored "," plated "}) + TheLosingTeam.Pitchers[g-1].Runs+ " in the " + Helper.Ordinal(g)
                        + Helper.ReturnRandomString(new string[]{" and never looked back.", " to give them the early lead.", " to give them the lead.", " to put the game away."});

                    string j2b = " scored "+ Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Runs, "run") + " on "+ Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Hits, "hit")
                        + " in the " + Helper.Ordinal(g) + Helper.ReturnRandomString(new string[]{
                            " and never looked back.", " giving them the early lead.", " to give them the early lead."});

                    j = startingPitcherText + Helper.ReturnRandomString(new string[] { j2a, j2b});

                    string j2c = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true) + Helper.ReturnRandomString(new string[]{
                        " never relinquished the lead after the "+ Helper.Ordinal(g) + " inning."," scored early and never gave up the lead."," took an early lead and and held on."," scored "+TheLosingTeam.Pitchers[g-1].Runs+" runs in the "+Helper.Ordinal(g)+" to give them the early lead.", " scored "+TheLosingTeam.Pitchers[g-1].Runs+" runs in the "+Helper.Ordinal(g)+" to give them the lead they would never relinquish.", " scored " + Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Runs, "run") + " on "+ Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Hits, "hit") + " in the " + Helper.Ordinal(g) + " and never looked back.",Helper.ReturnRandomString(new string[]{" took the lead for good in the "," went on top for good in the "}) + Helper.Ordinal(g) + Helper.ReturnRandomString(new string[]{" when they scored "," plating "," when they plated "}) + Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Runs, "run") + "."});

                    string j2d = Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true) + Helper.ReturnRandomString(new string[]{
                        " never recovered after "," was unable to recover after "})+ Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false) + Helper.ReturnRandomString(new string[]{" scored "," took the lead with "})
                        + Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g -1].Runs, "run") + Helper.ReturnRandomString(new string[]{" in the "," in their half of the "})+Helper.Ordinal(g) + Helper.ReturnRandomString(new string[]{" inning."," stanza."," inning."});

                    if (gameStory.Length > 0)
                    {
                        gameStory = " "+Helper.ReturnRandomString(new string[] { j, j2c ,j2c,j2d });
                    }
                    else
                    {
                        // j2c appears twice among the four entries, so it is the most likely pick.
                        gameStory = Helper.ReturnRandomString(new string[] { j, j2c,j2c,j2d });
                    }
                }
                else
                {
                    // A one-run go-ahead inning names the hitter of the event that
                    // ReturnHittingEvent returns for that inning. One wording also names the
                    // losing club's starter.
                    HitterEventList ThePivotHittingEvent = ReturnHittingEvent(TheWinningTeam, g);
                    SeasonClass.Player PivotPlayer = null;
                    string Abbreviation = ThePivotHittingEvent.Abbreviation;

                    // The player lookup is skipped when either abbreviation is empty. PivotPlayer
                    // then stays null and no early-lead sentence is written.
                    if (Abbreviation != "" && TheWinningTeam.Abbr != "")
                    {
                        PivotPlayer = Statistics.ReturnPlayer(Abbreviation, TheWinningTeam.Abbr);
                    }

                    if (ThePivotHittingEvent != null && PivotPlayer != null)
                    {
                        // The losing starter is taken from the first entry of the losing club's
                        // Pitchers list. All seven wordings are built only when his season entry
                        // is found.
                        SeasonClass.Player PivotPlayer2 = Statistics.ReturnPlayer(TheLosingTeam.Pitchers[0].Abbreviation, TheLosingTeam.Abbr);
                        if (PivotPlayer2 != null)
                        {
                            j = PivotPlayer.FirstName + " " + Helper.Apos(PivotPlayer.LastName) + " " + Helper.ReturnHitType(ThePivotHittingEvent.HitType)
                            + " in the " + Helper.ReturnRandomString(new string[]{Helper.Ordinal(g), Helper.Ordinal(g) + " inning"}) +" gave the "+ TheWinningTeam.NickName + " the early lead.";

                            string j2a = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+ " scored a single run early on " + PivotPlayer.FirstName + " " + Helper.Apos(PivotPlayer.LastName) + " " + Helper.ReturnHitType(ThePivotHittingEvent.HitType) + " in the " + Helper.ReturnRandomString(new string[]{Helper.Ordinal(g),Helper.Ordinal(g) + Helper.ReturnRandomString(new string[]{" inning"," stanza"," frame"," inning"," inning"})}) +" and it held up.";

                            string j2b = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true) + Helper.ReturnRandomString(new string[]{" jumped ahead in the "," took the lead for good in the "}) + Helper.ReturnRandomString(new string[]{Helper.Ordinal(g), Helper.Ordinal(g) + " inning"}) + ", scoring a run.";

                            string j2c = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true) + Helper.ReturnRandomString(new string[]{" took the early lead thanks to "," took advantage on "})
                            + PivotPlayer.FirstName + " "+ Helper.Apos(PivotPlayer.LastName) +" "+Helper.Ordinal(g)
                            + Helper.ReturnRandomString(new string[]{" inning "," stanza "," frame "," inning "," inning "})+Helper.ReturnHitType(ThePivotHittingEvent.HitType) +".";

                            string j2d = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+ Helper.ReturnRandomString(new string[]{" set the tone when "})
                                + PivotPlayer.FirstName + " " + Helper.Apos(PivotPlayer.LastName) + " "
                                + Helper.Ordinal(g)
                                +Helper.ReturnRandomString(new string[]{" inning "," stanza "," frame "," inning "," inning "})+ Helper.ReturnHitType(ThePivotHittingEvent.HitType) + " gave them the early lead.";

                            string j2e = Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true)+" fell behind early as the "
                                + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,false) + " offense came through when " + PivotPlayer.FirstName + " " + Helper.Apos(PivotPlayer.LastName)
                                + " " +Helper.Ordinal(g) + " inning "
                                + Helper.ReturnHitType(ThePivotHittingEvent.HitType) + " gave them the early lead.";

                            string j2f = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                                + " scored early on " + Helper.Apos(Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),true,false))
                                + Helper.ReturnRandomString(new string[]{" starter "," "," starting pitcher "}) + PivotPlayer2.FirstName + " " + PivotPlayer2.LastName
                                + Helper.ReturnRandomString(new string[]{" scoring ", " plating "}) + Helper.ReturnSingularOrPlural(TheLosingTeam.Pitchers[g-1].Runs, "run")
                                + " in the " + Helper.Ordinal(g) + Helper.ReturnRandomString(new string[]{" inning", " stanza", " frame", " inning", " inning"}) + " to give them the early lead.";

                            gameStory = Helper.ReturnRandomString(new string[] { j, j2a, j2b, j2c, j2d, j2e, j2f});
                        }

                        // The hitter is recorded as praised even when the losing starter is
                        // missing and no sentence was chosen.
                        PlayersAlreadyPraised.Add(PivotPlayer.Abbreviation);
                    }
                }
            }
            else if (g >= 9 && g != 0)
            {
                // A go-ahead in the 9th or later names the decisive hitter. A visiting winner is
                // described from the losing home side, and a home winner as a walk-off.
                HitterEventList ThePivotHittingEvent = ReturnHittingEvent(TheWinningTeam, g);
                SeasonClass.Player PivotPlayer = null;
                string Abbreviation = ThePivotHittingEvent.Abbreviation;
                PivotPlayer = Statistics.ReturnPlayer(Abbreviation, TheWinningTeam.Abbr);

                // TempTeams[0] is the visitor, so this wording talks about the losing home crowd
                // being silenced.
                if (TheWinningTeam == TempTeams[0] && PivotPlayer != null)
                {
                    j = Helper.ReturnRandomString(new string[]{
                        Helper.ReturnRandomString(new string[]{
                            Helper.ReturnRandomString(new string[]{"The death blow for ","The downfall for ","The point where the game was lost for ","The point where the game was lost for ","The play that turned a win into a loss for ","Settling the matter for "})
                                + Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false) + " was "
                            ,Helper.ReturnRandomString(new string[]{"The game was lost for "}) + Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false)+" when "
                            ,"the winning run scored on ","the game-winning hit was ","the game-changing hit was "})
                            + PivotPlayer.FirstName + " "+ Helper.Apos(PivotPlayer.LastName) +" " + Helper.ReturnHitType(ThePivotHittingEvent.HitType)
                            + " in the " + Helper.ReturnRandomString(new string[]{Helper.Ordinal(g), Helper.Ordinal(g) + " inning"}) ,
                        PivotPlayer.FirstName + " "+ Helper.Apos(PivotPlayer.LastName) +" " + Helper.ReturnHitType(ThePivotHittingEvent.HitType)
                            + " in the " + Helper.ReturnRandomString(new string[]{Helper.Ordinal(g), Helper.Ordinal(g) + " inning"})
                            + Helper.ReturnRandomString(new string[]{
                                Helper.ReturnRandomString(new string[]{" silenced the fans in "," caused disappointment in "})+TheLosingTeam.Name
                                ," took the wind out of "+Helper.Apos(TheLosingTeam.Name)+" sails"
                                ,Helper.ReturnRandomString(new string[]{" silenced"," quieted"})+" the "+TheLosingTeam.Name+Helper.ReturnRandomString(new string[]{" crowd"," faithful"})
                            })
                    }) + ".";

                    PlayersAlreadyPraised.Add(PivotPlayer.Abbreviation);
                    gameStory += Helper.ReturnRandomString(new string[] { j });
                }
                else if (PivotPlayer != null)
                {
                    // Home winner in the bottom half. One crowd clause includes the attendance,
                    // with group separators, when the game is as-played and attendance is
                    // recorded.
                    j = PivotPlayer.FirstName + " "+ Helper.Apos(PivotPlayer.LastName) + " " +Helper.ReturnRandomString(new string[]{
                        "decisive ","","","","game-winning "
                    }) + Helper.ReturnHitType(ThePivotHittingEvent.HitType)+Helper.ReturnRandomString(new string[] {" in the bottom"," in the last half"})+" of the "+ Helper.ReturnRandomString(new string[]{ Helper.Ordinal(g),Helper.Ordinal(g) + " inning "})
                        + Helper.ReturnRandomString(new string[]{
                            Helper.ReturnRandomString(new string[]{" brought the "," sent the "})+TheWinningTeam.Name
                        }) +" crowd "+Helper.ReturnRandomString(new string[] {"to its feet","into a frenzy","into a joyous celebration"," into a state of delirium",Statistics.AsPlayed && Statistics.Games[Statistics.CurrentGame].Attendance != "" ? " of "+ string.Format("{0:n0}", Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance))+" home happy" : "home happy"," home happy as they experienced a walk-off victory"}) + ".";

                    string j2a = Helper.ReturnRandomString(new string[]{"A walk-off "}) + Helper.ReturnHitType(ThePivotHittingEvent.HitType)
                        + " by " + PivotPlayer.FirstName + " " + PivotPlayer.LastName + " sent "
                        + Helper.ReturnRandomString(new string[]{TheWinningTeam.Name})+ Helper.ReturnRandomString(new string[]{" fans home elated.", " fans home victorious.", " fans home happy."," fans home in a state of bliss."});

                    string j2b = Helper.ReturnRandomString(new string[]{"A deafening roar could be heard when ", "A deafening roar was heard when ", "A joyous celebration began when "})
                        + PivotPlayer.FirstName + " " + Helper.Apos(PivotPlayer.LastName) + " " + Helper.ReturnHitType(ThePivotHittingEvent.HitType)
                        + Helper.ReturnRandomString(new string[]{" plated the winning run", " scored the winning run", " put the winning run across"})
                        + Helper.ReturnRandomString(new string[]{" for "+TheWinningTeam.Name});

                    // Night games can end with a late-hour or under-the-lights tail. Other games
                    // end with a plain period.
                    if (DayNight == "N")
                    {
                        j2b += Helper.ReturnRandomString(new string[]{
                            " well after most people's bedtimes.",
                            ".",
                            ".",
                            ".",
                            " underneath the lights."});
                    }
                    else
                    {
                        j2b += ".";
                    }

                    PlayersAlreadyPraised.Add(PivotPlayer.Abbreviation);
                    gameStory += Helper.ReturnRandomString(new string[]{j,j2a,j2b});
                }
            }
            else if (g >= 5 && g != 0)
            {
                // A go-ahead in innings 5 to 8 names the hitter. A comeback clause is added when
                // the winner once trailed by more than 2: more than 4 gives "came roaring back",
                // and 3 or 4 gives "came back from" or "overcame". A deficit of 3 reads "overcame
                // a 3 run deficit".
                HitterEventList ThePivotHittingEvent = ReturnHittingEvent(TheWinningTeam, g);
                SeasonClass.Player PivotPlayer = null;
                if (ThePivotHittingEvent != null)
                {
                    string Abbreviation2 = ThePivotHittingEvent.Abbreviation;
                    PivotPlayer = Statistics.ReturnPlayer(Abbreviation2, TheWinningTeam.Abbr);
                }
                if (PivotPlayer != null)
                {
                    string comebackPhrase = "";
                    if (largestDeficit > 4)
                    {
                        comebackPhrase = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+" came roaring back from a " + largestDeficit + " run deficit. ";
                    }
                    else if (largestDeficit > 2)
                    {
                        comebackPhrase = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+
                            Helper.ReturnRandomString(new string[]{" came back from a "," overcame a "}) + largestDeficit+" run deficit. ";
                    }

                    j = comebackPhrase + Helper.ReturnRandomString(new string[]{"The go-ahead run scored on "})+PivotPlayer.FirstName + " " + Helper.Apos(PivotPlayer.LastName)
                        + " " + Helper.ReturnHitType(ThePivotHittingEvent.HitType)
                        + " in the " + Helper.ReturnRandomString(new string[]{Helper.Ordinal(g), Helper.Ordinal(g) + " inning", Helper.Ordinal(g) + " stanza"}) + ".";
                    PlayersAlreadyPraised.Add(PivotPlayer.Abbreviation);
                    gameStory += Helper.ReturnRandomString(new string[]{j});
                }
            }

            // Hitter roundup for the winner, skipped when the winner has no hitters or g is 0. The
            // first pass sets flags when any not-yet-praised hitter scores 15 or more, or 10 or
            // more. The second pass then uses the highest threshold that matched: 15, 10, or else
            // 7.
            hasTopHitter = false;
            hasGoodHitter = false;
            if (TheWinningTeam.Hitters.Count() > 0 && g != 0)
            {
                HitterEventList ThePivotHittingEvent = ReturnHittingEvent(TheWinningTeam, g);
                string topBatterStats = "";
                for (int i = 0; i < TheWinningTeam.Hitters.Count(); i++)
                {
                    int BestHitterStat = DetermineBestHitter(TheWinningTeam.Hitters[i]);
                    if (BestHitterStat >= 15 && !PlayersAlreadyPraised.Contains(TheWinningTeam.Hitters[i].Abbreviation))
                    {
                        hasTopHitter = true;
                    }
                    else if (BestHitterStat >= 10 && PlayersAlreadyPraised.Contains(TheWinningTeam.Hitters[i].Abbreviation) == false)
                    {
                        hasGoodHitter = true;
                    }
                }

                bool hitterListed = false;
                int counter = 0;

                // Names at most two hitters who meet the threshold and are not already praised, in
                // list order. counter is raised only when a sentence is actually written.
                for (int i = 0; i < TheWinningTeam.Hitters.Count(); i++)
                {
                    int effectiveThreshhold = 0;
                    if (hasTopHitter)
                    {
                        effectiveThreshhold = 15;
                    }
                    else if (hasGoodHitter == true)
                    {
                        effectiveThreshhold = 10;
                    }
                    else
                    {
                        effectiveThreshhold = 7;
                    }

                    int BestHitterStat = DetermineBestHitter(TheWinningTeam.Hitters[i]);

                    if (BestHitterStat >= effectiveThreshhold && counter < 2)
                    {
                        TheBestHitter = TheWinningTeam.Hitters[i];
                        if (!PlayersAlreadyPraised.Contains(TheBestHitter.Abbreviation))
                        {
                            string bestHitterAbbr = TheBestHitter.Abbreviation;

                            SeasonClass.Player bestHitterSeason = Statistics.ReturnPlayer(bestHitterAbbr, TheWinningTeam.Abbr);

                            if (bestHitterSeason != null && !PlayersAlreadyPraised.Contains(TheBestHitter.Abbreviation))
                            {
                                string hitterSentence = "";
                                string forTeamPrefix = "";
                                forTeamPrefix = "For " + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false) + ", ";
                                string firstName = "";
                                // An entry whose season last name is "PITCHER" uses the team
                                // abbreviation in place of a first name.
                                if (bestHitterSeason.LastName == "PITCHER")
                                {
                                    firstName = TheWinningTeam.Abbr;
                                }
                                else
                                {
                                    firstName = bestHitterSeason.FirstName;
                                }
                                // Team nickname for the season year. An empty result falls back to
                                // the ReturnTeamString form.
                                string tempTeamNickname = Helper.ReturnTeamNickname(TheWinningTeam.Abbr, Statistics.Year);
                                string winningTeamtitle = tempTeamNickname != "" ?
                                    " the " + tempTeamNickname :
                                    Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false);
                                hitterSentence = Helper.ReturnRandomString(new string[] {
                                    Helper.ReturnRandomString(new string[]{
                                        bestHitterSeason.Position+" ",""
                                    })
                                    + firstName + " " + bestHitterSeason.LastName
                                    + Helper.ReturnRandomString(new string[] {
                                        " helped the "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,false)+" offense by contributing ",
                                        Helper.ReturnRandomString(new string[]{" powered "," lifted "," ignited "})+winningTeamtitle+Helper.ReturnRandomString(new string[]{" by adding "," contributing "}),
                                        " contributed "," did his part by adding "," helped out offensively with "," chipped in "," collected "," had "," had "," smacked "," belted "," had "," had "," whacked "," delivered "," contributed "," tallied "," led the way with ",
                                        " starred at the plate, adding "," had himself a day, collecting "," had a fine day, delivering "," did well, contributing "," sizzled at the plate, collecting "," was electrifying, delivering "," earned his paycheck by contributing "," dazzled, collecting ", " had a big impact, belting "," had an impact, belting "," came through with "," helped immensely by contributing "," was a one-man gang tallying "," was a highlight with "
                                    })
                                    + ReturnBestHitterPhrase(TheBestHitter, 1)
                                }) + ".";

                                PlayersAlreadyPraised.Add(bestHitterSeason.Abbreviation);
                                counter = counter + 1;
                                // The second hitter is joined onto the first with " while " or "
                                // and ", after the first sentence's period is trimmed. Only the
                                // first sentence may get the "For team, " prefix.
                                if (hitterListed == true)
                                {
                                    topBatterStats = topBatterStats.TrimEnd(new char[] { '.' }) + Helper.ReturnRandomString(new string[] { " while "," and "})+hitterSentence;
                                }
                                else
                                {
                                    hitterSentence = Helper.ReturnRandomString(new string[] {forTeamPrefix+hitterSentence, hitterSentence});
                                    topBatterStats += hitterSentence;
                                }
                                hitterListed = true;
                            }
                        }
                    }
                }
                // A separating space is added only when the story already has text, so the
                // paragraph never starts with a space.
                if (gameStory.Length > 0)
                {
                    gameStory = gameStory + " " + topBatterStats;
                }
                else
                {
                    gameStory += topBatterStats;
                }
            }

            // Adds a losing-side hitter phrase, except when the loser scored exactly one run. That
            // case gets the lone-run sentence further down.
            if (TheLosingTeam.Hitters.Count() > 0 && TheLosingTeam.TotalRuns != 1)
            {
                if (gameStory.Length > 0)
                {
                    gameStory = gameStory + " " + ReturnLosingHitterPhrase(TheLosingTeam);
                }
                else
                {
                    gameStory += ReturnLosingHitterPhrase(TheLosingTeam);
                }
            }

            // Fewer than 4 total runs, with a known go-ahead inning, adds a pitching-duel line
            // that names each side's first pitching entry. A 2-1 game qualifies and a 3-1 game
            // does not.
            if (TheWinningTeam.TotalRuns + TheLosingTeam.TotalRuns < 4 && g != 0)
            {
                string j2a = "";
                string j2b = "";
                string j2c = "";
                string j2d = "";
                string j2e = "";
                j2a = Helper.ReturnTeamString(TempTeams[1],StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,true) +Helper.ReturnRandomString(new string[] {" fans were treated to "," fans were lucky to see "," fans were treated to "," fans witnessed "," got their money's worth and saw "})
                    +Helper.ReturnRandomString(new string[] {"a good, old-fashioned pitcher's duel between ", " dominating pitching by ", "a fine pitching peformance by "," peak pitching performances by both "," outstanding pitching by both "})
                    +TheWinningTeam.PitchingList[0].Name+" and "+TheLosingTeam.PitchingList[0].Name+".";

                // The combined runs and innings come from the two starters only, so relievers are
                // not counted.
                j2b = Helper.ReturnTeamString(TempTeams[1],StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,true) +Helper.ReturnRandomString(new string[] {" fans witnessed "," fans watched "," partisans witnessed "," fans got to see "})
                    +Helper.ReturnRandomString(new string[] {"dominating pitching","some filthy pitching","two quality performances"})+Helper.ReturnRandomString(new string[] {" as both starters combined to give up"," as today's starters combined to allow"," as today's starters limited their opponents to "})
                    +Helper.ReturnRandomString(new string[] {" only "," ", " just "})+Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[0].RunsAllowed+TheLosingTeam.PitchingList[0].RunsAllowed, "run")+Helper.ReturnRandomString(new string[] {" on the day."," in the game."});

                j2c = Helper.ReturnTeamString(TempTeams[1],StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,true)+" fans were treated "+Helper.ReturnRandomString(new string[] {"to a fine pitching performance as both starters ","to a low-scoring game where the starters "})
                    +Helper.ReturnRandomString(new string[] { "pitched well", "dominated","were in complete control","were in a groove","carved up opposing batters"})+".";

                j2d = Helper.ReturnRandomString(new string[] {
                    "Today's game was a real barn burner as ",
                    "Today's game was a tight one as ",
                    "A very tense game today as "
                })+Helper.ReturnTeamString(TempTeams[1],StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,false)
                    +Helper.ReturnRandomString(new string[] {" fans witnessed "," fans watched "," fans saw "})
                    +Helper.ReturnRandomString(new string[] {" two starting pitchers in incredible form."," two starting pitchers in rare form."," two starters at the top of their game."," pitching at its finest."," outstanding pitching."
                    ,Helper.ReturnTimeOfDay(DayNight)+"'s starters combine for "+Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[0].Innings+TheLosingTeam.PitchingList[0].Innings,"inning")
                    +Helper.ReturnRandomString(new string[] { " allowing only "," giving up only "," and only dinged for "," limiting their opponents to "})
                    +Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[0].RunsAllowed+TheLosingTeam.PitchingList[0].RunsAllowed,"run")+"."});

                j2e = Helper.ReturnRandomString(new string[] {
                    "Great starting pitching was the rule of the day","Both teams got excellent pitching"})+" as "+TheWinningTeam.PitchingList[0].Name+" and "+TheLosingTeam.PitchingList[0].Name
                    +Helper.ReturnRandomString(new string[] { " were in complete control"})
                    +".";
                // j2e is offered only when the story already has text. With an empty story it is
                // not among the choices.
                if (gameStory.Length > 0)
                {
                    gameStory = gameStory + " " + Helper.ReturnRandomString(new string[]{j2a,j2b,j2c,j2c,j2d,j2e});
                }
                else
                {
                    gameStory += Helper.ReturnRandomString(new string[] { j2a, j2b, j2c, j2c, j2d});
                }
            }

            // Totals for the winner's lineup: hitters with at least one RBI, plus total home runs,
            // doubles and stolen bases.
            int hittersWithRBI = 0;
            int HRs = 0;
            int doubles = 0;
            int steals = 0;
            string j6 = "";
            if (TheWinningTeam.Hitters.Count() > 0)
            {
                for (int i = 0; i < TheWinningTeam.Hitters.Count(); i++)
                {
                    if (TheWinningTeam.Hitters[i].RBIs > 0)
                    {
                        hittersWithRBI++;
                    }

                    if (TheWinningTeam.Hitters[i].HRs > 0)
                    {
                        HRs += TheWinningTeam.Hitters[i].HRs;
                    }

                    if (TheWinningTeam.Hitters[i].Doubles > 0)
                    {
                        doubles += TheWinningTeam.Hitters[i].Doubles;
                    }

                    if (TheWinningTeam.Hitters[i].SBs > 0)
                    {
                        steals += TheWinningTeam.Hitters[i].SBs;
                    }
                }
            }

            // Only the first matching fact is reported, checked in the order RBIs, homers,
            // doubles, steals. Six hitters with an RBI and four home runs give only the RBI
            // sentence.
            if (hittersWithRBI > 5)
            {
                j6 = Helper.ReturnRandomString(new string[]{"Overall, ",""})+hittersWithRBI + " "+Helper.ReturnRandomString(new string[]{TheWinningTeam.NickName,TheWinningTeam.Name+" batters"
                    ,TheWinningTeam.Name+" hitters"})+" had at least 1 RBI "+Helper.ReturnRandomString(new string[]{"in the game","on the day","in today's contest"})+".";
            }
            else if (HRs > 3)
            {
                j6 = "Overall, "+Helper.ReturnRandomString(new string[]{TheWinningTeam.NickName,TheWinningTeam.Name+" batters"})+" homered " + HRs + " times "+Helper.ReturnRandomString(new string[]{"in the game","on the day","in today's contest"})+".";
            }
            else if (doubles > 3)
            {
                j6 = Helper.ReturnRandomString(new string[]{"Overall, "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false)
                    ,Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                    +" batters"}) +" doubled " + doubles + " times "
                    +Helper.ReturnRandomString(new string[]{"in the game","on the day","in the contest"})+".";
            }
            else if (steals > 2)
            {
                // The steals sentence is written only when a draw from Helper.rnd.Next(1, 11) is
                // above 4.
                if (Helper.rnd.Next(1, 11) > 4)
                {
                    j6 = Helper.ReturnRandomString(new string[]{Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                    ,Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                    +" baserunners"}) + Helper.ReturnRandomString(new string[]{" frustrated "," embarrassed "," took advantage of "})
                    +Helper.ReturnRandomString(new string[]{Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true)})
                    +Helper.ReturnRandomString(new string[]{" catchers "," "})+"by stealing "
                    + steals + " bases "+Helper.ReturnRandomString(new string[]{"in the game","on the day","in today's contest"})+".";
                }
            }

            if (gameStory.Length > 0)
            {
                gameStory = gameStory + " " + j6;
            }
            else
            {
                gameStory += j6;
            }

            // When the loser scored exactly one run, the inning where the winner's staff allowed a
            // run is used to find the losing hitter's event in that inning. The sentence is added
            // only when the story already has text and that hitter's season entry is found.
            if (TheLosingTeam.TotalRuns == 1)
            {
                for (int i = 0; i < TheWinningTeam.Pitchers.Count(); i++)
                {
                    if (TheWinningTeam.Pitchers[i].Runs > 0)
                    {
                        // The loop index is zero-based, while ReturnHittingEvent takes an inning
                        // number, hence i + 1.
                        HitterEventList ThePriorHittingEvent = ReturnHittingEvent(TheLosingTeam, i + 1);
                        SeasonClass.Player HitterMatch = null;
                        string hitterMatchAbbreviation = ThePriorHittingEvent.Abbreviation;

                        HitterMatch = Statistics.ReturnPlayer(hitterMatchAbbreviation, TheLosingTeam.Abbr);
                        string onlyRunPhrase = "";
                        string loneRunPhrase = "";
                        if (gameStory.Length > 0 && HitterMatch != null)
                        {
                            onlyRunPhrase = Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true)
                                + Helper.ReturnRandomString(new string[]{" scored their only run on ", " were held scoreless until "," couldn't muster any offense until "," looked flat all day, only scoring on "," were handcuffed until "})
                                + HitterMatch.FirstName + " " + Helper.Apos(HitterMatch.LastName) + " " + Helper.ReturnHitType(ThePriorHittingEvent.HitType) + ".";

                            if (ThePriorHittingEvent.HitType < 4)
                            {
                                loneRunPhrase = HitterMatch.FirstName + " " + Helper.Apos(HitterMatch.LastName) + " " + Helper.ReturnHitType(ThePriorHittingEvent.HitType)
                                    +Helper.ReturnRandomString( new string[]{" accounted for "," was responsible for "})
                                    +Helper.ReturnRandomString(new string[] {"the "+Helper.Apos(TheLosingTeam.NickName)})
                                    +Helper.ReturnRandomString(new string[] {" lone run."," lone score."," only tally."});
                            }
                            else
                            {
                                loneRunPhrase = HitterMatch.FirstName + " " + Helper.Apos(HitterMatch.LastName) + " " + Helper.ReturnHitType(ThePriorHittingEvent.HitType)
                                    +Helper.ReturnRandomString( new string[]{" accounted for "," was responsible for "})
                                    +Helper.ReturnRandomString(new string[] {"the "+Helper.Apos(TheLosingTeam.NickName)})
                                    +Helper.ReturnRandomString(new string[] {" lone run."," lone score."," only tally."});
                            }

                            gameStory = gameStory + " " + Helper.ReturnRandomString(new string[]{onlyRunPhrase, loneRunPhrase});
                        }
                    }
                }
            }

            // Innings summary. Five or more scoring innings for the winner give a count sentence.
            // If nobody scored after the 4th, the "neither team" sentence replaces it.
            // ReturnInsuranceRunPhrase is appended after either one.
            if (g != 0)
            {
                string inningsPhrase = "";
                if (scoringInnings > 4)
                {
                    inningsPhrase = Helper.ReturnRandomString(new string[]{
                        TheWinningTeam.Name,"The "+TheWinningTeam.NickName}) + Helper.ReturnRandomString(new string[]{
                            " scored in ", " plated runs in ", " tallied runs in "," put runs on the board in "
                        }) + scoringInnings + " innings of the "+Helper.ReturnRandomString(new string[] {"contest","game"})+". ";
                }

                if (lastScoringInning < 5)
                {
                    inningsPhrase = Helper.ReturnRandomString(new string[]{
                        "Neither team "+Helper.ReturnRandomString(new string[] {"scored","could muster any offense","could get a run across"})+" after the " + Helper.Ordinal(lastScoringInning) + " inning. ",
                        "Both teams "+Helper.ReturnRandomString(new string[] {"were held scoreless"})+" after the " + Helper.Ordinal(lastScoringInning) + " inning. "});
                }

                inningsPhrase += ReturnInsuranceRunPhrase(TheWinningTeam, TheLosingTeam, g);

                // Hit comparison. A winner ahead by more than 3 hits, with the loser above 3,
                // reads for example "outhit ..., 12-7". A loser with more hits gets the "despite"
                // form, and equal totals get a shared count. Any other case adds nothing.
                if (TheWinningTeam.TotalHits > TheLosingTeam.TotalHits + 3 && TheLosingTeam.TotalHits > 3)
                {
                    inningsPhrase = inningsPhrase + Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                        + Helper.ReturnRandomString(new string[]{
                            " outhit "+Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false)
                        }) + ", " + TheWinningTeam.TotalHits + Helper.ReturnRandomString(new string[]{"-"," to "}) + TheLosingTeam.TotalHits+".";
                }
                else if (TheWinningTeam.TotalHits < TheLosingTeam.TotalHits)
                {
                    inningsPhrase = inningsPhrase + Helper.ReturnRandomString(new string[]{"Despite getting outscored, ","Despite losing, ","Despite coming up short, "}) + Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false)
                        + Helper.ReturnRandomString(new string[]{
                            " outhit "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,false)
                        }) + ", " + TheLosingTeam.TotalHits + Helper.ReturnRandomString(new string[]{"-"," to "}) + TheWinningTeam.TotalHits + ".";
                }
                else if (TheWinningTeam.TotalHits == TheLosingTeam.TotalHits)
                {
                    inningsPhrase = inningsPhrase + "Both teams " + Helper.ReturnRandomString(new string[]{"managed ", "rapped out ", " scored ", " whacked "}) + Helper.ReturnSingularOrPlural(TheLosingTeam.TotalHits, "hit") + " on the day.";
                }

                // The summary is one of two entries against an empty string, so it is sometimes
                // left out.
                if (gameStory.Length > 0)
                {
                    gameStory = gameStory + " " + Helper.ReturnRandomString(new string[]{inningsPhrase,""});
                }
                else
                {
                    gameStory += Helper.ReturnRandomString(new string[]{inningsPhrase,""});
                }
            }

            // Streak paragraph. The wording treats Streak as the record before this game, positive
            // for a winning run and negative for a losing run, and adds or subtracts one for this
            // game.
            if (WinningTeamSeasonStats != null)
            {
                // A winner with a stored streak above 4 extends it by one, so a stored 6 reads
                // "extended their win streak to 7".
                if (WinningTeamSeasonStats.Streak > 4)
                {
                    string j2a = "";
                    string j3a = "";
                    string j4a = "";
                    string j5a = "";
                    j2a = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                        +" extended their win streak to " + (WinningTeamSeasonStats.Streak + 1) + Helper.ReturnRandomString(new string[]{".", " games."});
                    j3a = Helper.ReturnRandomString(new string[]{"The "+TheWinningTeam.NickName})+ " have now won " + (WinningTeamSeasonStats.Streak + 1) + " games in a row.";
                    j4a = Helper.ReturnRandomString(new string[]{TheWinningTeam.Name})+" has now won " + (WinningTeamSeasonStats.Streak + 1) + Helper.ReturnRandomString(new string[]{" games in a row."," consecutive games."});
                    (streakRunsFor, streakRunsAgainst) = Statistics.ReturnRunsScoredOverStreak(WinningTeamSeasonStats, WinningTeamSeasonStats.Streak);
                    // The runs over the stored streak games get this game's totals added.
                    // TotalRuns.Value throws when either total has no value.
                    streakRunsFor = streakRunsFor + TheWinningTeam.TotalRuns.Value;
                    streakRunsAgainst = streakRunsAgainst + TheLosingTeam.TotalRuns.Value;

                    j5a = Helper.ReturnRandomString(new string[] { j2a, j3a, j4a }) + Helper.ReturnRandomString(new string[]{
                        "", "", " They have outscored their opponents "+streakRunsFor+"-"+streakRunsAgainst+" during the streak."});

                    if (j3.Length > 0)
                    {
                        j3 = j3 + " " + j5a;
                    }
                    else
                    {
                        j3 += j5a;
                    }
                    SeasonClass.Team TeamCalled = Statistics.ReturnTeam(TheWinningTeam.Abbr);

                    // ReturnInterestingPastResultsByNumber returns two counts. When the first is
                    // above the streak, a wider record is appended with both counts raised by one.
                    // Counts of 8 and 10 with a streak of 6 add "and 9 of their last 11."
                    if (TeamCalled != null)
                    {
                        (int wins, int losses) = Statistics.ReturnInterestingPastResultsByNumber(TeamCalled);
                        if (wins > WinningTeamSeasonStats.Streak)
                        {
                            j3 = j3.TrimEnd(new char[] { '.' }) + " and " + (wins+1) + " of their last " + (losses+1) + ".";
                        }
                    }
                }
                else if (WinningTeamSeasonStats.Streak < -3)
                {
                    // A winner whose stored streak is below -3 has just ended a losing run, and
                    // the wording uses its size. A stored -5 reads "at 5 games".
                    string j2a = "";
                    string j3a = "";
                    string j5a = "";
                    j2a = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                        +Helper.ReturnRandomString(new string[]{" broke their losing streak at "," finally ended their losing streak at "," saw their losing streak come to an end at "})
                        + Math.Abs(WinningTeamSeasonStats.Streak) + Helper.ReturnRandomString(new string[]{ " games." });
                    j3a = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+" ended their losing streak at "+Math.Abs(WinningTeamSeasonStats.Streak) +Helper.ReturnRandomString(new string[]{""," consecutive"})+" games.";
                    string j4a = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                        + Helper.ReturnRandomString(new string[]{
                            Helper.ReturnRandomString(new string[]{" finally got off the schneid after losing "," ended their futility string at "}) + Math.Abs(WinningTeamSeasonStats.Streak)+Helper.ReturnRandomString(new string[]{" consecutive games.", " straight."}),
                            Helper.ReturnRandomString(new string[]{" ended their losing streak at ", " "}) + Math.Abs(WinningTeamSeasonStats.Streak)+Helper.ReturnRandomString(new string[]{ "."})
                        });

                    j5a = Helper.ReturnRandomString(new string[]{j2a, j3a,j4a});

                    if (j3.Length > 0)
                    {
                        j3 = j3 + " " + j5a;
                    }
                    else
                    {
                        j3 += j5a;
                    }
                }
            }

            if (LosingTeamSeasonStats != null)
            {
                // A loser whose stored streak is below -3 has it lengthened by this game. A stored
                // -5 becomes Math.Abs(-6) and reads "6 games".
                if (LosingTeamSeasonStats.Streak < -3)
                {
                    string j2c = "";
                    string j3c = "";
                    string j4c = "";
                    string j5c = "";
                    j2c = Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true)
                        + Helper.ReturnRandomString(new string[]{
                            " extended their losing streak to "," extended their misery to "," extended their dubious string to "," saw their losing streak spiral to "," extended their string of futility to "}) + Math.Abs((Int32)LosingTeamSeasonStats.Streak- 1)
                            + Helper.ReturnRandomString(new string[]{ "."," games." });

                    j3c = Helper.ReturnRandomString(new string[]{"The "+TheLosingTeam.NickName}) + Helper.ReturnRandomString(new string[]{" have now lost "," have now dropped "}) + Math.Abs((Int32)LosingTeamSeasonStats.Streak- 1) + " games in a row.";

                    j4c = Helper.ReturnRandomString(new string[]{TheLosingTeam.Name}) + Helper.ReturnRandomString(new string[]{" has now lost "," has now dropped "}) + Math.Abs((Int32)LosingTeamSeasonStats.Streak - 1)
                        + Helper.ReturnRandomString(new string[]{" games in a row."," straight games."});

                    (streakRunsFor, streakRunsAgainst) = Statistics.ReturnRunsScoredOverStreak(LosingTeamSeasonStats, LosingTeamSeasonStats.Streak+ 1);
                    j5c = Helper.ReturnRandomString(new string[]{j2c, j3c, j4c});
                    if (j3.Length > 0)
                    {
                        j3 = j3 + " " + j5c;
                    }
                    else
                    {
                        j3 += j5c;
                    }

                    SeasonClass.Team TeamCalled2 = Statistics.ReturnTeam(TheLosingTeam.Abbr);
                    if (TeamCalled2 != null)
                    {
                        (int wins, int losses) = Statistics.ReturnInterestingPastResultsByNumber(TeamCalled2);
                        // Compares against the negative streak. A streak of -5 with counts of -7
                        // and 9 gives "and 8 of their last 10".
                        if (wins < LosingTeamSeasonStats.Streak)
                        {
                            j3 = j3.TrimEnd(new char[] { '.' }) + " and " + (Math.Abs(wins - 1)) + " of their last "
                                + (losses+1) + ".";
                        }
                    }
                }
                else if (LosingTeamSeasonStats.Streak > 3)
                {
                    // A loser that had won more than 3 straight has the streak reported as snapped
                    // at the stored count.
                    string j2d = "";
                    string j3d = "";
                    j2d = Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true)+ " had their winning streak snapped at " + Math.Abs(LosingTeamSeasonStats.Streak) + Helper.ReturnRandomString(new string[]{"."," games."});
                    j3d = Helper.ReturnRandomString(new string[]{j2d});
                    if (j3.Length > 0)
                    {
                        j3 = j3 + " " + j3d;
                    }
                    else
                    {
                        j3 += j3d;
                    }
                }
            }

            // Pitching paragraph. It covers the winning pitcher and any save from the winner's
            // pitching entries, then the losing pitcher.
            winnerPitchingText = "";
            loserPitchingText = "";
            WinningPlayerSeason = null;
            SavingPlayer = null;
            WinningPlayerName = "";
            for (int i = 0; i < TheWinningTeam.PitchingList.Count(); i++)
            {
                if (TheWinningTeam.PitchingList[i].Win)
                {
                    // PitchingList[i].StartInning is a zero-based inning index into Pitchers, and
                    // it gives the abbreviation of the pitcher who entered in that inning. The
                    // save and loss lookups use the same rule.
                    string Abbreviation7 = TheWinningTeam.Pitchers[TheWinningTeam.PitchingList[i].StartInning].Abbreviation;
                    WinningPlayerSeason = Statistics.ReturnPlayer(Abbreviation7, TheWinningTeam.Abbr);
                    if (WinningPlayerSeason != null)
                    {
                        // Any entry after the first is a reliever, so the win sentence ends " in
                        // relief." or " out of the bullpen.".
                        if (i > 0)
                        {
                            WinningPlayerName = Helper.ReturnRandomString(new string[] {" in relief.", " out of the bullpen."});
                        }
                        else
                        {
                            WinningPlayerName = ".";
                        }

                        string onlyText = "";
                        string firstWinText = "";
                        // Qualifiers for the innings count: "only " under 2 innings, and "all "
                        // when one pitcher worked the whole game.
                        if (TheWinningTeam.PitchingList[i].Innings < 2)
                        {
                            onlyText = "only ";
                        }
                        string allText = "";
                        if (TheWinningTeam.PitchingList.Count() == 1)
                        {
                            allText = "all ";
                        }
                        else
                        {
                            allText = "";
                        }
                        // "his first of the year" needs zero stored wins and more than 20 team
                        // games.
                        if (WinningPlayerSeason.Wins == 0 && WinningTeamSeasonStats != null && WinningTeamSeasonStats.TeamGames > 20)
                        {
                            firstWinText = ", his first of the year";
                        }
                        string winText = "";
                        string performanceText = "";
                        // Fewer than 3 runs over 6 or more innings adds a performance clause
                        // ending in "He".
                        if (TheWinningTeam.PitchingList[i].RunsAllowed < 3 && TheWinningTeam.PitchingList[i].Innings >= 6)
                        {
                            performanceText = Helper.ReturnRandomString(new string[]{" delivered a fine performance.  He"," delivered a fine performance for " + Helper.ReturnTeamString(TheWinningTeam, StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr), false, false) + ". He"," pitched a solid game.  He"," was stellar, as he"," was in command, as he"});
                        }

                        // The record shown adds this game's win to the stored wins, so a stored
                        // 7-3 prints as (8-3).
                        j = WinningPlayerSeason.FirstName + " " + WinningPlayerSeason.LastName + "(" + (WinningPlayerSeason.Wins + 1) + "-" + WinningPlayerSeason.Losses + ")" + performanceText
                            + Helper.ReturnRandomString(new string[]{
                                Helper.ReturnRandomString(new string[]{" allowed "," gave up "," surrendered "," was knicked for "}) + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].RunsAllowed, "run") + " "
                                    + Helper.ReturnRandomString(new string[]{Helper.ReturnRandomString(new string[]{"on ","scattering "}) + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].HitsAllowed, "hit") + " over "," over "})
                                    + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].Innings, "inning"),
                                Helper.ReturnRandomString(new string[]{" allowed "," gave up "," surrendered "," was knicked for "," scattered "}) + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].HitsAllowed, "hit") + " and "
                                    + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].RunsAllowed, "run") + " over " + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].Innings, "inning")
                            }) + " " + Helper.ReturnRandomString(new string[]{"to get the 'W'","to get the win","earning the victory","gaining the win","to earn the victory","to collect the win","to gain the 'W'","to pick up the win"})
                            + firstWinText + WinningPlayerName;

                        // One pitcher with no runs allowed is worded as a shutout. One pitcher who
                        // allowed runs gets a complete-game line with the next complete-game
                        // ordinal. Otherwise the line lists innings and runs.
                        if (TheWinningTeam.PitchingList.Count() == 1 && TheWinningTeam.PitchingList[i].RunsAllowed == 0)
                        {
                            winText = Helper.ReturnRandomString(new string[] { "Getting the victory for " + Helper.ReturnTeamString(TheWinningTeam, StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr), false, false) + " was ", "The victory was credited to ", "The winner was ", "The win went to ", "Getting the 'W' was ", "The victory went to ", "The winning pitcher for " + Helper.ReturnTeamString(TheWinningTeam, StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr), false, false) + " was "}) + WinningPlayerSeason.FirstName + " " + WinningPlayerSeason.LastName + "(" + (WinningPlayerSeason.Wins + 1) + "-" + WinningPlayerSeason.Losses + ")" + Helper.ReturnRandomString(new string[] { " who threw ", " who pitched ", " who tossed " }) + onlyText + allText + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].Innings, "inning") + Helper.ReturnRandomString(new string[] { " for the shutout" });
                        }
                        else if (TheWinningTeam.PitchingList.Count() == 1)
                        {
                            winText = Helper.ReturnRandomString(new string[] { "Getting the victory for " + Helper.ReturnTeamString(TheWinningTeam, StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr), false, false) + " was ", "The victory was credited to ", "The winner was ", "The win went to ", "Getting the 'W' was ", "The winning pitcher for " + Helper.ReturnTeamString(TheWinningTeam, StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr), false, false) + " was "}) + WinningPlayerSeason.FirstName + " " + WinningPlayerSeason.LastName + "(" + (WinningPlayerSeason.Wins + 1) + "-" + WinningPlayerSeason.Losses +
                                ") who "+Helper.ReturnRandomString(new string[]{
                                    Helper.ReturnRandomString(new string[]{"threw ","pitched ","tossed "}) + "a complete game " + Helper.ReturnRandomString(new string[]{"(his " + Helper.Ordinal(WinningPlayerSeason.CompleteGames + 1)}) + Helper.ReturnRandomString(new string[]{")"," on the year)"}),
                                    "went the distance " + Helper.ReturnRandomString(new string[]{"(his " + Helper.Ordinal(WinningPlayerSeason.CompleteGames + 1)}) + Helper.ReturnRandomString(new string[]{" CG)"," CG on the year)"})}) +
                                    Helper.ReturnRandomString(new string[] { " allowing "," giving up "," surrendering "," conceding "}) + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].RunsAllowed, "run");
                        }
                        else
                        {
                            winText = Helper.ReturnRandomString(new string[] { "Getting the victory for " + Helper.ReturnTeamString(TheWinningTeam, StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr), false, false) + " was ", "The victory was credited to ", "The winner was ", "The win went to ", "Getting the 'W' was ", "The winning pitcher for " + Helper.ReturnTeamString(TheWinningTeam, StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr), false, false) + " was "}) + WinningPlayerSeason.FirstName + " " + WinningPlayerSeason.LastName + "(" + (WinningPlayerSeason.Wins + 1) + "-" + WinningPlayerSeason.Losses + ")" + Helper.ReturnRandomString(new string[] { " who threw ", " who pitched ", " who tossed " }) + onlyText + allText + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].Innings, "inning") + Helper.ReturnRandomString(new string[] { " allowing ", " giving up ", " surrendering " }) + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].RunsAllowed, "run");
                        }

                        // When the winner scored more than 7 runs, the decision line is replaced
                        // by a run-support sentence.
                        if (TheWinningTeam.TotalRuns > 7)
                        {
                            string strikeOutText = TheWinningTeam.PitchingList[i].StrikeOutsAllowed > 0 ? Helper.ReturnRandomString(new string[] { ", striking out "}) + TheWinningTeam.PitchingList[i].StrikeOutsAllowed : "";
                            // The walk clause starts with a comma when no strikeouts are
                            // mentioned, and with " and " otherwise.
                            string walkText = strikeOutText == "" ? ", walking " + TheWinningTeam.PitchingList[i].WalksAllowed : " and walking " + TheWinningTeam.PitchingList[i].WalksAllowed;

                            string offenseHelpedText = "The "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,true)+Helper.ReturnRandomString(new string[]{
                                " offensive onslaught greatly benefited "," offensive uprising helped "," offensive display helped "," offensive outburst was enjoyed by "," offensive fireworks benefited "," cavalcade of runs benefited "," offensive largesse benefited "," scoring frenzy benefited "
                            }) + WinningPlayerSeason.FirstName + " " + WinningPlayerSeason.LastName + "(" + (WinningPlayerSeason.Wins + 1)
                            + "-" + WinningPlayerSeason.Losses + ")" + Helper.ReturnRandomString(new string[] { " who came away with the victory. ", " who earned the victory. ", " who earned the win. ", " who got the win. "})
                            + WinningPlayerSeason.LastName+ Helper.ReturnRandomString(new string[] { " threw ", " pitched ", " tossed "})+onlyText+allText+Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].Innings, "inning")
                            + Helper.ReturnRandomString(new string[] { " allowing ", " giving up ", " surrendering ", " conceding "}) + Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].RunsAllowed, "run");

                            string runSupportText = WinningPlayerSeason.FirstName + " " + WinningPlayerSeason.LastName + Helper.ReturnRandomString(new string[]{
                                " was the beneficary of the"," took advantage of the"," appreciated the "})+Helper.ReturnRandomString(new string[]{" "+TheWinningTeam.Name,""})+Helper.ReturnRandomString(new string[]{" offensive outburst"," offensive onslaught"," offensive show "})
                                +". "+Helper.ReturnRandomString(new string[]{"He pitched ","He tossed "})+Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].Innings,"inning")+strikeOutText+walkText
                                +Helper.ReturnRandomString(new string[]{" to earn his "," to pick up his "}) + Helper.Ordinal(WinningPlayerSeason.Wins+1)+Helper.ReturnRandomString(new string[]{" victory"," win"});

                            winText = Helper.ReturnRandomString(new string[] { offenseHelpedText,runSupportText});
                        }

                        // More than 5 strikeouts adds a strikeout clause. Otherwise the change in
                        // ERA may be mentioned.
                        if (TheWinningTeam.PitchingList[i].StrikeOutsAllowed > 5)
                        {
                            winText = winText + Helper.ReturnRandomString(new string[]{" with "+Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].StrikeOutsAllowed,"K")," fanning "+TheWinningTeam.PitchingList[i].StrikeOutsAllowed, " striking out "+ TheWinningTeam.PitchingList[i].StrikeOutsAllowed
                            , " and struck out "+ TheWinningTeam.PitchingList[i].StrikeOutsAllowed+" "+TheLosingTeam.NickName," and fanned "+TheWinningTeam.PitchingList[i].StrikeOutsAllowed+" "+TheLosingTeam.NickName," while mowing down "+ TheWinningTeam.PitchingList[i].StrikeOutsAllowed+" "+TheLosingTeam.NickName
                            ,Helper.ReturnRandomString(new string[]{" and mowed down "," and struck out "})+ TheWinningTeam.PitchingList[i].StrikeOutsAllowed+" "+TheLosingTeam.NickName+" batters"})+WinningPlayerName;
                        }
                        else
                        {
                            double era = 0;
                            double era2 = 0;
                            if (WinningPlayerSeason.IP > 0)
                            {
                                // ERA is earned runs times 9 over innings, computed before and
                                // after adding this game. adjust falls as innings rise up to 400,
                                // where it is 0. For example, 20 earned runs in 40 innings is
                                // 4.50, and a 7-inning scoreless win gives 180/47 = 3.83. adjust
                                // is 90 squared over 20000 = 0.405, and 3.83 + 0.405 < 4.50, so
                                // the drop is reported.
                                era = (WinningPlayerSeason.EarnedRunsAllowed * 9.0) / WinningPlayerSeason.IP;
                                era2 = (WinningPlayerSeason.EarnedRunsAllowed + TheWinningTeam.PitchingList[i].EarnedRunsAllowed)*9.0/(WinningPlayerSeason.IP+TheWinningTeam.PitchingList[i].Innings);
                                double adjust = Math.Pow((double)(100 - WinningPlayerSeason.IP / 4),2) / 20000.0;
                                if (era2+adjust < era)
                                {
                                    winText += Helper.ReturnRandomString(new string[]{Helper.ReturnRandomString(new string[]{" and lowered "," and reduced "})+"his ERA "+Helper.ReturnRandomString(new string[]{"from "})+era.ToString("0.00")+" to "+era2.ToString("0.00")
                                    ,Helper.ReturnRandomString(new string[]{" lowering "," dropping "," reducing "," shrinking "})+"his ERA "+Helper.ReturnRandomString(new string[]{"from "})+era.ToString("0.00")+" to "+era2.ToString("0.00"),
                                    Helper.ReturnRandomString(new string[]{" lowering "," dropping "," reducing "," shrinking "})+"his ERA to "+era2.ToString("0.00"),
                                    Helper.ReturnRandomString(new string[]{" lowering "," dropping "," reducing "," shrinking "})+"his ERA "+Helper.ReturnRandomString(new string[]{"from "})+era.ToString("0.00")+" to "+era2.ToString("0.00"),
                                    Helper.ReturnRandomString(new string[]{" lowering "," dropping "," reducing "," shrinking "})+"his ERA "+Helper.ReturnRandomString(new string[]{"from "})+era.ToString("0.00")+" to "+era2.ToString("0.00")
                                    });
                                }
                            }

                            // Adds the relief or period ending. The strikeout branch adds the same
                            // ending inside its own expression.
                            winText = winText + WinningPlayerName;
                        }

                        // Either the detailed line or the alternate win wording becomes the winner
                        // text. The text is assigned here, not appended.
                        winnerPitchingText = Helper.ReturnRandomString(new string[] { j, winText });
                    }
                }

                // Save text is appended, while win text is assigned. The save sentence therefore
                // survives only when the win entry comes earlier in the list.
                if (TheWinningTeam.PitchingList[i].Save)
                {
                    string savePhrase = "";
                    string helpPhrase = "";
                    string Abbreviation9 = TheWinningTeam.Pitchers[TheWinningTeam.PitchingList[i].StartInning].Abbreviation;
                    SavingPlayer = Statistics.ReturnPlayer(Abbreviation9, TheWinningTeam.Abbr);
                    if (SavingPlayer != null)
                    {
                        bool perfectOuting = false;
                        j = "";

                        // A perfect outing allowed no runs, hits or walks.
                        if (TheWinningTeam.PitchingList[i].RunsAllowed + TheWinningTeam.PitchingList[i].HitsAllowed + TheWinningTeam.PitchingList[i].WalksAllowed <= 0)
                        {
                            perfectOuting = true;
                        }

                        // A perfect single inning is worded as a "1-2-3" inning, with the ordinal
                        // taken from StartInning + 1.
                        if (perfectOuting && TheWinningTeam.PitchingList[i].Innings == 1)
                        {
                            j = " " + SavingPlayer.FirstName + " " + SavingPlayer.LastName + Helper.ReturnRandomString(new string[]{" pitched a 1-2-3 "}) + Helper.Ordinal(TheWinningTeam.PitchingList[i].StartInning + 1)
                                + " to" + Helper.ReturnRandomString(new string[] { " collect ", " record ", " earn ", " get " }) + "his " + Helper.Ordinal(SavingPlayer.Saves + 1) + " save.";
                            savePhrase = " " + SavingPlayer.FirstName + " " + SavingPlayer.LastName + Helper.ReturnRandomString(new string[]{" was perfect and"," went unscathed and",""," shut the door and"})
                                + Helper.ReturnRandomString(new string[] { " collected ", " recorded ", " earned ", " punched ", " notched " }) + "his " + Helper.Ordinal(SavingPlayer.Saves + 1) + " save.";
                        }
                        else if (perfectOuting)
                        {
                            j = " " + SavingPlayer.FirstName + " " + SavingPlayer.LastName + Helper.ReturnRandomString(new string[]{" was perfect over "," went unscathed over "," shut the door over "," pitched ", " pitched a perfect "})
                                 + TheWinningTeam.PitchingList[i].Innings.ToString() + " innings and " + Helper.ReturnRandomString(new string[] { " collected ", " recorded ", " earned ", " punched ", " notched " })
                                 + "his " + Helper.Ordinal(SavingPlayer.Saves + 1) + " save.";
                        }
                        else
                        {
                            // Runs plus hits plus walks above the innings pitched counts as a
                            // shaky save. It also supplies an alternative sentence about the
                            // loser's comeback.
                            if (TheWinningTeam.PitchingList[i].RunsAllowed + TheWinningTeam.PitchingList[i].HitsAllowed + TheWinningTeam.PitchingList[i].WalksAllowed > TheWinningTeam.PitchingList[i].Innings)
                            {
                                j = " " + SavingPlayer.FirstName + " " + SavingPlayer.LastName + Helper.ReturnRandomString(new string[]{
                                    " was roughed a bit, but"," made it interesting, but",""," floundered, but"," was imperfect, but "," labored, but"," poured a bit of gas on the fire, but"," made his team nervous, but",
                                    " overcame a rough outing and"," struggled a bit, but"," was a little shaky, but"," was sloppy, but still"," made his teammates sweat a bit, but"," caused some heartburn for "+ReturnManagerName(TheWinningTeam)+", but"
                                }) + Helper.ReturnRandomString(new string[] { " collected ", " recorded ", " earned ", " collected ", " recorded ", " earned "," was able to extricate himself with "," notched " }) + "his " + Helper.Ordinal(SavingPlayer.Saves + 1) + " save.";

                                savePhrase = " "+TheLosingTeam.Name+Helper.ReturnRandomString(new string[]{
                                    " tried to stage a comeback, but it was all for naught."," staged a comeback, but it came up short."," tried to stage a late rally against "
                                    +SavingPlayer.FirstName + " " +SavingPlayer.LastName + ", but it came up short."," tried for the comeback, but it wasn't enough."," caused some heartburn for "+SavingPlayer.FirstName + " "+SavingPlayer.LastName+", but it wasn't enough."
                                });
                            }
                            else
                            {
                                j = " " + SavingPlayer.FirstName + " " + SavingPlayer.LastName + Helper.ReturnRandomString(new string[] { " collected ", " recorded ", " earned ", " secured ", " notched "," came on in the "+ Helper.Ordinal(TheWinningTeam.PitchingList[i].StartInning+1)+" to"+Helper.ReturnRandomString(new string[] {" score "," record "," collect ",})})
                                     + "his " + Helper.Ordinal(SavingPlayer.Saves + 1) + " save.";
                            }
                        }

                        // helpPhrase uses the winning pitcher's last name from
                        // WinningPlayerSeason, set by the win entry earlier in this loop.
                        if (TheWinningTeam.PitchingList[i].Innings > 1)
                        {
                            helpPhrase = " " + WinningPlayerSeason.LastName + Helper.ReturnRandomString(new string[]{" got help from "," received a hand from "," needed help from "," got some help from "," handed it over to "," needed relief help from "})
                                + SavingPlayer.FirstName + " " + SavingPlayer.LastName
                                + Helper.ReturnRandomString(new string[] {
                                    Helper.ReturnRandomString(new string[] {" who"," who pitched the final "+Helper.ReturnSingularOrPlural(TheWinningTeam.PitchingList[i].Innings,"inning")+" and" })
                                        + Helper.ReturnRandomString(new string[] { " collected ", " recorded ", " earned " }) + "his " + Helper.Ordinal(SavingPlayer.Saves + 1) + " save.",
                                    " to preserve the victory."
                                });
                        }
                        else
                        {
                            helpPhrase = " " + WinningPlayerSeason.LastName + Helper.ReturnRandomString(new string[]{" got help from "," received a helping hand from "," received a hand from "," needed help from "," got some help from "," got help when " + ReturnManagerName(TheWinningTeam) + " called on "," left the game in the hands of "," appreciated the help from "})
                                + SavingPlayer.FirstName + " " + SavingPlayer.LastName + Helper.ReturnRandomString(new string[]{" who shut the door"," who closed it out"," who closed the door"," who pitched the final inning"})
                                + Helper.ReturnRandomString(new string[]{" and collected "," and recorded "," and earned "," to earn "," to record "," to notch "}) + "his " + Helper.Ordinal(SavingPlayer.Saves + 1) + " save.";
                        }

                        // One of three save wordings is added. savePhrase is set only for a
                        // one-inning perfect save and for a shaky save, so in other cases that
                        // entry adds nothing.
                        winnerPitchingText += Helper.ReturnRandomString(new string[] { j, savePhrase, helpPhrase });
                    }
                }
            }

            // The losing pitcher's sentence depends on his line: effective, wild, hit hard, or
            // otherwise.
            for (int i = 0; i < TheLosingTeam.PitchingList.Count(); i++)
            {
                if (TheLosingTeam.PitchingList[i].Loss)
                {
                    string Abbreviation4 = TheLosingTeam.Pitchers[TheLosingTeam.PitchingList[i].StartInning].Abbreviation;
                    SeasonClass.Player LosingPlayerSeason2 = Statistics.ReturnPlayer(Abbreviation4, TheLosingTeam.Abbr);
                    if (LosingPlayerSeason2 != null)
                    {
                        // The record adds this game's loss, so a stored 5-7 prints as (5-8).
                        string losingRecord = "(" + LosingPlayerSeason2.Wins + "-" + (LosingPlayerSeason2.Losses + 1) + ")";
                        // Effective means at most one run per three innings. Two runs over 6
                        // innings gives 6 <= 6.
                        if (TheLosingTeam.PitchingList[i].RunsAllowed * 3 <= TheLosingTeam.PitchingList[i].Innings)
                        {
                            string strikeoutPhrase = "";
                            // Two or more strikeouts add a strikeout tail after the chosen
                            // sentence.
                            if (TheLosingTeam.PitchingList[i].StrikeOutsAllowed > 1)
                            {
                                strikeoutPhrase = Helper.ReturnRandomString(new string[]{
                                    Helper.ReturnRandomString(new string[]{" striking out "," fanning "}) + TheLosingTeam.PitchingList[i].StrikeOutsAllowed,
                                    Helper.ReturnRandomString(new string[]{" with "}) + TheLosingTeam.PitchingList[i].StrikeOutsAllowed + Helper.ReturnRandomString(new string[]{" strikeouts"," Ks"})
                                });
                            }

                            string jval30 = " " + LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord
                                + Helper.ReturnRandomString(new string[]{
                                    " pitched well, but got saddled with the loss"
                                    ," was effective, but unlucky in taking the loss"
                                    ," was the tough-luck pitcher and took the loss"
                                    ," was the tough-luck pitcher who took the loss"
                                    ," performed admirably, but got the loss"
                                    ," was on the mark, but took the loss"
                                    ," looked strong, but it wasn't enough"
                                    ," was in control, but it wasn't enough"
                                    ," could have easily earned a victory"
                                    ," pitched well, but it wasn't enough"
                                    ," pitched well enough to win, but needed more help from the offense"
                                    ," didn't deserve the loss"," went down fighting", " fought the whole way"}) + "."
                                + Helper.ReturnRandomString(new string[]{" He allowed only "," He gave up only "})
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run") + " in "
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning");

                            string jval31 = Helper.ReturnRandomString(new string[]{" Suffering the hard-luck loss was "," Despite the loss, you couldn't ask for much more from "})
                                + LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + "."
                                + Helper.ReturnRandomString(new string[]{" He allowed only "," He gave up only "," He limited the " + TheWinningTeam.NickName + " to "})
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run") + " in "
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning");

                            string jval32 = LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName
                                + Helper.ReturnRandomString(new string[]{
                                    " could have easily earned the victory ",
                                    " pitched well enough to not get the loss "," pitched well enough to win "})
                                + losingRecord + "."
                                + Helper.ReturnRandomString(new string[]{" He allowed only "," He gave up only "})
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run") + " in "
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning");

                            loserPitchingText = Helper.ReturnRandomString(new string[]{jval30,jval31,jval32}) + strikeoutPhrase + ".";
                        }
                        else if (TheLosingTeam.PitchingList[i].WalksAllowed * 3 > TheLosingTeam.PitchingList[i].Innings * 2 && TheLosingTeam.PitchingList[i].Innings > 1)
                        {
                            // Wild means more than two walks per three innings, over more than one
                            // inning. Five walks in 4 innings gives 15 > 8.
                            j = " " + LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + " "
                                + Helper.ReturnRandomString(new string[]{"struggled with his control ","had trouble finding the plate ","couldn't find his groove ","suffered with his control ","was ineffective ","languished ","had trouble with his command ","had trouble with his mechanics ","looked lost on the mound ","lost his command ","struggled ","never looked comfortable ","looked out of synch ","was ineffective ","shot himself in the foot, ","would rather forget this game, ","laid an egg ","caused consternation for "+ReturnManagerName(TheLosingTeam)+" "})
                                + Helper.ReturnRandomString(new string[]{"walking " + TheLosingTeam.PitchingList[i].WalksAllowed + " and giving up "  + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run")+" over "+ Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning")})
                                + Helper.ReturnRandomString(new string[]{" to take the loss."," and took the loss.", " in defeat.", " to get tagged with the loss.", " to 'earn' the defeat."});
                            loserPitchingText = Helper.ReturnRandomString(new string[]{j});
                        }
                        else if (TheLosingTeam.PitchingList[i].RunsAllowed * 3 > TheLosingTeam.PitchingList[i].Innings * 2)
                        {
                            // Hit hard means more than two runs per three innings, for example 5
                            // runs in 6 innings gives 15 > 12. A starter who lasted more than 5
                            // innings and gave up more than two-thirds of his runs in his last
                            // inning is said to have come apart there. For 6 innings the code
                            // reads index 5, and 3 of 4 runs gives 9 > 8.
                            if (TheLosingTeam.PitchingList[i].Innings > 5 && i == 0 && TheLosingTeam.Pitchers[TheLosingTeam.PitchingList[i].Innings - 1].Runs * 3 > TheLosingTeam.PitchingList[i].RunsAllowed * 2)
                            {
                                j = LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + " "
                                    + Helper.ReturnRandomString(new string[]{
                                        "pitched well until it all came apart in the ","was doing fine until it all unraveled in the ","was cruising until faltering in the ","was cruising until getting derailed in the ","was on cruise control but fell apart in the ","was in a groove until faltering in the ","was rolling until the ","was in control until the ","looked good, but ran out of gas in the "
                                    })
                                    + Helper.Ordinal(TheLosingTeam.PitchingList[i].Innings) + Helper.ReturnRandomString(new string[] { " inning", ""}) + ".";
                                loserPitchingText = j;
                            }
                            else
                            {
                                string takingLossPhrase = "";
                                string droveFromGamePhrase = "";
                                string roughStartPhrase = "";
                                // Three or more unearned runs shift the blame to the defense. Six
                                // runs with 2 earned gives 5 <= 6. In that case every alternative
                                // wording holds the same sentence.
                                if (TheLosingTeam.PitchingList[i].EarnedRunsAllowed + 3 <= TheLosingTeam.PitchingList[i].RunsAllowed)
                                {
                                    j = LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + " "
                                        + Helper.ReturnRandomString(new string[]{"was the victim of ","fell victim to ","was unlucky as "})
                                        + Helper.ReturnRandomString(new string[]{Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false)+" defensive lapses "," a porous "+Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false)+" defense "})
                                        + Helper.ReturnRandomString(new string[]{"giving up ","allowing ","surrendering "})
                                        + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run")+" over " + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning")
                                        + Helper.ReturnRandomString(new string[]{" and was tagged with "," and was hit with "," and absorbed "," to take "," and was charged with "," and was saddled with "})
                                        + "the loss"+Helper.ReturnRandomString(new string[]{", his " + Helper.Ordinal(LosingPlayerSeason2.Losses + 1) + " of the year.","."});
                                    takingLossPhrase = j;
                                    droveFromGamePhrase = j;
                                    roughStartPhrase = j;
                                }
                                else
                                {
                                    j = LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + " "
                                        + Helper.ReturnRandomString(new string[]{"pitched poorly ","was battered ","was knocked around ","struggled ","was ineffective ","languished ","got hit hard ","floundered ","never looked comfortable ","got hit pretty hard ","was not effective ","labored ","didn't look ready "})
                                        + Helper.ReturnRandomString(new string[]{"giving up ","allowing ","surrendering ","conceding "})
                                        + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run")+" over " + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning")
                                        + Helper.ReturnRandomString(new string[]{" and was tagged with "," and was hit with "," and absorbed "," to take "," and was charged with "," and was saddled with "})
                                        + "the loss"+Helper.ReturnRandomString(new string[]{", his " + Helper.Ordinal(LosingPlayerSeason2.Losses + 1) + " of the year.","."});

                                    takingLossPhrase = "";
                                    takingLossPhrase = Helper.ReturnRandomString(new string[]{"Taking the loss ","Absorbing the loss ","Charged with the loss ","Responsible for the loss "})
                                        + "for " + Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false) + " was "
                                        + LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord.TrimEnd(new char[] { ')' }) + "). He "
                                        + Helper.ReturnRandomString(new string[]{"pitched poorly ","was battered ","was knocked around ","struggled ","was ineffective ","languished ","got hit hard ","didn't pitch well ","floundered ","never looked comfortable ","got hit pretty hard "," labored "})
                                        + Helper.ReturnRandomString(new string[]{"giving up ","allowing ","surrendering "})
                                        + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run") + " over "
                                        + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning") + ".";

                                    droveFromGamePhrase = "";
                                    droveFromGamePhrase = Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                                        + " drove " + TheLosingTeam.Name + " starting pitcher " + LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName
                                        + " from the game early, scoring " + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed,"run")
                                        + " in only " + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings,"inning") + ".";

                                    roughStartPhrase = Helper.ReturnRandomString(new string[]{"Not a work of art by ","","","","Rough go for ","Rough start for "})
                                        + LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + " as he "
                                        + Helper.ReturnRandomString(new string[]{"pitched poorly ","was battered ","was knocked around ","struggled ","was ineffective ","languished ","got hit hard ","floundered ","never looked comfortable ","got hit pretty hard ","was not effective "," labored ","would rather forget this game, ","laid an egg ","shot himself in the foot "})
                                        + Helper.ReturnRandomString(new string[]{"giving up ","allowing ","surrendering "})
                                        + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run") + " over " + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning")
                                        + Helper.ReturnRandomString(new string[]{" and was tagged with "," and was hit with "," and absorbed "," to take "," and was charged with "," and was saddled with "})
                                        + "the loss" + Helper.ReturnRandomString(new string[]{", his " + Helper.Ordinal(LosingPlayerSeason2.Losses + 1) + " of the year.","."});

                                    // The ERA rise is reported only when it exceeds the same
                                    // innings-based adjust used for the winner.
                                    if (LosingPlayerSeason2.IP > 0)
                                    {
                                        double era = 0;
                                        double era2 = 0;
                                        era = (LosingPlayerSeason2.EarnedRunsAllowed * 9.0) / LosingPlayerSeason2.IP;
                                        era2 = (LosingPlayerSeason2.EarnedRunsAllowed + TheLosingTeam.PitchingList[i].EarnedRunsAllowed) * 9.0 / (LosingPlayerSeason2.IP + TheLosingTeam.PitchingList[i].Innings);
                                        double adjust = Math.Pow((double)(100 - LosingPlayerSeason2.IP / 4), 2) / 20000.0;

                                        if (era2 > era + adjust)
                                        {
                                            takingLossPhrase = takingLossPhrase.TrimEnd(new char[]{'.'})
                                            + Helper.ReturnRandomString(new string[] { Helper.ReturnRandomString(new string[]{" and raised ", " and upped "}) + "his ERA "
                                            + Helper.ReturnRandomString(new string[]{"from "}) + era.ToString("0.00") + " to " + era2.ToString("0.00"),
                                            Helper.ReturnRandomString(new string[]{" raising "," lifting "," upping "}) + "his ERA " + Helper.ReturnRandomString(new string[]{"from "}) + era.ToString("0.00") + " to " + era2.ToString("0.00"),
                                            Helper.ReturnRandomString(new string[]{" raising "," lifting "," upping "}) + "his ERA to " + era2.ToString("0.00"),
                                            Helper.ReturnRandomString(new string[]{" raising "," lifting "," upping "}) + "his ERA " + Helper.ReturnRandomString(new string[]{"from "}) + era.ToString("0.00") + " to " + era2.ToString("0.00"),
                                            Helper.ReturnRandomString(new string[]{" raising "," lifting "," upping "}) + "his ERA "  + Helper.ReturnRandomString(new string[]{"from "}) + era.ToString("0.00") + " to " + era2.ToString("0.00")})
                                            + ".";
                                        }
                                    }
                                }

                                // A blown save replaces any other loss sentence.
                                if (TheLosingTeam.PitchingList[i].BlownSave)
                                {
                                    string blownSavePhrase = "";
                                    blownSavePhrase = LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + " came on in the " + Helper.Ordinal(TheLosingTeam.PitchingList[i].StartInning + 1) + " inning to "
                                        + Helper.ReturnRandomString(new string[]{"get the save","close the door","shut the door"}) + Helper.ReturnRandomString(new string[]{""," for "+Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,false)}) + " but "
                                        + Helper.ReturnRandomString(new string[]{"pitched poorly ","was battered ","was knocked around ","struggled ","was ineffective ","languished ","got hit hard ","didn't pitch well ","was largely ineffective ","floundered ","was flat ","never looked comfortable ","blew the save ","never seemed comfortable fell ","labored ","couldn't get it done ","wasn't up to task ","fell apart ","poured fuel on the fire ","faded ","wilted "})
                                        + Helper.ReturnRandomString(new string[]{"giving up ","allowing ","surrendering "})
                                        + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run")
                                        + Helper.ReturnRandomString(new string[]{" to take the loss"," and was tagged with the 'L'"," in the loss"}) + ".";
                                    loserPitchingText = blownSavePhrase;
                                }
                                else
                                {
                                    // Only a starter, at index 0, can get the drove-from-game and
                                    // rough-start wordings.
                                    if (i == 0)
                                    {
                                        loserPitchingText = Helper.ReturnRandomString(new string[]{j, takingLossPhrase, droveFromGamePhrase, roughStartPhrase});
                                    }
                                    else
                                    {
                                        loserPitchingText = Helper.ReturnRandomString(new string[]{j, takingLossPhrase});
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other loss lines get a generic sentence. It counts home runs when
                            // more than 2 were allowed, and three of its four choices add a
                            // pitching line.
                            string homeRunText = "";
                            if (TheLosingTeam.PitchingList[i].HomeRunsAllowed > 2)
                            {
                                homeRunText = Helper.ReturnRandomString(new string[]{", including ",", as well as "}) + TheLosingTeam.PitchingList[i].HomeRunsAllowed + " homeruns,";
                            }

                            j = " The losing pitcher was " + LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + ". ";

                            string chargedLossPhrase = LosingPlayerSeason2.FirstName + " " + LosingPlayerSeason2.LastName + losingRecord + " "
                                + Helper.ReturnRandomString(new string[]{"was hit with ","was pinned with ","absorbed ","took ","was charged with ","was responsible for "}) + "the loss. ";

                            string linePhrase = Helper.ReturnRandomString(new string[]{" " + LosingPlayerSeason2.LastName, " He"})
                                + Helper.ReturnRandomString(new string[]{" allowed "," surrendered "," gave up "," allowed "," was touched for "," was knicked for "," conceded "})
                                + Helper.ReturnRandomString(new string[] {Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].HitsAllowed, "hit")+" and "
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run") + homeRunText + " in "+ Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning")
                                ,Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].HitsAllowed, "hit")+" and "+Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].RunsAllowed, "run")+" over "
                                + Helper.ReturnSingularOrPlural(TheLosingTeam.PitchingList[i].Innings, "inning")
                            })+".";

                            loserPitchingText = Helper.ReturnRandomString(new string[]{j, chargedLossPhrase});
                            loserPitchingText += Helper.ReturnRandomString(new string[]{"", linePhrase, linePhrase, linePhrase});
                        }
                    }

                    // This runs inside the loss branch. It applies when the loser used more than 3
                    // pitchers and the visitor's inning list has at most 9 entries. The bullpen is
                    // summed from every entry after the first. More than 3 bullpen runs is called
                    // incendiary; otherwise the number of relief calls is given.
                    if (TheLosingTeam.PitchingList.Count() > 3 && TempTeams[0].Pitchers.Count() <= 9)
                    {
                        int bullPenTime = 0;
                        int bullPenRuns = 0;
                        for (int xp1 = 1; xp1 < TheLosingTeam.PitchingList.Count(); xp1++)
                        {
                            bullPenTime += TheLosingTeam.PitchingList[xp1].Innings;
                            bullPenRuns += TheLosingTeam.PitchingList[xp1].RunsAllowed;
                        }
                        if (bullPenRuns > 3)
                        {
                            loserPitchingText = loserPitchingText + " " + Helper.Apos(Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true))+" bullpen was incendiary, "+Helper.ReturnRandomString(new string[]{"giving up ","allowing "})+bullPenRuns+" runs over "+bullPenTime+Helper.ReturnRandomString(new string[]{" innings"," frames"})+".";
                        }
                        else
                        {
                            loserPitchingText = loserPitchingText + " " + Helper.ReturnRandomString(new string[]{Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true),ReturnManagerName(TheLosingTeam)})
                                +Helper.ReturnRandomString(new string[]{" had to go to the bullpen "," went to the bullpen "," made the call to the bullpen "," needed relief help "," looked for help from the bullpen "," called on the bullpen "})
                                +(TheLosingTeam.PitchingList.Count()-1) +" times"+Helper.ReturnRandomString(new string[]{" in the defeat"," in the loss","",
                                " but it was too little, too late"," to try and salvage the game"})+".";
                        }
                    }
                }
            }

            // The phrases below treat NoneAllowed's result as the number of innings the winner's
            // staff kept the loser hitless.
            firstPitcherIO = 0;

            if (TheWinningTeam != null)
            {
                firstPitcherIO = NoneAllowed(true, false, 0, TheWinningTeam);
            }
            else
            {
                firstPitcherIO = 0;
            }

            // A bid longer than 5 innings is mentioned only when that count is below the length of
            // the winner's inning list and a winning pitcher was found.
            if (firstPitcherIO > 5 && firstPitcherIO < TheWinningTeam.Pitchers.Count() && WinningPlayerSeason != null)
            {
                string noHitPhrase = "";
                string breakUpPhrase = "";
                // The hit that ended the bid is the loser's event in the next inning.
                HitterEventList breakUpHit = ReturnHittingEvent(TheLosingTeam, firstPitcherIO + 1);
                SeasonClass.Player breakUpHitter = null;
                string breakUpHitterAbbr = "";
                if (breakUpHit != null)
                {
                    breakUpHitterAbbr = breakUpHit.Abbreviation;
                }
                if (breakUpHitterAbbr != null)
                {
                    breakUpHitter = Statistics.ReturnPlayer(breakUpHitterAbbr, TheLosingTeam.Abbr);
                }
                if (breakUpHitter != null)
                {
                    noHitPhrase = " "+ Helper.ReturnRandomString(new string[]{
                        WinningPlayerSeason.LastName + " carried a no-hitter into the " + Helper.Ordinal(firstPitcherIO + 1),
                        WinningPlayerSeason.LastName + " didn't allow a hit until the " + Helper.Ordinal(firstPitcherIO + 1) + " inning",
                        WinningPlayerSeason.LastName + " had a no-hitter through " + firstPitcherIO + " innings",
                        WinningPlayerSeason.LastName + " had a no-no through " + firstPitcherIO,
                        Helper.ReturnTeamString(TheLosingTeam,StringHelper.ReturnTeamStringState(TheLosingTeam.Abbr),false,true) + " were held hitless through " + firstPitcherIO + " innings"
                    })+ ".";

                    breakUpPhrase = " " + Helper.ReturnRandomString(new string[]{
                        breakUpHitter.FirstName + " " +breakUpHitter.LastName +" broke up "+Helper.Apos(WinningPlayerSeason.LastName)+" no-hit bid with a "+Helper.ReturnHitType(breakUpHit.HitType)+" in the "+Helper.Ordinal(firstPitcherIO + 1)
                    }) + ".";
                    if (breakUpHitter != null)
                    {
                        winnerPitchingText += Helper.ReturnRandomString(new string[]{noHitPhrase,breakUpPhrase});
                    }
                    else
                    {
                        winnerPitchingText += Helper.ReturnRandomString(new string[]{noHitPhrase});
                    }
                }
            }

            if (TheLosingTeam != null)
            {
                firstPitcherIO = NoneAllowed(true, false, 0, TheLosingTeam);
            }
            else
            {
                firstPitcherIO = 0;
            }
            // The losing starter's season entry feeds his own no-hit note. PitchingList[0] must
            // exist here.
            loserStarterAbbr = TheLosingTeam.Pitchers[TheLosingTeam.PitchingList[0].StartInning].Abbreviation;
            LosingPlayer = Statistics.ReturnPlayer(loserStarterAbbr, TheLosingTeam.Abbr);
            if (firstPitcherIO > 5 && LosingPlayer != null)
            {
                // The losing starter's no-hit note uses the same more-than-5 test, computed on the
                // losing club.
                loserPitchingText = loserPitchingText + " " + Helper.ReturnRandomString(new string[]{LosingPlayer.LastName + " carried a no-hitter into the " + Helper.Ordinal(firstPitcherIO + 1),
                    LosingPlayer.LastName + " didn't allow a hit until the " + Helper.Ordinal(firstPitcherIO + 1) + " inning",
                    LosingPlayer.LastName + " had a no-hitter through " + firstPitcherIO + " innings"})+".";
            }

            // The winner's bullpen is summarized when it used 3 or more pitchers. More than 3
            // relief innings with no runs is "lights-out". Twice the runs below the innings is
            // "very well", for example 1 run over 4 innings gives 2 < 4. Otherwise both strings
            // stay empty.
            if (TheWinningTeam.PitchingList.Count() > 2)
            {
                int bullPenTime = 0;
                int bullPenRuns = 0;
                string bullPenRelievers = "";
                string bullPenRelievers2 = "";
                for (int xp1 = 1; xp1 < TheWinningTeam.PitchingList.Count(); xp1++)
                {
                    bullPenTime += TheWinningTeam.PitchingList[xp1].Innings;
                    bullPenRuns += TheWinningTeam.PitchingList[xp1].RunsAllowed;
                }

                if (bullPenTime > 3 && bullPenRuns == 0)
                {
                    bullPenRelievers = " The "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,true)+" bullpen was lights-out, tossing "+ bullPenTime + Helper.ReturnRandomString(new string[]{" scoreless innings"," goose eggs"," scoreless"})+".";
                    bullPenRelievers2 = " "+(TheWinningTeam.PitchingList.Count()-1)+" "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),true,true)+" relievers combined to pitch "+ bullPenTime +" shutout innings.";
                }
                else if (bullPenTime > 3 && bullPenRuns * 2 < bullPenTime)
                {
                    bullPenRelievers = " "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)+" bullpen pitched very well, giving up only "
                        +Helper.ReturnSingularOrPlural(bullPenRuns,"run")+" over "
                        +Helper.ReturnSingularOrPlural(bullPenTime,"inning")+".";
                    bullPenRelievers2 = " "+Helper.ReturnTeamString(TheWinningTeam,StringHelper.ReturnTeamStringState(TheWinningTeam.Abbr),false,true)
                        +" relievers combined to pitch "
                        +Helper.ReturnSingularOrPlural(bullPenTime,"inning")
                        +Helper.ReturnRandomString(new string[]{" giving up only "," allowing only "})
                        +Helper.ReturnSingularOrPlural(bullPenRuns,"run")+".";
                }

                winnerPitchingText += Helper.ReturnRandomString(new string[]{bullPenRelievers,bullPenRelievers2});
            }

            // Each paragraph is whitespace-normalized and capitalized on its own. The pitching
            // paragraph joins the winner and loser text with one space.
            pitchingParagraph = "";
            j4 = Helper.FirstCharToUpper(Helper.NormalizeWhiteSpace(j4));
            gameStory = Helper.FirstCharToUpper(Helper.NormalizeWhiteSpace(gameStory));
            pitchingParagraph = Helper.FirstCharToUpper(Helper.NormalizeWhiteSpace(winnerPitchingText)) +" "+ Helper.FirstCharToUpper(Helper.NormalizeWhiteSpace(loserPitchingText));
            j3 = Helper.FirstCharToUpper(Helper.NormalizeWhiteSpace(j3));
            // The news header is added only when gamecomplete is set, and series insights only for
            // as-played games.
            if (gamecomplete == true)
            {
                newsAndNotes = "News and Notes:\n";
                if (Statistics.AsPlayed == true)
                {
                    newsAndNotes += CurrentSeriesTeamInsights(Statistics.CurrentGame);
                    newsAndNotes += Statistics.CurrentSeriesStatus(Statistics.CurrentGame);
                }
            }
            // An empty section still keeps its blank-line separators, so the paragraph positions
            // stay fixed.
            tString = tString + j4 + "\n\n" + gameStory + "\n\n" + pitchingParagraph + "\n\n" + j3 + "\n\n" + newsAndNotes;

            return tString;
        }
    }
}
