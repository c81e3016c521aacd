/*
 * Turns the season's players, teams and games into lists for display: ranked stat leaders, a
 * team's rolling last-ten record, and lines of recent game scores. Leaders narrows Players to one
 * league through ReturnTeam(...).League, may apply a playing-time qualifier, then sorts and keeps
 * the top entries. UpdateLast10 and ReturnLast10 share each Team's Last10 queue of booleans: the
 * first adds results and drops the oldest once ten are held, and the second counts trues as wins
 * and falses as losses. ReturnGameResults walks Games backward from a given index and formats the
 * scores of games played on that game's date, or on the day before.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019 {
    public partial class SeasonClass : Notifier {

        /// <summary>
        /// League 1 keeps teams marked "AL", 2 keeps "NL", and any other value keeps every player.
        /// Statistic is a numeric code picked by the switch, and a code with no case returns an
        /// empty list. Rate stats first build a qualifier list; with more than ten qualifiers the
        /// top NumberToReturn of them are returned. With ten or fewer, AVG and ERA return every
        /// qualifier, while the other rate stats rank the whole league list instead.
        /// </summary>
        public List<Player> Leaders(int NumberToReturn, int Statistic, int League) {
            //This method will produce a list of men that are leaders in a given stat

            List<Player> WorkingList = new List<Player>(); //To hold the players of the chosen league.
            // Only one switch case runs, so each qualifying case fills this list from empty.
            List<Player> WorkingList2 = new List<Player>(); //To hold the qualifying players for averages.
            List<Player> LeadersList = new List<Player>(); //To hold ther result of the listing.
            if (League == 1) {
                foreach (Player item in Players) {
                    if (ReturnTeam(item.Team).League == "AL") {
                        WorkingList.Add(item);
                    }
                }
            }
            else if (League == 2) {
                foreach (Player item in Players) {
                    if (ReturnTeam(item.Team).League == "NL") {
                        WorkingList.Add(item);
                    }
                }
            }
            else {
                // A new list built from Players, so sorting and filtering below never touch the
                // season's own list.
                WorkingList = new List<Player>(Players);
            }
            switch (Statistic) {
                case 1: //Stat For Leaders is "Home Runs"
                    LeadersList = WorkingList.OrderByDescending(s => s.HomeRuns).Take(NumberToReturn).ToList();
                    break;
                case 2: //Stat For Leaders is "RBIs"
                    LeadersList = WorkingList.OrderByDescending(s => s.RBIs).Take(NumberToReturn).ToList();
                    break;
                case 17: //Stat For Leaders is "Wins"
                    // Ties on wins go to the pitcher with fewer losses, so a 15-5 pitcher ranks
                    // above a 15-8 one.
                    LeadersList = WorkingList.OrderByDescending(s => s.Wins).ThenBy(s => s.Losses).Take(NumberToReturn).ToList();
                    break;
                case 7: //Stat For Leaders is "Batting Average"
                    foreach (Player item in WorkingList) {
                        int TeamGames = ReturnTeam(item.Team).TeamGames;
                        // Players whose team has not played are skipped, so nobody qualifies
                        // before a team's first game.
                        if (TeamGames > 0) {
                            // Qualifying needs 2.7 at-bats per team game: after 100 team games a
                            // hitter needs 270 ABs.
                            if (item.ABs >= Convert.ToSingle(TeamGames) * 2.7) {
                                WorkingList2.Add(item);
                            }
                        }
                    }
                    // With ten or fewer qualifiers, Take(Count) returns all of them, so 7
                    // qualifiers come back even when NumberToReturn is 5.
                    if (WorkingList2.Count() > 10) {
                        LeadersList = WorkingList2.OrderByDescending(s => s.AVG).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList2.OrderByDescending(s => s.AVG).Take(WorkingList2.Count()).ToList();
                    }
                    break;
                case 18: //Stat For Leaders is "Saves"
                    LeadersList = WorkingList.OrderByDescending(s => s.Saves).Take(NumberToReturn).ToList();
                    break;
                case 19: //Stat For Leaders is "ERA"
                    foreach (Player item in WorkingList) {
                        int TeamGames = ReturnTeam(item.Team).TeamGames;
                        if (TeamGames > 0) {
                            // A pitcher qualifies with innings at least equal to his team's games,
                            // e.g. 50 IP after 50 games.
                            if (item.IP < TeamGames) {
                                //Do Nothing
                            }
                            else {
                                WorkingList2.Add(item);
                            }
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        // Ascending order, since a lower ERA ranks higher.
                        LeadersList = WorkingList2.OrderBy(s => s.ERA).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList2.OrderBy(s => s.ERA).Take(WorkingList2.Count()).ToList();
                    }
                    break;
                case 3: //Stat For Leaders is "Stolen Bases"
                    LeadersList = WorkingList.OrderByDescending(s => s.SBs).Take(NumberToReturn).ToList();
                    break;
                case 16: //Stat For Leaders is "Strike Outs"
                    LeadersList = WorkingList.OrderByDescending(s => s.Strikeouts).Take(NumberToReturn).ToList();
                    break;
                case 11: // "SLG"
                    foreach (Player item in WorkingList) {
                        // Plate appearances are counted here as at-bats plus walks.
                        double? OPAB = item.ABs + item.WalksAsAHitter;
                        // The minimum is 3.1 per team game, so 162 team games need 502.2. With no
                        // TeamGames check, a team with zero games gives a minimum of 0.
                        double minimumPlateAppearances = (Convert.ToSingle(ReturnTeam(item.Team).TeamGames) * 3.1);
                        if (OPAB >= minimumPlateAppearances) {
                            WorkingList2.Add(item);
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        LeadersList = WorkingList2.OrderByDescending(s => s.SLG).Take(NumberToReturn).ToList();
                    }
                    else {
                        // Unlike AVG, too few qualifiers here makes the ranking use every player
                        // in the league list, qualified or not.
                        LeadersList = WorkingList.OrderByDescending(s => s.SLG).Take(NumberToReturn).ToList();
                    }
                    break;
                case 4: //Stat For Leaders is "Doubles"
                    LeadersList = WorkingList.OrderByDescending(s => s.Doubles).Take(NumberToReturn).ToList();
                    break;
                case 5: //Stat For Leaders is "Triples"
                    LeadersList = WorkingList.OrderByDescending(s => s.Triples).Take(NumberToReturn).ToList();
                    break;

                case 21://K/9
                    foreach (Player item in WorkingList) {
                        // Same innings-per-team-game rule as ERA, but without the zero-games skip,
                        // so before any team game a pitcher with zero or more innings passes.
                        if (item.IP >= ReturnTeam(item.Team).TeamGames) {
                            WorkingList2.Add(item);
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        LeadersList = WorkingList2.OrderByDescending(s => s.KDiv9).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList.OrderByDescending(s => s.KDiv9).Take(NumberToReturn).ToList();
                    }
                    break;
                case 22://W/9
                    foreach (Player item in WorkingList) {
                        if (item.IP >= ReturnTeam(item.Team).TeamGames) {
                            WorkingList2.Add(item);
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        // Ascending, since fewer walks per nine innings ranks higher.
                        LeadersList = WorkingList2.OrderBy(s => s.WDiv9).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList.OrderBy(s => s.WDiv9).Take(NumberToReturn).ToList();
                    }
                    break;
                case 23://WHIP
                    foreach (Player item in WorkingList) {
                        if (item.IP >= ReturnTeam(item.Team).TeamGames) {
                            WorkingList2.Add(item);
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        // Ascending, since a lower WHIP ranks higher.
                        LeadersList = WorkingList2.OrderBy(s => s.WHIP).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList.OrderBy(s => s.WHIP).Take(NumberToReturn).ToList();
                    }
                    break;
                case 24: //Complete Games
                    LeadersList = WorkingList.OrderByDescending(s => s.CompleteGames).Take(NumberToReturn).ToList();
                    break;
                case 25: //Shut Outs
                    LeadersList = WorkingList.OrderByDescending(s => s.ShutOuts).Take(NumberToReturn).ToList();
                    break;
                case 26: //Win P.
                    // Only pitchers whose games exceed twice their starts are scored, as 3 per
                    // save plus 2 per win, minus 2 per loss and 2 per blown save. For example 20
                    // saves, 4 wins, 3 losses and 5 blown saves score 60 + 8 - 6 - 10 = 52.
                    LeadersList = WorkingList.Where(item =>
                        item.Games > item.GamesStarted * 2
                    ).OrderByDescending(item =>
                        item.Saves * 3 + item.Wins * 2 - item.Losses * 2 - item.BlownSaves * 2
                    ).Take(NumberToReturn).ToList();
                    break;
                case 6: //Stat For Leaders is "Batting Hits"
                    LeadersList = WorkingList.OrderByDescending(s => s.BattingHits).Take(NumberToReturn).ToList();
                    break;
                case 28: // "IP"
                    LeadersList = WorkingList.OrderByDescending(s => s.IP).Take(NumberToReturn).ToList();
                    break;
                case 12: // "ABs"
                    LeadersList = WorkingList.OrderByDescending(s => s.ABs).Take(NumberToReturn).ToList();
                    break;
                case 29: //Run support per game started
                    foreach (Player item in WorkingList) {
                        // Only pitchers with at least one start qualify, so the division below has
                        // a nonzero divisor for every qualifier.
                        if (item.GamesStarted > 0) {
                            WorkingList2.Add(item);
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        // Ranks by run support divided by games started, both converted to single
                        // precision.
                        LeadersList = WorkingList2.OrderByDescending(s => (Convert.ToSingle(s.RunSupport) / Convert.ToSingle(s.GamesStarted))).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList.OrderByDescending(s => (Convert.ToSingle(s.RunSupport) / Convert.ToSingle(s.GamesStarted))).Take(NumberToReturn).ToList();
                    }
                    break;

                case 30: //Batting S.R
                    // Extra-base hits are taken out of hits at 0.46 each and added back at 0.80,
                    // 1.02 and 1.40; steals add 0.30 and outs subtract 0.26. For example 150 hits
                    // with 30 doubles, 3 triples, 20 homers, 10 steals in 500 at-bats gives 125.62
                    // + 24 + 3.06 + 28 + 3 - 91 = 92.68.
                    LeadersList = WorkingList.OrderByDescending(item => (item.BattingHits - (item.Doubles + item.Triples + item.HomeRuns) * 0.46) + (item.Doubles * 0.80) + (item.Triples * 1.02) + (item.HomeRuns * 1.40) + (item.SBs * 0.30) - ((item.ABs - item.BattingHits) * 0.26)).Take(NumberToReturn).ToList();
                    break;
                case 31: //Standard Pitching S.R
                    // For example 180 IP, 70 earned runs, 180 strikeouts, 2 shutouts and a 15-8
                    // record give 100 - 70 + 15 + 0 + 2 + 90 - 16 = 121.
                    LeadersList = WorkingList.OrderByDescending(item => (item.IP * 5 / 9 - item.EarnedRunsAllowed + item.Strikeouts / 12 + item.Saves * 2.5 + item.ShutOuts + item.Wins * 6 - item.Losses * 2)).Take(NumberToReturn).ToList();
                    break;
                case 13: //Stat For Leaders is "Walks"
                    LeadersList = WorkingList.OrderByDescending(s => s.WalksAsAHitter).Take(NumberToReturn).ToList();
                    break;
                case 20: //Stat For Leaders is "Strikeouts"
                    // Players whose Abbreviation is "PITCHER" are dropped after sorting, and Where
                    // keeps the sorted order, so Take still picks the highest remaining.
                    LeadersList = WorkingList.OrderByDescending(s => s.StrikeOutsAsAHitter).Where(s => s.Abbreviation != "PITCHER").Take(NumberToReturn).ToList();
                    break;
                case 15: //Stat For Leaders is "Longest Hitting Streak"
                    LeadersList = WorkingList.OrderByDescending(s => s.longestHittingStreak).Take(NumberToReturn).ToList();
                    break;
                case 33: //Stat For Leaders is "Current Hitting Streak"
                    LeadersList = WorkingList.OrderByDescending(s => s.currentHittingStreak).Take(NumberToReturn).ToList();
                    break;
                case 14: // "OBP"
                    foreach (Player item in WorkingList) {
                        // Same plate-appearance qualifier and fallback as SLG, applied to OBP.
                        double? OPAB = item.ABs + item.WalksAsAHitter;
                        double minimumPlateAppearances = (Convert.ToSingle(ReturnTeam(item.Team).TeamGames) * 3.1);
                        if (OPAB >= minimumPlateAppearances) {
                            WorkingList2.Add(item);
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        LeadersList = WorkingList2.OrderByDescending(s => s.OBP).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList.OrderByDescending(s => s.OBP).Take(NumberToReturn).ToList();
                    }
                    break;
                case 34: // "OPS"
                    foreach (Player item in WorkingList) {
                        // Same plate-appearance qualifier and fallback as SLG, applied to OPS.
                        double? OPAB = item.ABs + item.WalksAsAHitter;
                        double minimumPlateAppearances = (Convert.ToSingle(ReturnTeam(item.Team).TeamGames) * 3.1);
                        if (OPAB >= minimumPlateAppearances) {
                            WorkingList2.Add(item);
                        }
                    }
                    if (WorkingList2.Count() > 10) {
                        LeadersList = WorkingList2.OrderByDescending(s => s.OPS).Take(NumberToReturn).ToList();
                    }
                    else {
                        LeadersList = WorkingList.OrderByDescending(s => s.OPS).Take(NumberToReturn).ToList();
                    }
                    break;
                case 35: //Stat For Leaders is "Runs"
                    LeadersList = WorkingList.OrderByDescending(s => s.RunsAsAHitter).Take(NumberToReturn).ToList();
                    break;
            }
            // Stays the empty list made at the start when no case matches Statistic.
            return LeadersList;
        }

        /// <summary>
        /// True is counted as a win by ReturnLast10. Dequeuing before the enqueue drops the oldest
        /// result, so a queue holding ten stays at ten.
        /// </summary>
        public void UpdateLast10(Team TeamToUpdate, bool WinOrLoss) {
            if (TeamToUpdate.Last10.Count >= 10) { TeamToUpdate.Last10.Dequeue(); }
            TeamToUpdate.Last10.Enqueue(WinOrLoss);
        }

        /// <summary>
        /// Returns "wins-losses" from the queue, e.g. seven trues and three falses give "7-3"; an
        /// empty queue gives "0-0".
        /// </summary>
        public string ReturnLast10(Team TeamToReport) {
            int Wins = 0;
            int Losses = 0;
            foreach (bool item in TeamToReport.Last10) {
                if (item == true) { Wins++; }
                else { Losses++; }
            }
            return Wins.ToString() + "-" + Losses.ToString();
        }

        /// <summary>
        /// League follows the same 1, 2 or other mapping as Leaders. Games must hold at least one
        /// entry, since the clamp below would otherwise index -1.
        /// </summary>
        public List<string> ReturnGameResults(int CurrentGame, int League) {
            List<string> GameResults = new List<string>();
            // An index past the end is clamped to the last game, e.g. 5000 becomes 2429 when Games
            // holds 2430 entries.
            if (CurrentGame >= Games.Count()) { CurrentGame = Games.Count() - 1; }
            string TodayDate = Games[CurrentGame].Date;
            string YesterDate = "";
            //Using the League. 1 = AL, 2 = NL, 3 = Both
            string LeagToUse = "";
            // League 1 matches teams marked "AL" and 2 matches "NL". Any other value matches every
            // game.
            if (League == 1) { LeagToUse = "AL"; }
            else if (League == 2) { LeagToUse = "NL"; }
            else { LeagToUse = ""; }
            // When CurrentGame is 0 there are no earlier games, so the list is returned empty with
            // no heading.
            if (CurrentGame > 0) {
                // Dates are parsed as yyyyMMdd text with the invariant culture, and AddDays
                // handles month and year ends when stepping back one day.
                DateTime Yesterday = DateTime.ParseExact(Games[CurrentGame].Date, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).AddDays(-1);
                YesterDate = Yesterday.ToString("yyyyMMdd");
                bool TodayCheck = false;
                // The scan runs back from the game before CurrentGame to the start, so the game at
                // CurrentGame is never listed and results appear newest first. It does not stop
                // when the date changes, so every earlier entry is checked.
                for (int i = CurrentGame - 1; i >= 0; i--) {
                    // A game matches a league when either team belongs to it, so a game between
                    // the two leagues appears under both.
                    if (Games[i].Date == TodayDate && (LeagToUse == "" || (ReturnTeam(Games[i].Visitor).League == LeagToUse) || (ReturnTeam(Games[i].Home).League == LeagToUse))) {
                        if (TodayCheck == false) {
                            // The heading is added only before the first match, so a day with no
                            // matching games gets no "Today's Results" line.
                            TodayCheck = true;
                            GameResults.Add("Today's Results");
                        }
                        // The winner is listed first; a tie falls to the else branch and lists the
                        // home team first.
                        if (Games[i].VisitorScore > Games[i].HomeScore) {
                            // Games longer than nine innings get the inning count appended, as in
                            // "(12)".
                            if (Games[i].Innings > 9) {
                                GameResults.Add(ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString() + ", " + ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString() + " (" + Games[i].Innings.ToString() + ")");
                            }
                            else {
                                GameResults.Add(ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString() + ", " + ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString());
                            }
                        }
                        else {
                            if (Games[i].Innings > 9) {
                                GameResults.Add(ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString() + ", " + ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString() + " (" + Games[i].Innings.ToString() + ")");
                            }
                            else {
                                GameResults.Add(ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString() + ", " + ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString());
                            }
                        }
                    }
                }
                // When no game matched today, the yesterday heading is added even if no game below
                // matches it, giving a list holding only that heading.
                if (TodayCheck == false) {
                    GameResults.Add("Yesterday's Results");
                    for (int i = CurrentGame - 1; i >= 0; i--) {
                        // Same backward scan, league test and line format as the today loop,
                        // matching the previous calendar day's date.
                        if (Games[i].Date == YesterDate && (LeagToUse == "" || (ReturnTeam(Games[i].Visitor).League == LeagToUse) || (ReturnTeam(Games[i].Home).League == LeagToUse))) {
                            if (Games[i].VisitorScore > Games[i].HomeScore) {
                                if (Games[i].Innings > 9) {
                                    GameResults.Add(ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString() + ", " + ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString() + " (" + Games[i].Innings.ToString() + ")");
                                }
                                else {
                                    GameResults.Add(ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString() + ", " + ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString());
                                }
                            }
                            else {
                                if (Games[i].Innings > 9) {
                                    GameResults.Add(ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString() + ", " + ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString() + " (" + Games[i].Innings.ToString()+")");
                                }
                                else {
                                    GameResults.Add(ReturnTeam(Games[i].Home).City + " " + Games[i].HomeScore.ToString() + ", " + ReturnTeam(Games[i].Visitor).City + " " + Games[i].VisitorScore.ToString());
                                }
                            }
                        }
                    }
                }
            }
            return GameResults;
        }
    }
}
