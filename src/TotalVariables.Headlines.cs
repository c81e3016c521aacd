/*
 * Builds the day's headline text from the previous day's player and pitcher rows in the SQLite
 * tables, the season totals in Statistics and the StandingsOverTime history, and writes it to a
 * text file beside the season data. The single method runs in a fixed order: it shows a wait
 * cursor, refreshes StandingsOverTime when Statistics.AsPlayed is set, then appends batter lines,
 * pitcher lines, team streak and standings lines and, on Mondays, the weekly award lines. Every
 * step appends to one local string, so the order of the sections is the order of the lines in the
 * output. The standings lookups through SpecificEntry depend on the refresh at the start having
 * run first.
 */
using scoreboard_2019.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// TodaysDate must be an eight-digit yyyyMMdd string, because every date below is parsed
        /// from it with ParseExact and a different shape throws FormatException. "Yesterday"
        /// throughout means the day before TodaysDate, not the day before the system clock. The
        /// result is not returned; it is written to DataPath + "\" + Statistics.FileName +
        /// "headlines.txt", which replaces any earlier file of that name.
        /// </summary>
        public void UpdateHeadlines(string TodaysDate)
        {
            //check to see if standings over time is populated. they won't be if we're scoring in real time
            //therefore, we need to run a mock update to populate before outputting headlines
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The cursor is set through the dispatcher because only the UI thread may change
                // it. Invoke blocks until it is done, and the end of this method clears it again.
                Mouse.OverrideCursor = Cursors.Wait;
            }));
            // The refresh uses the date of the game at Statistics.CurrentGame, not TodaysDate. It
            // must run before the batter and team sections, which read StandingsOverTime through
            // SpecificEntry to find opponents, scores, places and games behind.
            if (Statistics.AsPlayed)
            {
                UpdateStandingsOverTime(Statistics.Games[Statistics.CurrentGame].Date);
            }

            // Each headline below is appended to this string and normally ends with "\n", so the
            // file holds the title line followed by one headline per line.
            string headlines = "Today's Headlines" + "\n";

            // ParseExact is given a null format provider, so the current culture is used. Each
            // date below re-parses the same string and then shifts it by whole days, so all the
            // dates share one base.
            DateTime todaysDateTime = DateTime.ParseExact(TodaysDate, "yyyyMMdd", null);
            DateTime aWeekAgoDateTime = DateTime.ParseExact(TodaysDate, "yyyyMMdd", null).AddDays(-7);
            DateTime yesterdayDateTime = DateTime.ParseExact(TodaysDate, "yyyyMMdd", null).AddDays(-1);

            // This eight-digit string is the key for both game-data queries and for every
            // SpecificEntry lookup of the previous day's standings.
            string yesterday = yesterdayDateTime.ToString("yyyyMMdd");
            string aWeekAgo = aWeekAgoDateTime.ToString("yyyyMMdd");


            // The date goes into the statement unquoted. Rows whose playerAbbr is 'PITCHER' are
            // left out. With GROUP BY playerAbbr and no aggregate functions, SQLite returns one
            // row per player, taking the other column values from one of that player's rows, so
            // two rows for one player on that date produce only one set of numbers.
            string sqlStatement = "select playerAbbr, teamAbbr, oppAbbr, battingHits, battingDoubles, battingTriples, battingHomeRuns, battingSBs, battingRBIs, battingRuns, battingABFactor from PlayerGameData where gameDate = " + yesterday + " and playerAbbr != 'PITCHER' GROUP BY playerAbbr";

            // No named parameters are passed, because the date is already written into the
            // statement. Each model in the list carries the batting totals selected above for one
            // player.
            List<BatterGameDataModel> batterGameData = SqliteDataAccess.LoadData<BatterGameDataModel>(this, sqlStatement, new Dictionary<string, object>(), "Default").ToList();

            // The feat checks form one else-if chain, so each batter gets at most one feat
            // headline, chosen by this order of precedence: cycle, two or more homers, five RBIs,
            // two steals, three runs, five hits. The league-leader checks after the chain are
            // separate ifs and can add more lines for the same batter.
            foreach (BatterGameDataModel p in batterGameData)
            {
                // A player missing any one extra-base hit type, or a single, falls through to the
                // lower checks. A cycle that also includes 2 homers gets only the cycle headline.
                if (p.battingDoubles >= 1 && p.battingTriples >= 1 && p.battingHomeRuns >= 1 && p.battingHits > p.battingDoubles + p.battingTriples + p.battingHomeRuns)
                {
                    if (p.battingHits > p.battingDoubles + p.battingTriples + p.battingHomeRuns)
                    {
                        //great, that's an extra-base hit, and then some
                        SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                        // Player and team are looked up from the abbreviations in the game row. If
                        // either lookup returns null, that batter gets no feat headline, and the
                        // chain does not fall through to a lower feat.
                        SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                        if (thisPlayer != null && thisTeam != null)
                        {
                            // The team is named by either "the " plus its nickname or by its city.
                            // The opponent clause that follows supplies the line's closing
                            // newline.
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " of " + Helper.ReturnRandomString(new string[] { "the " + thisTeam.NickName, thisTeam.City }) + Helper.ReturnRandomString(new string[] { " had a day for the ages ", " will remember this one for a while ", " had a career-defining game ", " will be able to tell his grandchildren " }) + "as he hit for the cycle ";

                            //just using this to find the opponent
                            StandingsOverTimeEntry specificEntry = SpecificEntry(yesterday, p.teamAbbr);

                            if (specificEntry != null)
                            {
                                // The opponent comes from the standings entry's oppAbbr rather
                                // than from the batter row's oppAbbr, so it depends on
                                // StandingsOverTime having an entry for this team on that date.
                                SeasonClass.Team oppTeam = Statistics.ReturnTeam(specificEntry.oppAbbr);

                                if (oppTeam != null)
                                {
                                    // A strictly higher score counts as a win. A tie therefore
                                    // takes the loss wording.
                                    if (specificEntry.score > specificEntry.oppScore)
                                    {
                                        headlines += Helper.ReturnRandomString(new string[] { " in a win over ", " in a victory over " }) + Helper.ReturnRandomString(new string[] { oppTeam.City + "\n", "the " + oppTeam.NickName + "\n" });
                                    }
                                    else
                                    {
                                        // The loss score puts the opponent's runs first, so the
                                        // winning total leads. For example, score 3 and oppScore 5
                                        // give " in a 5-3 loss to " followed by the opponent's
                                        // city.
                                        headlines += Helper.ReturnRandomString(new string[] { " in a " + specificEntry.oppScore + "-" + specificEntry.score + " loss to " + oppTeam.City + "\n", " in a loss to " + oppTeam.City + "\n" });
                                    }
                                }
                            }
                        }
                    }
                }
                else if (p.battingHomeRuns >= 2)
                {
                    //2+ HRs
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    if (thisPlayer != null && thisTeam != null)
                    {
                        // The count comes from the game row. For example, battingHomeRuns 3 yields
                        // the player's name, a verb, "3", a word for home runs, and " for " plus
                        // the team city. The last call has a single choice, so it always returns "
                        // for " plus the city.
                        headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "smashes", "mashes", "launches", "whacks", "hits", "went yard with", "swats", "slams", "crushes", "blasts", "belts" }) + " " + p.battingHomeRuns + " " + Helper.ReturnRandomString(new string[] { "homeruns", "four-baggers", "HRs", "bombs", "dingers", "homeruns", "long balls", "salamis", "taters" }) + Helper.ReturnRandomString(new string[] { " for " + thisTeam.City });

                        // The opponent lookup goes through the standings for the previous day, as
                        // in the cycle branch. Here oppTeam starts as null so that one check below
                        // covers both a missing entry and a missing team.
                        StandingsOverTimeEntry specificEntry = SpecificEntry(yesterday, p.teamAbbr);
                        SeasonClass.Team oppTeam = null;
                        if (specificEntry != null)
                        {
                            oppTeam = Statistics.ReturnTeam(specificEntry.oppAbbr);
                        }
                        // oppTeam is only set inside the null check on specificEntry. A non-null
                        // oppTeam therefore means specificEntry is also non-null, so its scores
                        // can be read below.
                        if (oppTeam != null)
                        {
                            if (specificEntry.score > specificEntry.oppScore)
                            {
                                // A win is described either by naming the opponent or by the score
                                // with this team's runs first. For example, score 6 and oppScore 2
                                // give "6-2".
                                headlines += Helper.ReturnRandomString(new string[] { Helper.ReturnRandomString(new string[] { " in a win over ", " in a victory over " }) + Helper.ReturnRandomString(new string[] { oppTeam.City + "\n", "the " + oppTeam.NickName + "\n" }), " in a  " + specificEntry.score + "-" + specificEntry.oppScore + " " + Helper.ReturnRandomString(new string[] { "victory", "win" }) + "\n" });
                            }
                            else
                            {
                                headlines += Helper.ReturnRandomString(new string[] { " in a " + specificEntry.oppScore + "-" + specificEntry.score + " loss to " + oppTeam.City + "\n", " in a loss to " + oppTeam.City + "\n" });
                            }
                        }
                    }
                }
                else if (p.battingRBIs >= 5)
                {
                    //5 RBIs
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    if (thisPlayer != null && thisTeam != null)
                    {
                        // Reached only when the batter had fewer than two homers and did not hit
                        // for the cycle. The RBI count is printed as stored, for example 6.
                        headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "collects", "picks up", "drives in" }) + " " + p.battingRBIs + " " + Helper.ReturnRandomString(new string[] { "RBIs", "RBIs", "base-knocks", "RBIs", "RBIs" }) + " for " + thisTeam.City;

                        StandingsOverTimeEntry specificEntry = SpecificEntry(yesterday, p.teamAbbr);
                        if (specificEntry != null)
                        {
                            SeasonClass.Team oppTeam = Statistics.ReturnTeam(specificEntry.oppAbbr);
                            if (oppTeam != null)
                            {
                                if (specificEntry.score > specificEntry.oppScore)
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { Helper.ReturnRandomString(new string[] { " in a win over ", " in a victory over " }) + Helper.ReturnRandomString(new string[] { oppTeam.City + "\n", "the " + oppTeam.NickName + "\n" }), " in a  " + specificEntry.score + "-" + specificEntry.oppScore + " " + Helper.ReturnRandomString(new string[] { "victory", "win" }) + "\n" });
                                }
                                else
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { " in a " + specificEntry.oppScore + "-" + specificEntry.score + " loss to " + oppTeam.City + "\n", " in a loss to " + oppTeam.City + "\n" });
                                }
                            }
                        }
                    }
                }
                else if (p.battingSBs >= 2)
                {
                    //2 SBs
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    if (thisPlayer != null && thisTeam != null)
                    {
                        // The optional prefix list includes "" several times, and one entry
                        // repeats the player's first name, for example "Name being Name: ". The
                        // steal count comes from the game row.
                        headlines += Helper.ReturnRandomString(new string[] { "Thief: ", "", "", "Speed demon: ", "Speed kills: ", "Stop, thief! ", "", "", "Highway Robbery: ", thisPlayer.FirstName + " being " + thisPlayer.FirstName + ": ", "Speed Merchant: ", "Man of Steal: " }) + thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "collects", "scores", "tallies", "picks up" }) + " " + p.battingSBs + " stolen bases for " + thisTeam.City;

                        StandingsOverTimeEntry specificEntry = SpecificEntry(yesterday, p.teamAbbr);
                        if (specificEntry != null)
                        {
                            SeasonClass.Team oppTeam = Statistics.ReturnTeam(specificEntry.oppAbbr);
                            if (oppTeam != null)
                            {
                                if (specificEntry.score > specificEntry.oppScore)
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { Helper.ReturnRandomString(new string[] { " in a win over ", " in a victory over " }) + Helper.ReturnRandomString(new string[] { oppTeam.City + "\n", "the " + oppTeam.NickName + "\n" }), " in a " + specificEntry.score + "-" + specificEntry.oppScore + " " + Helper.ReturnRandomString(new string[] { "victory", "win" }) + "\n" });
                                }
                                else
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { " in a " + specificEntry.oppScore + "-" + specificEntry.score + " loss to " + oppTeam.City + "\n", " in a loss to " + oppTeam.City + "\n" });
                                }
                            }
                        }
                    }
                }
                else if (p.battingRuns >= 3)
                {
                    //3 Runs
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    if (thisPlayer != null && thisTeam != null)
                    {
                        // Reached only when no higher feat applied. The outer choice picks between
                        // "collects/scores N runs" and "scores N times", with N taken from
                        // battingRuns.
                        headlines += Helper.ReturnRandomString(new string[] { "Scoring machine: ", "", "", "", "" }) + thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { Helper.ReturnRandomString(new string[] { "collects", "scores" }) + " " + p.battingRuns + " runs for " + thisTeam.City, Helper.ReturnRandomString(new string[] { Helper.ReturnRandomString(new string[] { "scores" }) + " " + p.battingRuns + " times for " + thisTeam.City }) });

                        StandingsOverTimeEntry specificEntry = SpecificEntry(yesterday, p.teamAbbr);
                        if (specificEntry != null)
                        {
                            SeasonClass.Team oppTeam = Statistics.ReturnTeam(specificEntry.oppAbbr);
                            if (oppTeam != null)
                            {
                                if (specificEntry.score > specificEntry.oppScore)
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { " in a win over ", " in a victory over " }) + Helper.ReturnRandomString(new string[] { oppTeam.City + "\n", "the " + oppTeam.NickName + "\n" });
                                }
                                else
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { " in a " + specificEntry.oppScore + "-" + specificEntry.score + " loss to " + oppTeam.City + "\n", " in a loss to " + oppTeam.City + "\n" });
                                }
                            }
                        }
                    }
                }
                else if (p.battingHits >= 5)
                {
                    //5 Hits
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    if (thisPlayer != null && thisTeam != null)
                    {
                        // Lowest feat in the chain. Five or more hits reach here only when the
                        // batter also had fewer than 2 homers, 5 RBIs, 2 steals and 3 runs, and
                        // did not hit for the cycle.
                        headlines += Helper.ReturnRandomString(new string[] { "Hit machine: ", "", "", "", "" }) + thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { Helper.ReturnRandomString(new string[] { "collects", "whacks" }) + " " + p.battingHits + " hits for " + thisTeam.City });

                        StandingsOverTimeEntry specificEntry = SpecificEntry(yesterday, p.teamAbbr);
                        if (specificEntry != null)
                        {
                            SeasonClass.Team oppTeam = Statistics.ReturnTeam(specificEntry.oppAbbr);
                            if (oppTeam != null)
                            {
                                if (specificEntry.score > specificEntry.oppScore)
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { " in a win over ", " in a victory over " }) + Helper.ReturnRandomString(new string[] { oppTeam.City + "\n", "the " + oppTeam.NickName + "\n" });
                                }
                                else
                                {
                                    headlines += Helper.ReturnRandomString(new string[] { " in a " + specificEntry.oppScore + "-" + specificEntry.score + " loss to " + oppTeam.City + "\n", " in a loss to " + oppTeam.City + "\n" });
                                }
                            }
                        }
                    }
                }


                //HR leader
                if (p.battingHomeRuns > 0)
                {
                    // Leader checks run for any batter with at least one homer the previous day,
                    // whether or not a feat headline was written. Each Leaders call is indexed at
                    // [0], so it assumes at least one entry is returned.
                    SeasonClass.Player LeadingHRAL = Statistics.Leaders(1, 1, 1)[0];
                    SeasonClass.Player LeadingHRNL = Statistics.Leaders(1, 1, 2)[0];

                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    // Both leaders must be non-null before either is compared, so a missing leader
                    // in one group also suppresses the headline for the other group.
                    if (LeadingHRAL != null && LeadingHRNL != null && thisPlayer != null && thisTeam != null)
                    {
                        // The match is by player abbreviation only. The team is not compared, so
                        // two players who share an abbreviation on different teams would both
                        // match.
                        if (p.playerAbbr == LeadingHRAL.Abbreviation)
                        {
                            // The ordinal is built from the leader's season HomeRuns total, not
                            // from the previous day's count. For example, a season total of 23
                            // passes 23 to Helper.Ordinal, whatever number the player hit that
                            // day.
                            headlines += Helper.ReturnRandomString(new string[] { "Kaboom: ", "", "", "", "", "it's gone: " }) + thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "smashes", "mashes", "launches", "clubs" }) + Helper.ReturnRandomString(new string[] { " his league-leading ", " his AL-best " }) + Helper.Ordinal(LeadingHRAL.HomeRuns) + Helper.ReturnRandomString(new string[] { " homerun ", " HR " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "\n" });
                        }
                        else if (p.playerAbbr == LeadingHRNL.Abbreviation)
                        {
                            headlines += Helper.ReturnRandomString(new string[] { "Kaboom: ", "", "", "", "" }) + thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "smashes", "mashes", "launches", "clubs" }) + Helper.ReturnRandomString(new string[] { " his league-leading ", " his NL-best " }) + Helper.Ordinal(LeadingHRNL.HomeRuns) + Helper.ReturnRandomString(new string[] { " homerun ", " HR " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "\n" });
                        }
                    }
                }

                //RBI leader
                if (p.battingRBIs > 0)
                {
                    // Same pattern as the home-run check, triggered by at least one RBI the
                    // previous day, with the leader's season RBIs used as the ordinal.
                    SeasonClass.Player LeadingRBIAL = Statistics.Leaders(1, 2, 1)[0];
                    SeasonClass.Player LeadingRBINL = Statistics.Leaders(1, 2, 2)[0];

                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    if (LeadingRBIAL != null && LeadingRBINL != null && thisPlayer != null && thisTeam != null)
                    {
                        // The second comparison is reached only when the player is not the first
                        // leader, so at most one RBI leader line is written per batter.
                        if (p.playerAbbr == LeadingRBIAL.Abbreviation)
                        {
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "collects", "drives in", "picks up", "adds" }) + Helper.ReturnRandomString(new string[] { " his league-leading ", " his AL-best " }) + Helper.Ordinal(LeadingRBIAL.RBIs) + Helper.ReturnRandomString(new string[] { " RBI ", " run batted in ", " RBI ", " base-knock ", " RBI " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "\n" });
                        }
                        else if (p.playerAbbr == LeadingRBINL.Abbreviation)
                        {
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "collects", "drives in", "picks up", "adds" }) + Helper.ReturnRandomString(new string[] { " his league-leading ", " his NL-best " }) + Helper.Ordinal(LeadingRBINL.RBIs) + Helper.ReturnRandomString(new string[] { " RBI ", " run batted in ", " RBI ", " base-knock ", " RBI " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "\n" });
                        }
                    }
                }

                //Stolen Base leader
                if (p.battingSBs > 0)
                {
                    // Same pattern for stolen bases, triggered by at least one steal the previous
                    // day.
                    SeasonClass.Player LeadingSBAL = Statistics.Leaders(1, 3, 1)[0];
                    SeasonClass.Player LeadingSBNL = Statistics.Leaders(1, 3, 2)[0];

                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);

                    if (LeadingSBAL != null && LeadingSBNL != null && thisPlayer != null && thisTeam != null)
                    {
                        if (p.playerAbbr == LeadingSBAL.Abbreviation)
                        {
                            string teamPrefix = "";

                            // Only the team abbreviation "PIT" gets the extra prefix option. That
                            // list is mostly "", so the prefix is often empty even for that team.
                            if (p.teamAbbr == "PIT")
                            {
                                teamPrefix = Helper.ReturnRandomString(new string[] { "Pittsburgh Stealer: ", "", "", "", "", "" });
                            }
                            else
                            {
                                teamPrefix = "";
                            }

                            headlines += teamPrefix + thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "collects", "notches", "picks up", "records" }) + Helper.ReturnRandomString(new string[] { " his league-leading ", " his AL-best " }) + Helper.Ordinal(LeadingSBAL.SBs) + Helper.ReturnRandomString(new string[] { " SB ", " stolen base ", " SB ", " stolen base ", " SB " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "\n" });
                        }
                        else if (p.playerAbbr == LeadingSBNL.Abbreviation)
                        {
                            string teamPrefix = "";

                            // Repeats the prefix choice for the second leader branch, so both
                            // branches give the same optional prefix.
                            if (p.teamAbbr == "PIT")
                            {
                                teamPrefix = Helper.ReturnRandomString(new string[] { "Pittsburgh Stealer: ", "", "", "", "", "" });
                            }
                            else
                            {
                                teamPrefix = "";
                            }

                            headlines += teamPrefix + thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "collects", "notches", "picks up", "records" }) + Helper.ReturnRandomString(new string[] { " his league-leading ", " his NL-best " }) + Helper.Ordinal(LeadingSBNL.SBs) + Helper.ReturnRandomString(new string[] { " SB ", " stolen base ", " SB ", " stolen base ", " SB " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "\n" });
                        }
                    }
                }
            }

            // Same date filter and one-row-per-player grouping as the batter query, but it reads
            // PitcherGameData and selects the pitching totals used in the checks below.
            sqlStatement = "select playerAbbr, teamAbbr, oppAbbr, pitchingStrikeOuts, pitchingWins, pitchingLosses, pitchingInnings, pitchingRuns, pitchingWalks, pitchingHits from PitcherGameData where gameDate = " + yesterday + " and playerAbbr != 'PITCHER' GROUP BY playerAbbr";

            List<PitcherGameDataModel> pitcherGameData = SqliteDataAccess.LoadData<PitcherGameDataModel>(this, sqlStatement, new Dictionary<string, object>(), "Default").ToList();
            // The strikeout check and the perfect-game, no-hitter, win and loss chain are separate
            // ifs, so one pitcher can get a strikeout line and a second line from the chain.
            foreach (PitcherGameDataModel p in pitcherGameData)
            {

                // The threshold is strict, so the line needs 8 or more strikeouts. For example, 8
                // qualifies and 7 does not.
                if (p.pitchingStrikeOuts > 7)
                {
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);
                    SeasonClass.Team thisOppTeam = Statistics.ReturnTeam(p.oppAbbr);

                    // The opponent here comes from the pitcher row's oppAbbr, not from the
                    // standings, so these lines do not depend on StandingsOverTime.
                    if (thisPlayer != null && thisTeam != null && thisOppTeam != null)
                    {
                        // With a win, or with no decision, the line uses neutral wording. Only a
                        // loss adds the losing clause.
                        if (p.pitchingWins > 0)
                        {
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "strikes out", "Ks" }) + " " + p.pitchingStrikeOuts + " " + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "against the " + thisOppTeam.NickName + "\n", thisOppTeam.NickName + "\n" });
                        }
                        else if (p.pitchingLosses > 0)
                        {
                            // Used when the pitcher took the loss. The wording names this team and
                            // then the team that beat it.
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "struck out", "strikes out", "Ks" }) + " " + p.pitchingStrikeOuts + " " + Helper.ReturnRandomString(new string[] { "for the " + thisTeam.NickName + " ", "for " + thisTeam.City + " " }) + Helper.ReturnRandomString(new string[] { "in a loss against", "but got the loss against", "but lost to" }) + Helper.ReturnRandomString(new string[] { " the " + thisOppTeam.NickName + "\n", " " + thisOppTeam.City + "\n" });
                        }
                        else
                        {
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "strikes out", "Ks" }) + " " + p.pitchingStrikeOuts + " " + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n", "against the " + thisOppTeam.NickName + "\n", thisOppTeam.NickName + "\n" });

                        }
                    }
                }
                // Needs a win, at least 9 innings, no hits and no walks. This is the first test in
                // the chain, so a game that meets it gets only the perfect-game line and no
                // win-streak line.
                if (p.pitchingWins > 0 && p.pitchingInnings >= 9 && p.pitchingHits == 0 && p.pitchingWalks == 0)
                {
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);
                    SeasonClass.Team thisOppTeam = Statistics.ReturnTeam(p.oppAbbr);

                    if (thisPlayer != null && thisTeam != null && thisOppTeam != null)
                    {
                        headlines += Helper.ReturnRandomString(new string[] { "Perfection: ", "He's perfect: ", "Perfect Game: " }) + Helper.ReturnRandomString(new string[] { thisPlayer.FirstName + " " + thisPlayer.LastName + " " }) + Helper.ReturnRandomString(new string[] { "tosses ", "throws " }) + Helper.ReturnRandomString(new string[] { "a perfect game " }) + Helper.ReturnRandomString(new string[] { "for the " + thisTeam.NickName + " ", "for " + thisTeam.City + " " }) + Helper.ReturnRandomString(new string[] { "against the " + thisOppTeam.NickName + "\n", "against " + thisOppTeam.City + "\n", "\n" });
                    }
                }
                else if (p.pitchingWins > 0 && p.pitchingInnings >= 9 && p.pitchingHits == 0)
                {
                    // Reached when the game had a win, 9 or more innings and no hits but at least
                    // one walk, so the no-hitter wording is used instead.
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);
                    SeasonClass.Team thisOppTeam = Statistics.ReturnTeam(p.oppAbbr);

                    if (thisPlayer != null && thisTeam != null && thisOppTeam != null)
                    {
                        headlines += Helper.ReturnRandomString(new string[] { "No Hitter! " }) + Helper.ReturnRandomString(new string[] { thisPlayer.FirstName + " " + thisPlayer.LastName + " " }) + Helper.ReturnRandomString(new string[] { "tosses ", "throws " }) + Helper.ReturnRandomString(new string[] { "a no-hitter " }) + Helper.ReturnRandomString(new string[] { "for the " + thisTeam.NickName + " ", "for " + thisTeam.City + " " }) + Helper.ReturnRandomString(new string[] { "against the " + thisOppTeam.NickName + "\n", "against " + thisOppTeam.City + "\n", "\n" });
                    }
                }
                else if (p.pitchingWins > 0)
                {
                    // This query has no date filter and reads every row for this pitcher, newest
                    // team game first. It binds @playerAbbr from the dictionary rather than
                    // building the value into the text.
                    sqlStatement = "select playerAbbr, teamAbbr, oppAbbr, pitchingStrikeOuts, pitchingWins, pitchingLosses, pitchingEarnedRuns, pitchingInnings, teamGameNumber from PitcherGameData where playerabbr == @playerAbbr order by teamGameNumber DESC";
                    List<PitcherGameDataModel> pitcherData = SqliteDataAccess.LoadData<PitcherGameDataModel>(this, sqlStatement, new Dictionary<string, object> { { "playerAbbr", p.playerAbbr } }, "Default").ToList();
                    int consecutiveWins = 0;
                    int earnedRuns = 0;
                    int inningsPitched = 0;
                    // Walking from the newest game, each win adds to the streak, its earned runs
                    // and its innings. A loss ends the walk, and a game with neither a win nor a
                    // loss is skipped without breaking the streak. For example, the sequence W, no
                    // decision, W, W, W, L gives consecutiveWins 4.
                    foreach (PitcherGameDataModel game in pitcherData)
                    {
                        if (game.pitchingWins > 0)
                        {
                            consecutiveWins++;
                            earnedRuns += game.pitchingEarnedRuns;
                            inningsPitched += game.pitchingInnings;
                        }
                        else if (game.pitchingLosses > 0)
                        {
                            break;
                        }
                    }
                    SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                    SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);
                    SeasonClass.Team oppTeam = Statistics.ReturnTeam(p.oppAbbr);


                    if (thisPlayer != null && thisTeam != null && oppTeam != null)
                    {
                        // The team's games played are taken from its season record. They are used
                        // only in the pace check below, when there is no hot streak.
                        int numberOfGames = thisTeam.Wins + thisTeam.Losses;

                        // Strictly more than 3 consecutive wins, so a streak of 4 or more
                        // qualifies.
                        if (consecutiveWins > 3)
                        {
                            // The cast to float comes before the multiply and divide, so the
                            // division is done in floating point. For example, 5 earned runs in 30
                            // innings gives 5 * 9 / 30 = 1.50. Without the cast, integer division
                            // would drop the fraction.
                            float era = (float)earnedRuns * 9 / inningsPitched;
                            string streakDetail;
                            // The detail is chosen by earned runs: more than one uses the plural
                            // "runs", exactly one uses the singular "run", and zero uses the
                            // no-runs sentence, which never shows the ERA.
                            if (earnedRuns > 1)
                            {
                                streakDetail = Helper.ReturnRandomString(new string[] { ". He has a " + era.ToString("0.00") + " ERA " + Helper.ReturnRandomString(new string[] { "in that span.\n", "during the streak.\n" }), ". He's given up " + earnedRuns + " earned runs in " + inningsPitched + " innings during his streak.\n" });
                            }
                            else if (earnedRuns == 1)
                            {
                                streakDetail = Helper.ReturnRandomString(new string[] { ". He has a " + era.ToString("0.00") + " ERA " + Helper.ReturnRandomString(new string[] { "in that span.\n", "during the streak.\n" }), ". He's given up " + earnedRuns + " earned run in " + inningsPitched + " innings during his streak.\n" });
                            }
                            else
                            {
                                streakDetail = ". He hasn't allowed a run in " + inningsPitched + " innings.\n";
                            }
                            headlines += Helper.ReturnRandomString(new string[] { "RED HOT: ", "Flying high: ", "On a roll: ", "Hot streak: ", "", "", "" });
                            // The record in parentheses is the player's season Wins and Losses.
                            // The sentence ends with either ".\n" or streakDetail, which supplies
                            // its own leading period and newline.
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "", "(" + thisPlayer.Wins + "-" + thisPlayer.Losses + ") " }) + Helper.ReturnRandomString(new string[] { "collected", "tallied", "picked up", "recorded", "registered", "notched" }) + " his " + Helper.Ordinal(consecutiveWins) + Helper.ReturnRandomString(new string[] { " consecutive victory ", " win in a row " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City, "for the " + thisTeam.NickName }) + Helper.ReturnRandomString(new string[] { ".\n", streakDetail });
                        }
                        else if (thisPlayer.Wins > numberOfGames / 8 && thisPlayer.Wins > 5)
                        {
                            // Reached when the streak is 3 or less and the pitcher's season wins
                            // exceed both one eighth of the team's games and 5. numberOfGames / 8
                            // is integer division. For example, 80 games gives 10, so 11 wins are
                            // needed. At 24 games the limit is 3, so the "more than 5" rule
                            // decides instead.
                            headlines += Helper.ReturnRandomString(new string[] { "Rolling Along: ", "Can he keep it up? ", "On a roll: ", "", "", "Great pace: ", "on his way: ", "", "Having a good year: ", "Keep it up: ", "Rollin': " });

                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "records", "tallies", "picks up", "scores", "registers", "captures", "notches", "adds" }) + " his " + Helper.Ordinal(thisPlayer.Wins) + Helper.ReturnRandomString(new string[] { " win", " victory", " win", " victory", " triumph" }) + Helper.ReturnRandomString(new string[] { " of the year ", " of the season " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City + "\n", "for the " + thisTeam.NickName + "\n" });
                        }
                    }
                }
                else if (p.pitchingLosses > 0)
                {
                    // Same full-history query as the win branch. Reached only when the pitcher did
                    // not record a win in the previous day's row.
                    sqlStatement = "select playerAbbr, teamAbbr, oppAbbr, pitchingStrikeOuts, pitchingWins, pitchingLosses, pitchingEarnedRuns, pitchingInnings, teamGameNumber from PitcherGameData where playerabbr == @playerAbbr order by teamGameNumber DESC";
                    List<PitcherGameDataModel> pitcherData = SqliteDataAccess.LoadData<PitcherGameDataModel>(this, sqlStatement, new Dictionary<string, object> { { "playerAbbr", p.playerAbbr } }, "Default").ToList();
                    int consecutiveLosses = 0;
                    int earnedRuns = 0;
                    int inningsPitched = 0;
                    // Mirror of the win loop: losses extend the streak, a win ends it, and
                    // no-decision games are skipped.
                    foreach (PitcherGameDataModel game in pitcherData)
                    {
                        if (game.pitchingLosses > 0)
                        {
                            consecutiveLosses++;
                            earnedRuns += game.pitchingEarnedRuns;
                            inningsPitched += game.pitchingInnings;
                        }
                        else if (game.pitchingWins > 0)
                        {
                            break;
                        }
                    }
                    // Strictly more than 4, so five or more consecutive losses produce a headline.
                    if (consecutiveLosses > 4)
                    {
                        SeasonClass.Player thisPlayer = Statistics.ReturnPlayer(p.playerAbbr, p.teamAbbr);
                        SeasonClass.Team thisTeam = Statistics.ReturnTeam(p.teamAbbr);
                        SeasonClass.Team oppTeam = Statistics.ReturnTeam(p.oppAbbr);

                        // Computed with the same float arithmetic as the win-streak ERA. For
                        // example, 20 earned runs over 25 innings gives 7.20.
                        float era = (float)earnedRuns * 9 / inningsPitched;
                        if (thisPlayer != null && thisTeam != null && oppTeam != null)
                        {
                            string slumpString;

                            // Only the team abbreviation "HOU" gets the special prefix list, and
                            // that list is mostly "".
                            if (thisTeam.Abbreviation == "HOU")
                            {
                                slumpString = Helper.ReturnRandomString(new string[] { "Houston, we have a problem: ", "", "", "", "", "" });
                            }
                            else
                            {
                                slumpString = "";
                            }
                            // An empty slumpString covers both other teams and a Houston pick that
                            // came out "". In either case a prefix is taken from the general list,
                            // so Houston never gets two prefixes.
                            if (slumpString == "")
                            {
                                headlines += Helper.ReturnRandomString(new string[] { "SLUMP: ", "UH OH: ", "", "", "Not good: ", "", "Ugh: ", "", "Grasping at straws: ", "looking for answers: ", "Lost confidence? ", "What's Wrong? ", "Only getting worse: ", "Frustrating: ", "Can't get much worse: " });
                            }
                            else
                            {
                                headlines += slumpString;
                            }
                            // Ends either with a plain period and newline or with the ERA over the
                            // losing streak, formatted to two decimals.
                            headlines += thisPlayer.FirstName + " " + thisPlayer.LastName + " " + Helper.ReturnRandomString(new string[] { "collected his ", "tallied his ", "suffered his ", "was charged with his ", "suffered through his " }) + Helper.Ordinal(consecutiveLosses) + Helper.ReturnRandomString(new string[] { " consecutive loss ", " loss in a row ", " consecutive defeat " }) + Helper.ReturnRandomString(new string[] { "for " + thisTeam.City, "for the " + thisTeam.NickName }) + Helper.ReturnRandomString(new string[] { ".\n", ".  He has a " + era.ToString("0.00") + " ERA" + Helper.ReturnRandomString(new string[] { " in that span.\n", " during the streak.\n", " during that time.\n" }) });
                        }
                    }
                }
            }
            // Covers every team in Statistics.Teams, not only teams that played the previous day,
            // so a long streak is reported again each day it stays above the limit.
            foreach (SeasonClass.Team team in Statistics.Teams)
            {
                //overall idea is to write a 'has happen' in one random way if they just had it happen and a random way if they currently have it
                if (team.Streak > 5)
                {
                    // A Streak above 5 is reported with winning wording, so 6 or more games
                    // qualify.
                    headlines += Helper.ReturnRandomString(new string[] { team.City + " sees their winning streak extend to " + team.Streak + " games\n", team.City + "'s winning streak hits " + team.Streak + " games\n", "Rolling: " + team.NickName + " winning streak hits " + team.Streak + "\n", "red hot: " + team.NickName + " winning streak hits " + team.Streak + "\n", "Ain't no stoppin' them: " + team.City + "'s win streak at " + team.Streak + " games\n", team.City + " continues their winning ways as their streak moves to " + team.Streak + " games\n", "The " + team.NickName + " are flying high on a " + team.Streak + " game win streak\n", team.City + " just keeps on winning -- their streak hits " + team.Streak + " games\n", "The " + team.NickName + " have won " + team.Streak + " games in a row\n", "Keep it goin'!: The " + team.NickName + " have won " + team.Streak + " games in a row\n", "Unstoppable: The " + team.NickName + " have won " + team.Streak + " games in a row\n" });
                }
                if (team.Streak < -5)
                {
                    // A Streak below -5 is reported with losing wording. Math.Abs turns the count
                    // positive for display, so -7 reads as 7 games or "7th" loss through
                    // Helper.Ordinal.
                    headlines += Helper.ReturnRandomString(new string[] { team.City + " sees their loss streak extend to " + Math.Abs(team.Streak) + " games\n", team.City + "'s losing streak hits " + Math.Abs(team.Streak) + " games\n", team.City + " is mired in a " + Math.Abs(team.Streak) + " game losing streak\n", "The " + team.NickName + " are mired in a " + Math.Abs(team.Streak) + " game losing streak\n", "The " + team.NickName + " have lost " + Math.Abs(team.Streak) + " games in a row\n", "Slumping " + team.City + " suffers their " + Helper.Ordinal(Math.Abs(team.Streak)) + " loss in a row\n", "Doldrums: " + team.City + " suffers their " + Helper.Ordinal(Math.Abs(team.Streak)) + " loss in a row\n", "That's " + Math.Abs(team.Streak) + ": " + team.NickName + " losing streak continues\n", "The " + team.NickName + " drop their " + Helper.Ordinal(Math.Abs(team.Streak)) + " in a row\n", "Slump: " + team.City + " extend their losing streak to " + Math.Abs(team.Streak) + "\n" });
                }

                // Runs only when AsPlayed, the same flag under which UpdateHeadlines first
                // updates StandingsOverTime. entryToday holds the standings for yesterday and
                // entryYesterday those for two days before TodaysDate. A team gets no line if
                // either lookup returns null.
                if (Statistics.AsPlayed)
                {
                    // The entry keyed by yesterday holds the standings after the previous day's
                    // games.
                    StandingsOverTimeEntry entryToday = SpecificEntry(yesterday, team.Abbreviation);
                    DateTime beforeYesterdayDateTime = DateTime.ParseExact(TodaysDate, "yyyyMMdd", null).AddDays(-2);

                    string beforeYesterday = beforeYesterdayDateTime.ToString("yyyyMMdd");
                    // The date two days back is parsed fresh from TodaysDate, so it stays
                    // consistent with yesterday even across month or year boundaries.
                    StandingsOverTimeEntry entryYesterday = SpecificEntry(beforeYesterday, team.Abbreviation);

                    if (entryYesterday != null && entryToday != null)
                    {
                        // Moving from a place greater than 1 to place 1 between the two entries
                        // counts as taking first. The optional score clause prints this team's
                        // score first.
                        if (entryYesterday.place > 1 && entryToday.place == 1)
                        {
                            headlines += Helper.ReturnRandomString(new string[] { team.City ?? "", team.NickName ?? "" }) + Helper.ReturnRandomString(new string[] { " back in first ", " take over first place ", " takes over the top spot " }) + Helper.ReturnRandomString(new string[] { "", "in the " + entryToday.league + "-" + entryToday.division }) + Helper.ReturnRandomString(new string[] { "\n", " with a " + entryToday.score + "-" + entryToday.oppScore + " victory\n" });
                        }
                        else if (entryToday.place == 1)
                        {
                            // The team's whole standings history is scanned. The smallest
                            // gamesBehind marks its best position, which for a leader means the
                            // largest lead, since the lead is shown below through Math.Abs.
                            List<StandingsOverTimeEntry> teamHistory = StandingsOverTime.Where(s => s.teamAbbr == team.Abbreviation).ToList();
                            float minValue = teamHistory.Min(x => x.gamesBehind);
                            List<StandingsOverTimeEntry> topSpots = (from x in teamHistory where x.gamesBehind == minValue orderby x.dateOfEntry descending select x).ToList();
                            // A headline is written only when the best value occurs exactly once
                            // and that one entry is the newest, which is today's. For example, a
                            // history of 0, -1.5, -3 followed by -3.5 today qualifies, but a
                            // second -3.5 earlier makes the count 2 and suppresses it.
                            if (topSpots.Count() == 1 && entryToday.dateOfEntry == topSpots[0].dateOfEntry)
                            {
                                // Math.Abs turns the stored gamesBehind into the lead size, so
                                // -3.5 prints as "3.5 games". The single-choice calls always
                                // return the same text.
                                headlines += Helper.ReturnRandomString(new string[] { team.City + " extends", team.NickName + " extend" }) + Helper.ReturnRandomString(new string[] { " their lead" }) + Helper.ReturnRandomString(new string[] { " to a season high" }) + Helper.ReturnRandomString(new string[] { " " + Math.Abs(entryToday.gamesBehind) + " games" }) + Helper.ReturnRandomString(new string[] { "\n", " with a " + entryToday.score + "-" + entryToday.oppScore + " victory" + "\n", });
                            }
                        }
                    }
                }
            }
            // The weekday comes from TodaysDate, not the system clock. On Mondays, player and
            // pitcher of the week lines for "AL" and "NL" are added after all other headlines, in
            // that order.
            if (todaysDateTime.DayOfWeek == DayOfWeek.Monday)
            {
                headlines += ReturnPlayerOfTheWeek(TodaysDate, "AL");
                headlines += ReturnPlayerOfTheWeek(TodaysDate, "NL");
                headlines += ReturnPitcherOfTheWeek(TodaysDate, "AL");
                headlines += ReturnPitcherOfTheWeek(TodaysDate, "NL");
            }
            // The cursor is cleared before the file is written, so the wait cursor covers only the
            // headline building.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Mouse.OverrideCursor = null;
            }));
            // File.WriteAllText creates the file or overwrites an existing one. The path joins
            // DataPath, a backslash, and the season file name with "headlines.txt" appended
            // directly.
            System.IO.File.WriteAllText(DataPath + @"\" + Statistics.FileName + "headlines.txt", headlines);

        }
    }
}
