/*
 * Builds a tab- and newline-separated mini box score for the game held in TempTeams, with team 0
 * and team 1 figures joined to season records from Statistics. CreateMiniBoxscore writes the text
 * section by section: the game line, cities and score, per-inning runs, recap, hitter lines, a
 * one-line summary of extra hits and errors, pitcher lines, attendance and an estimated game time.
 * For each pitcher line it calls ReturnPitcherWinLossString, which finds that pitcher's decision
 * and formats it with season totals. Several blocks are preceded by a count line so a reader can
 * tell how many lines follow. When CurrentSeason or TempTeams[0].Name is empty, only the game line
 * is returned.
 */
using System;
using System.Windows;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier {

        /// <summary>
        /// Returns the decision text for one pitcher of team WhichTeam, such as "Name, W. 6-3" or
        /// "Name, S. 12". It finds the pitcher by scanning PitchingList, then formats either season
        /// totals from Statistics or, with no season loaded, only the PitchingList name and the
        /// decision letters. When IncludeToday is true, one is added to each total that the current
        /// decision changes, so the figures count today's game.
        /// </summary>
        public string ReturnPitcherWinLossString(int WhichTeam, string PitcherAbbrev, bool IncludeToday = true) {
            if (TempTeams[WhichTeam].PitchingList.Count > 0) {
                for (int p = 0; p < TempTeams[WhichTeam].PitchingList.Count; p++) {
                    // Each PitchingList entry is tied to its pitcher through StartInning, which is
                    // used as an index into Pitchers; this is the same mapping CreateMiniBoxscore
                    // uses, so an abbreviation passed from there matches its own entry.
                    if (TempTeams[WhichTeam].Pitchers[TempTeams[WhichTeam].PitchingList[p].StartInning].Abbreviation == PitcherAbbrev) {
                        // Decisions are checked in a fixed order: win, loss, save, hold, then
                        // blown save alone. An entry flagged with several of these reports only
                        // the first one, except that a blown save is added to a win or a loss.
                        if (TempTeams[WhichTeam].PitchingList[p].Win) {
                            if (TempTeams[WhichTeam].PitchingList[p].BlownSave) {
                                // With a season loaded, the text uses the season ScreenName and
                                // totals; with no season, it falls back to the name stored in
                                // PitchingList and no numbers.
                                if (CurrentSeason != "") {
                                    SeasonClass.Player DP = Statistics.ReturnPlayer(PitcherAbbrev, TempTeams[WhichTeam].Abbr);
                                    if (DP != null) {
                                        if (IncludeToday) {
                                            // Example: Wins 5, Losses 3 and BlownSaves 1 give
                                            // "ScreenName, BS. 2, W. 6-3" here, and "BS. 1, W.
                                            // 5-3" when IncludeToday is false.
                                            return DP.ScreenName + ", BS. " + (DP.BlownSaves + 1).ToString() + ", W. " + (DP.Wins + 1).ToString() + "-" + DP.Losses.ToString();
                                        }
                                        return DP.ScreenName + ", BS. " + DP.BlownSaves.ToString() + ", W. " + DP.Wins.ToString() + "-" + DP.Losses.ToString();
                                    } else {
                                        // Nothing is returned here, so the loop goes on to later
                                        // entries. If none of them returns, the caller gets the
                                        // text at the end of the method.
                                        MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                    }
                                } else {
                                    return TempTeams[WhichTeam].PitchingList[p].Name + ", BS., W.";
                                }
                            } else {
                                if (CurrentSeason != "") {
                                    SeasonClass.Player DP = Statistics.ReturnPlayer(PitcherAbbrev, TempTeams[WhichTeam].Abbr);
                                    if (DP != null) {
                                        if (IncludeToday) {
                                            return DP.ScreenName + ", W. " + (DP.Wins + 1).ToString() + "-" + DP.Losses.ToString();
                                        }
                                        return DP.ScreenName + ", W. " + DP.Wins.ToString() + "-" + DP.Losses.ToString();
                                    } else {
                                        MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                    }
                                } else {
                                    return TempTeams[WhichTeam].PitchingList[p].Name + ", W.";
                                }
                            }

                        } else if (TempTeams[WhichTeam].PitchingList[p].Loss) {
                            if (TempTeams[WhichTeam].PitchingList[p].BlownSave) {
                                if (CurrentSeason != "") {
                                    SeasonClass.Player DP = Statistics.ReturnPlayer(PitcherAbbrev, TempTeams[WhichTeam].Abbr);
                                    if (DP != null) {
                                        if (IncludeToday) {
                                            // A loss raises only the loss count: Wins 4, Losses 7
                                            // give "W. 4-8" after "BS." with today included.
                                            return DP.ScreenName + ", BS. " + (DP.BlownSaves + 1).ToString() + ", L. " + DP.Wins.ToString() +
                                                "-" + (DP.Losses + 1).ToString();
                                        }
                                        return DP.ScreenName + ", BS. " + DP.BlownSaves.ToString() + ", L. " + DP.Wins.ToString() +
                                            "-" + DP.Losses.ToString();
                                    } else {
                                        MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                    }
                                } else {
                                    return TempTeams[WhichTeam].PitchingList[p].Name + ", BS., L.";
                                }
                            } else {
                                if (CurrentSeason != "") {
                                    SeasonClass.Player DP = Statistics.ReturnPlayer(PitcherAbbrev, TempTeams[WhichTeam].Abbr);
                                    if (DP != null) {
                                        if (IncludeToday) {
                                            return DP.ScreenName + ", L. " + DP.Wins.ToString() + "-" + (DP.Losses + 1).ToString();
                                        }
                                        return DP.ScreenName + ", L. " + DP.Wins.ToString() + "-" + DP.Losses.ToString();
                                    } else {
                                        MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);

                                    }
                                } else {
                                    return TempTeams[WhichTeam].PitchingList[p].Name + ", L.";
                                }
                            }
                        } else if (TempTeams[WhichTeam].PitchingList[p].Save) {
                            if (CurrentSeason != "") {
                                SeasonClass.Player DP = Statistics.ReturnPlayer(PitcherAbbrev, TempTeams[WhichTeam].Abbr);
                                if (DP != null) {
                                    if (IncludeToday) {
                                        // Saves 11 give "ScreenName, S. 12" with today included,
                                        // or "S. 11" without it.
                                        return DP.ScreenName + ", S. " + (DP.Saves + 1).ToString();
                                    }
                                    return DP.ScreenName + ", S. " + DP.Saves.ToString();
                                } else {
                                    MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            } else {
                                return TempTeams[WhichTeam].PitchingList[p].Name + ", S.";
                            }
                        } else if (TempTeams[WhichTeam].PitchingList[p].Hold) {
                            if (CurrentSeason != "") {
                                SeasonClass.Player DP = Statistics.ReturnPlayer(PitcherAbbrev, TempTeams[WhichTeam].Abbr);
                                if (DP != null) {
                                    if (IncludeToday) {
                                        return DP.ScreenName + ", H. " + (DP.Holds + 1).ToString();
                                    }
                                    return DP.ScreenName + ", H. " + DP.Holds.ToString();
                                } else {
                                    MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            } else {
                                return TempTeams[WhichTeam].PitchingList[p].Name + ", H.";
                            }
                        } else if (TempTeams[WhichTeam].PitchingList[p].BlownSave) {
                            if (CurrentSeason != "") {
                                SeasonClass.Player DP = Statistics.ReturnPlayer(PitcherAbbrev, TempTeams[WhichTeam].Abbr);
                                if (DP != null) {
                                    if (IncludeToday) {
                                        return DP.ScreenName + ", BS. " + (DP.BlownSaves + 1).ToString();
                                    }
                                    return DP.ScreenName + ", BS. " + DP.BlownSaves.ToString();
                                } else {
                                    MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            } else {
                                return TempTeams[WhichTeam].PitchingList[p].Name + ", BS.";
                            }
                        } else {
                            // A pitcher with no decision gets the bare PitchingList name, whether
                            // or not a season is loaded, and no season record is looked up.
                            return TempTeams[WhichTeam].PitchingList[p].Name;
                        }

                    }
                }
            }
            // This is reached when PitchingList is empty, when no entry's pitcher has the given
            // abbreviation, or when every matching entry failed its season lookup. The caller then
            // receives this text in place of a decision.
            return "ReturnPitcherWinLossString is empty - this should never happen!";
        }

        /// <summary>
        /// Returns the whole box score as one string. The lines after the first are written only
        /// when a season is loaded and team 0 has a name.
        /// </summary>
        public string CreateMiniBoxscore(int gameNumber) {
            string miniboxscore = "GAME:\t";

            // The first line is "GAME:", the game number and the game's HomeLeague, separated by
            // tabs.
            miniboxscore += gameNumber.ToString() + "\t" + Statistics.Games[gameNumber].HomeLeague.ToString() + "\n";

            // Without a season or a team 0 name, the method skips every later section and returns
            // only the game line.
            if (CurrentSeason != "" && TempTeams[0].Name != "") {
                SeasonClass.Team Team1 = Statistics.ReturnTeam(TempTeams[0].Abbr);
                SeasonClass.Team Team2 = Statistics.ReturnTeam(TempTeams[1].Abbr);

                miniboxscore += Team1.City + "\t" + Team2.City + "\n";

                // The team with more runs is written first. On a tie the else branch runs, so team
                // 1 comes first.
                if (TempTeams[0].TotalRuns > TempTeams[1].TotalRuns) {
                    miniboxscore += string.Format("{0} {1}, {2} {3}\n", Team1.City, TempTeams[0].TotalRuns, Team2.City, TempTeams[1].TotalRuns);
                } else {
                    miniboxscore += string.Format("{0} {1}, {2} {3}\n", Team2.City, TempTeams[1].TotalRuns, Team1.City, TempTeams[0].TotalRuns);
                }

                string parkName;
                string parkCode;
                var t = Helper.ReturnPark(Statistics.Games[Statistics.CurrentGame].parkID, int.Parse(CurrentSeason));
                parkName = t.Item1;
                parkCode = t.Item2;
                string teamLine = "";
                int PitchingCount = 0;
                // The number of inning columns is the larger of team 1's Pitchers count and 9. For
                // example, 10 entries give 10 columns, and 7 entries give 9. Both teams' Pitchers
                // lists must hold at least this many entries, since the loop below indexes each up
                // to this count.
                if (TempTeams[1].Pitchers.Count > 9) {
                    PitchingCount = TempTeams[1].Pitchers.Count;
                } else {
                    PitchingCount = 9;
                }
                miniboxscore += PitchingCount.ToString() + "\n";
                // Team 1's inning line is written before team 0's, which is the reverse of the
                // team order used in the other sections.
                for (int i = 1; i >= 0; i--) {
                    teamLine = "";
                    for (int j = 0; j < PitchingCount; j++) {
                        // A null Runs value leaves an empty cell: only the tab is written, so the
                        // column positions still line up.
                        if (TempTeams[i].Pitchers[j].Runs != null) {
                            teamLine += string.Format("{0}\t", TempTeams[i].Pitchers[j].Runs);
                        } else {
                            teamLine += string.Format("{0}", "\t");
                        }
                    }
                    miniboxscore += teamLine + "\n";
                }

                // An empty recap is written as a single space, so this section always takes one
                // line.
                if (FirstRecapString == "") {
                    miniboxscore += " \n";
                } else {
                    miniboxscore += FirstRecapString + "\n";
                }

                string DoublesHitters = "";
                string TriplesHitters = "";
                string HRHitters = "";
                string SBHitters = "";
                string ErrorsHitters = "";

                // Only hitters who have a season record are counted. The loop below writes lines
                // for the same hitters, so these two counts tell a reader how many hitter lines
                // follow for team 0 and for team 1.
                int[] hitterLineCounts = new int[2];
                for (int i = 0; i < 2; i++) {
                    hitterLineCounts[i] = 0;
                    if (TempTeams[i].Hitters.Count > 0) {
                        for (int j = 0; j < TempTeams[i].Hitters.Count; j++) {
                            string HitterName = TempTeams[i].Hitters[j].Abbreviation;
                            SeasonClass.Player DP = Statistics.ReturnPlayer(HitterName, TempTeams[i].Abbr);
                            if (DP != null)
                                hitterLineCounts[i]++;
                        }
                    }
                }
                miniboxscore += string.Format("{0}\t{1}\n", hitterLineCounts[0], hitterLineCounts[1]);

                for (int d = 0; d < 2; d++) {
                    if (TempTeams[d].Hitters.Count > 0) {
                        for (int b = 0; b < TempTeams[d].Hitters.Count; b++) {
                            string HitterName = TempTeams[d].Hitters[b].Abbreviation;
                            SeasonClass.Player DP = Statistics.ReturnPlayer(HitterName, TempTeams[d].Abbr);
                            string batterBoxscore = "";
                            // Hitters with no season record are skipped entirely, both in the
                            // lines and in the extra-hit summaries, which keeps the output
                            // consistent with the counts written above.
                            if (DP != null) {
                                // The second column is the hit count when it exceeds ABFactor, and
                                // otherwise ABFactor rounded. For example, 3 hits with ABFactor
                                // 2.6 gives 3, and 2 hits with ABFactor 3.4 gives 3. Math.Round
                                // rounds halves to even, so 2.5 gives 2.
                                if (TempTeams[d].Hitters[b].Hits > DP.ABFactor)
                                    batterBoxscore = TempTeams[d].Hitters[b].Hits.ToString();
                                else
                                    batterBoxscore = Math.Round(DP.ABFactor).ToString();

                                miniboxscore += string.Format("{0}\t{1}\t{2}\t{3}\t{4}\n",
                                    DP.ScreenName, batterBoxscore,
                                    TempTeams[d].Hitters[b].batterRuns,
                                    TempTeams[d].Hitters[b].Hits,
                                    TempTeams[d].Hitters[b].RBIs
                                    );



                                // Each summary entry is "ScreenName (season total), ". The game
                                // count is put before the parenthesis only when it is above one,
                                // for example "ScreenName 2 (14), ". The season total comes from
                                // the record as stored and is not increased by today.
                                if (TempTeams[d].Hitters[b].Doubles > 0) {
                                    if (TempTeams[d].Hitters[b].Doubles > 1)
                                        DoublesHitters += DP.ScreenName + " " + TempTeams[d].Hitters[b].Doubles + " (" + DP.Doubles + "), ";
                                    else
                                        DoublesHitters += DP.ScreenName + " (" + DP.Doubles + "), ";
                                }

                                if (TempTeams[d].Hitters[b].Triples > 0) {
                                    if (TempTeams[d].Hitters[b].Triples > 1)
                                        TriplesHitters += DP.ScreenName + " " + TempTeams[d].Hitters[b].Triples + " (" + DP.Triples + "), ";
                                    else
                                        TriplesHitters += DP.ScreenName + " (" + DP.Triples + "), ";
                                }

                                if (TempTeams[d].Hitters[b].HRs > 0) {
                                    if (TempTeams[d].Hitters[b].HRs > 1)
                                        HRHitters += DP.ScreenName + " " + TempTeams[d].Hitters[b].HRs + " (" + DP.HomeRuns + "), ";
                                    else
                                        HRHitters += DP.ScreenName + " (" + DP.HomeRuns + "), ";
                                }

                                if (TempTeams[d].Hitters[b].SBs > 0) {
                                    if (TempTeams[d].Hitters[b].SBs > 1)
                                        SBHitters += DP.ScreenName + " " + TempTeams[d].Hitters[b].SBs + " (" + DP.SBs + "), ";
                                    else
                                        SBHitters += DP.ScreenName + " (" + DP.SBs + "), ";
                                }

                                if (TempTeams[d].Hitters[b].batterErrors > 0) {
                                    if (TempTeams[d].Hitters[b].batterErrors > 1)
                                        ErrorsHitters += DP.ScreenName + " " + TempTeams[d].Hitters[b].batterErrors + " (" + DP.ErrorsAsAHitter + "), ";
                                    else
                                        ErrorsHitters += DP.ScreenName + " (" + DP.ErrorsAsAHitter + "), ";
                                }
                            }
                        }
                    }
                }

                // Left on base, errors, doubles, triples, home runs and steals are all appended to
                // one text line. Each part is present only when its value is non-zero or its list
                // is non-empty.
                if ((TempTeams[0].LOB + TempTeams[1].LOB) > 0)
                    miniboxscore += string.Format("LOB-{0} {1}, {2} {3}. ", Team1.City, TempTeams[0].LOB, Team2.City, TempTeams[1].LOB);

                // TrimEnd strips the trailing ", " left by the last entry before the closing ". "
                // is added.
                if (ErrorsHitters != "")
                    miniboxscore += "E-" + ErrorsHitters.TrimEnd(',', ' ') + ". ";

                if (DoublesHitters != "")
                    miniboxscore += "2B-" + DoublesHitters.TrimEnd(',', ' ') + ". ";
                if (TriplesHitters != "")
                    miniboxscore += "3B-" + TriplesHitters.TrimEnd(',', ' ') + ". ";
                if (HRHitters != "")
                    miniboxscore += "HR-" + HRHitters.TrimEnd(',', ' ') + ". ";

                if (SBHitters != "")
                    miniboxscore += "SB-" + SBHitters.TrimEnd(',', ' ') + ". ";



                // This newline ends the summary line, even when no summary part was written.
                miniboxscore += "\n";

                // The pitcher counts for team 0 and team 1 are written first, giving the number of
                // pitcher lines that follow for each.
                miniboxscore += string.Format("{0}\t{1}\n", TempTeams[0].PitchingList.Count, TempTeams[1].PitchingList.Count);
                for (int k = 0; k < 2; k++) {
                    if (TempTeams[k].PitchingList.Count > 0) {
                        for (int i = 0; i < TempTeams[k].PitchingList.Count; i++) {
                            string pitcherWinLoss = "";
                            if (CurrentSeason != "") {
                                int pitcherLoop = TempTeams[k].PitchingList[i].StartInning;
                                // IncludeToday is false here, so the decision shows the season
                                // totals as stored. With no season, the first column stays empty.
                                pitcherWinLoss = ReturnPitcherWinLossString(k, TempTeams[k].Pitchers[pitcherLoop].Abbreviation, false);
                            }

                            miniboxscore += string.Format("{0}\t{1}\t{2}\t", pitcherWinLoss, TempTeams[k].PitchingList[i].Innings, TempTeams[k].PitchingList[i].HitsAllowed) +
                                string.Format("{0}\t{1}\t", TempTeams[k].PitchingList[i].RunsAllowed, TempTeams[k].PitchingList[i].EarnedRunsAllowed) +
                                string.Format("{0}\t{1}\n", TempTeams[k].PitchingList[i].WalksAllowed, TempTeams[k].PitchingList[i].StrikeOutsAllowed);
                        }
                    }
                }
                if (CurrentSeason != "" && Statistics.AsPlayed) {
                    // Attendance is written only for an as-played season with a non-empty value.
                    // Double.Parse must accept the stored text, and "n0" groups thousands by the
                    // current culture, for example 35123 becomes "35,123." under an English
                    // culture. It has no newline, so the time text that follows shares its line.
                    if (Statistics.Games[Statistics.CurrentGame].Attendance != "")
                        miniboxscore += "Att- " + string.Format("{0:n0}.", Double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance));
                }

                int timeOfGame;
                // Two entries are subtracted as the two starters, leaving the number of other
                // pitcher appearances. With both lists empty this is -2.
                int numPitchers = TempTeams[0].PitchingList.Count + TempTeams[1].PitchingList.Count - 2;
                int sumHits = (int)TempTeams[0].TotalHits + (int)TempTeams[1].TotalHits;
                int numWalks = 0;
                int numOuts = 0;
                for (int i = 0; i < 2; i++) {
                    for (int j = 0; j < TempTeams[i].PitchingList.Count; j++) {
                        numWalks += TempTeams[i].PitchingList[j].WalksAllowed;
                        // Innings are cast to int before being multiplied by three, so any
                        // fractional part is dropped: 6.2 innings counts as 18 outs.
                        numOuts += (int)TempTeams[i].PitchingList[j].Innings * 3;
                    }
                }
                // Estimated minutes. For example, 54 outs, 6 walks, 16 hits and 4 relievers give
                // 108 + (18 + 16) + 8 + 27 = 177, written as "T- 2:57.". The last term uses
                // integer division.
                timeOfGame = 2 * numOuts + (3 * numWalks + sumHits) + 2 * numPitchers + (2 * numOuts) / 4;
                // A negative total can only come from the -2 reliever count with few other events.
                // It is clamped to zero, so the text reads "0:00".
                if (timeOfGame < 0) timeOfGame = 0;

                string finalHours = (timeOfGame / 60).ToString();
                // Minutes are padded to two digits, so 62 minutes become "1:02".
                string finalMinutes = (timeOfGame % 60).ToString("00");
                string timeString = " T- " + finalHours + ":" + finalMinutes + ".\n";
                miniboxscore += timeString;




            }
        return miniboxscore;
    }
}
}
