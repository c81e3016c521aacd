/*
 * Builds a baseball box score for the two teams in TempTeams and returns it as text or as an HTML
 * page; index 0 is the visiting side and index 1 the home side. It first walks both lineups slot
 * by slot to collect the doubles, triples, home run, stolen base, RBI and error notes, adding
 * season totals from Statistics whenever CurrentSeason is set. It then writes the batter table,
 * line score, notes, pitching rows, pitch counts, attendance and game length into one text. The
 * pitching rows read PitchingList after it is emptied and refilled by FillPitchingStats, with
 * PitchingStateDecisions giving the row count. ReportType 2 swaps the text for a short summary
 * plus BoxScoreParagraphs, ReportType 1 prepends the score line and FirstBoxscoreRecapString, and
 * ReportType 3 builds HTML and sets FirstRecapString and FirstBoxscoreRecapString from recapString
 * for later calls. Estimated pitch counts are written back into the teams' Pitchers entries, so
 * building a box score changes the game data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// ReportType picks the output: 1 and 2 give text, 3 gives HTML, and any other value
        /// returns the plain text box score built in the first part. final marks a finished game:
        /// it removes bad batter entries, adds the Totals, error and LOB lines, and treats the
        /// stored win-loss records as already including this game. Shared fields read here include
        /// TempTeams, Statistics, CurrentSeason, GameStartTime, GameEndTime and recapString.
        /// </summary>
        public string CreateBoxscore(int ReportType, bool final)
        {
            // Starts as null; += treats null as empty text, so the first append simply yields the
            // appended text and no separate initialisation is needed.
            string BoxScore = null;      /* Text boxscore */
            // Width of the pitcher name column in the text pitching table. The pad after a name is
            // gap2 minus the length of the text TrimLength returns, so a 20-character result
            // leaves 7 spaces before the innings figure. The pads of the home-only row and of both
            // pitching headers are also built from it.
            int gap2 = 27;                   /* Spaces between text tables */
            // Filled only late in the method, once the game length is known. The HTML page appends
            // these rows to its recap rows, and the text output does not read them.
            string AttendanceAndTimeRows = null;         /* Attendance and game length rows for the HTML boxscore */
            // Set only in the detailed text format. When it stays null, the ReportType 1
            // concatenation adds nothing for it.
            string BuiltScore = null;    /* Final score lines that lead the recap */
            // style1 goes into almost every HTML cell, style2 into the team banner rows and style3
            // into the title row at the top of the page.
            string style1 = "font:12px sans-serif";      /* Font settings */
            string style2 = "font:14px sans-serif";
            string style3 = "font:16px verdana";
            TempTeams[0].PitchingList.Clear();    /* Clear the pitching list - started off as a safety precaution, if stuff gets left over for some reason. */
            TempTeams[1].PitchingList.Clear();
            // Reused for three different loops: lineup slots in the note loop, one-based row
            // numbers in the pitching loop, and inning cells in the HTML line score.
            int j;                          /* generic Counter */
            // Set as "Name (W-L)" from stored records in the detailed text branch and again in the
            // ReportType 2 and 3 branches. The text batter table does not print it, while the
            // summary rows and the HTML line score do.
            string TeamARecord = "";     /* Team A's record before the game began */
            string TeamBRecord = "";     /* Team B's record before the game began */
            string paddingString = "";   /* This is a general padding string. */
            // Used as the pad of the exhibition pitching header and, in the summary, as the R H E
            // header text.
            string RemainingString = ""; /* Padding and header string */
            string PaddingString2 = "";  /* Just another padding string */
            // Holds the length of the longer lineup. It bounds both the note loop and the text
            // batter rows, so the shorter team is padded with blank halves.
            int totalStringCount = 0;    /* A counter for all of the text */
            // These lists grow across both teams as "Name, " or "Name n, " entries, each ending in
            // a comma and space that is trimmed just before output. An empty list means no player
            // qualified, and its note is left out.
            string DoubleString = "";    /* Doubles list */
            string TripleString = "";    /* Triples list */
            string HRString = "";        /* HR list */
            string SBString = "";        /* Stolen bases list */
            string RBIString1 = "";      /* RBI list */
            string ErrorString = "";     /* Error list */
            // Per-team copies of the same notes. Each element starts as null, and the first +=
            // turns it into the first entry, so a null element afterwards means that team had no
            // such hit.
            string[] DoublesByTeam = new string[2];
            string[] TriplesByTeam = new string[2];
            string[] HRsByTeam = new string[2];
            string[] SBsByTeam = new string[2];
            (string, string) BallparkStuff;
            // A final box score removes the bad batter entries before anything is counted, so every
            // later loop sees the cleaned lineups; one of a game in progress leaves the game sheet's
            // lines, which are still to be credited.
            if (final)
            {
                Helper.RemoveBadBatterData(TempTeams[0]);
                Helper.RemoveBadBatterData(TempTeams[1]);
            }

            // BATTER STATS AND NOTES FOR THE BOX SCORE
            if (TempTeams[0].Hitters.Count > 0 || TempTeams[1].Hitters.Count > 0)
            {
                // Example: 9 away hitters and 11 home hitters give 11, so slots 0 to 10 are
                // visited and the away team is skipped at slots 9 and 10 by the count check
                // inside. Equal counts take the home count, which is the same number.
                if (TempTeams[0].Hitters.Count > TempTeams[1].Hitters.Count)
                {
                    totalStringCount = TempTeams[0].Hitters.Count; // Since the loop below goes through all hitters and pads the smaller list, 
                }
                else         //       we need one total only, with the bigger list. 
                {
                    totalStringCount = TempTeams[1].Hitters.Count;
                }
                // Slot j is the outer loop and team i the inner one, so the shared lists
                // interleave the teams: away slot 0, home slot 0, away slot 1, and so on, rather
                // than grouping each team's players.
                for (j = 0; j < totalStringCount; j++)
                {
                    // /           SECTION OF CODE FOR BALLPLAYER NOTES IN THE SCOREBOARD DATA

                    for (int i = 0; i <= 1; i++)     // This loop will run twice, for each Team
                    {
                        // Keeps the inner reads within the shorter lineup.
                        if (TempTeams[i].Hitters.Count > j)
                        {
                            if (TempTeams[i].Hitters[j].Doubles > 0)    // If 'tis a double hitter!
                            {
                                // Two or more doubles print the game count after the name. A
                                // single double prints the name alone.
                                if (TempTeams[i].Hitters[j].Doubles > 1)   // If the batter has more than one double
                                {
                                    // An empty CurrentSeason means no season data, so no lookup is
                                    // made and no totals are shown: "Name 2, ".
                                    if (CurrentSeason == "")         // For an exhibition game, stats don't matter
                                    {
                                        DoubleString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Doubles.ToString() + ", ";
                                        DoublesByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Doubles.ToString() + ", ";
                                    }
                                    else        // Include season totals
                                    {
                                        // The shown season total is the stored Doubles plus
                                        // today's count. Example: a stored 12 with 2 today gives
                                        // "Name 2 (14), ".
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            DoubleString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Doubles.ToString() + " (" + (temp.Doubles + TempTeams[i].Hitters[j].Doubles).ToString() + "), ";
                                            DoublesByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Doubles.ToString() + " (" + (temp.Doubles + TempTeams[i].Hitters[j].Doubles).ToString() + "), ";
                                        }
                                        else
                                        {
                                            // When the player cannot be found, a modal message box
                                            // is shown and the player is left out of both lists.
                                            // Every note type does its own lookup, so one missing
                                            // player can raise several boxes one after another.
                                            MessageBox.Show("Failure in Boxscore-Doubles player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                                else    // Else if there's just one double
                                {
                                    if (CurrentSeason == "")
                                    {
                                        // Exhibition game with one double: the bare name and the
                                        // separator.
                                        DoubleString += TempTeams[i].Hitters[j].Name + ", ";
                                        DoublesByTeam[i] += TempTeams[i].Hitters[j].Name + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            // For one double the season figure is the stored
                                            // Doubles plus 1, so a stored 12 shows "Name (13), ".
                                            DoubleString += TempTeams[i].Hitters[j].Name + " (" + (temp.Doubles + 1).ToString() + "), ";
                                            DoublesByTeam[i] += TempTeams[i].Hitters[j].Name + " (" + (temp.Doubles + 1).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Doubles player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                            }
                            // Triples follow the same rules: a count only above one, a season
                            // total of stored Triples plus the game count, and a failed lookup
                            // drops the player with a message.
                            if (TempTeams[i].Hitters[j].Triples > 0)  // Exactly the same as the stuff immediately above but with Triples
                            {
                                if (TempTeams[i].Hitters[j].Triples > 1)
                                {
                                    if (CurrentSeason == "")
                                    {
                                        TripleString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Triples.ToString() + ", ";
                                        TriplesByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Triples.ToString() + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            TripleString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Triples.ToString() + " (" + (temp.Triples + TempTeams[i].Hitters[j].Triples).ToString() + "), ";
                                            TriplesByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].Triples.ToString() + " (" + (temp.Triples + TempTeams[i].Hitters[j].Triples).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Triples player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    if (CurrentSeason == "")
                                    {
                                        TripleString += TempTeams[i].Hitters[j].Name + ", ";
                                        TriplesByTeam[i] += TempTeams[i].Hitters[j].Name + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            TripleString += TempTeams[i].Hitters[j].Name + " (" + (temp.Triples + 1).ToString() + "), ";
                                            TriplesByTeam[i] += TempTeams[i].Hitters[j].Name + " (" + (temp.Triples + 1).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Triples player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                            }
                            // Home runs take their season total from HomeRuns. HRString is also
                            // reused by the HR line of the ReportType 2 summary and by the HTML
                            // notes.
                            if (TempTeams[i].Hitters[j].HRs > 0)        // Homerun calculations
                            {
                                if (TempTeams[i].Hitters[j].HRs > 1)
                                {
                                    if (CurrentSeason == "")
                                    {
                                        HRString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].HRs.ToString() + ", ";
                                        HRsByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].HRs.ToString() + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            HRString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].HRs.ToString() + " (" + (temp.HomeRuns + TempTeams[i].Hitters[j].HRs).ToString() + "), ";
                                            HRsByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].HRs.ToString() + " (" + (temp.HomeRuns + TempTeams[i].Hitters[j].HRs).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Homeruns player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    if (CurrentSeason == "")
                                    {
                                        HRString += TempTeams[i].Hitters[j].Name + ", ";
                                        HRsByTeam[i] += TempTeams[i].Hitters[j].Name + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            HRString += TempTeams[i].Hitters[j].Name + " (" + (temp.HomeRuns + 1).ToString() + "), ";
                                            HRsByTeam[i] += TempTeams[i].Hitters[j].Name + " (" + (temp.HomeRuns + 1).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Homeruns player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                            }
                            // Stolen bases take their season total from the stored SBs, and the
                            // per-team array gets the same entry as the shared list.
                            if (TempTeams[i].Hitters[j].SBs > 0)        // Stolen base counter
                            {
                                if (TempTeams[i].Hitters[j].SBs > 1)
                                {
                                    if (CurrentSeason == "")
                                    {
                                        SBString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].SBs.ToString() + ", ";
                                        SBsByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].SBs.ToString() + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            SBString += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].SBs.ToString() + " (" + (temp.SBs + TempTeams[i].Hitters[j].SBs).ToString() + "), ";
                                            SBsByTeam[i] += TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].SBs.ToString() + " (" + (temp.SBs + TempTeams[i].Hitters[j].SBs).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Stolenbases player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    if (CurrentSeason == "")
                                    {
                                        SBString += TempTeams[i].Hitters[j].Name + ", ";
                                        SBsByTeam[i] += TempTeams[i].Hitters[j].Name + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            SBString += TempTeams[i].Hitters[j].Name + " (" + (temp.SBs + 1).ToString() + "), ";
                                            SBsByTeam[i] += TempTeams[i].Hitters[j].Name + " (" + (temp.SBs + 1).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Stolenbases player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                            }
                            // RBIs and errors have no per-team array; only the shared list is
                            // built.
                            if (TempTeams[i].Hitters[j].RBIs > 0)       // Same as above but for RBI guys
                            {
                                if (TempTeams[i].Hitters[j].RBIs > 1)
                                {
                                    if (CurrentSeason == "")
                                    {
                                        RBIString1 = RBIString1 + TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].RBIs.ToString() + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            RBIString1 = RBIString1 + TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].RBIs.ToString() + " (" + (temp.RBIs + TempTeams[i].Hitters[j].RBIs).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-RBIs player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    if (CurrentSeason == "")
                                    {
                                        RBIString1 = RBIString1 + TempTeams[i].Hitters[j].Name + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            RBIString1 = RBIString1 + TempTeams[i].Hitters[j].Name + " (" + (temp.RBIs + 1).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-RBIs player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                            }
                            // The error total uses ErrorsAsAHitter. The text output prints this
                            // list only for a final game in the detailed format.
                            if (TempTeams[i].Hitters[j].batterErrors > 0)      // Error calcs
                            {
                                if (TempTeams[i].Hitters[j].batterErrors > 1)
                                {
                                    if (CurrentSeason == "")
                                    {
                                        ErrorString = ErrorString + TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].batterErrors.ToString() + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            ErrorString = ErrorString + TempTeams[i].Hitters[j].Name + " " + TempTeams[i].Hitters[j].batterErrors.ToString() + " (" + (temp.ErrorsAsAHitter + TempTeams[i].Hitters[j].batterErrors).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Errors player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    if (CurrentSeason == "")
                                    {
                                        ErrorString = ErrorString + TempTeams[i].Hitters[j].Name + ", ";
                                    }
                                    else
                                    {
                                        var temp = Statistics.ReturnPlayer(TempTeams[i].Hitters[j].Abbreviation, TempTeams[i].Abbr);
                                        if (temp != null)
                                        {
                                            ErrorString = ErrorString + TempTeams[i].Hitters[j].Name + " (" + (temp.ErrorsAsAHitter + 1).ToString() + "), ";
                                        }
                                        else
                                        {
                                            MessageBox.Show("Failure in Boxscore-Errors player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // All counters have been incremented, now finalize the strings
            for (int i = 0; i <= 1; i++) // For each team
            {
                // TrimEnd with ',' and ' ' strips any run of trailing commas and spaces, so "A, B
                // 2, " becomes "A, B 2". A null element is skipped because calling TrimEnd on it
                // would throw.
                if ((DoublesByTeam[i] is not null))        // Double's lists
                {
                    DoublesByTeam[i] = DoublesByTeam[i].TrimEnd(',', ' ');
                }
                if ((TriplesByTeam[i] is not null))
                {
                    TriplesByTeam[i] = TriplesByTeam[i].TrimEnd(',', ' ');
                }
                if ((HRsByTeam[i] is not null))
                {
                    HRsByTeam[i] = HRsByTeam[i].TrimEnd(',', ' ');
                }
                if (SBsByTeam[i] is not null)
                {
                    SBsByTeam[i] = SBsByTeam[i].TrimEnd(',', ' ');
                }
            }

            /* WRITING THE BOXSCORE */
            bool TrackedStats = true;   // Set to false when walk or strikeout factors exist for the season.

            // All four conditions are needed for the detailed batter table: a season, hit tracking
            // turned on in Statistics, and an abbreviation for both teams. When any of them fails,
            // TrackedStats stays true and the text output carries only the line score and the
            // notes.
            if (CurrentSeason != "" && Statistics.TrackHits == true && TempTeams[0].Abbr != "" && TempTeams[1].Abbr != "") // For legit games with selected teams that have had hits and errors tracked.
            {
                var AwayTeamClass = Statistics.ReturnTeam(TempTeams[0].Abbr);
                var HomeTeamClass = Statistics.ReturnTeam(TempTeams[1].Abbr);
                // Both records come from the season's stored wins and losses and are written as
                // "Name (W-L)".
                if (AwayTeamClass != null && HomeTeamClass != null)
                {
                    // If either team lookup fails, only a message is shown. The records stay
                    // empty, and the box score keeps the short format, which needs no team.
                    TeamARecord = TempTeams[0].Name + " (" + AwayTeamClass.Wins.ToString() + "-" + AwayTeamClass.Losses.ToString() + ")";  // Puts the record into the boxscore
                    TeamBRecord = TempTeams[1].Name + " (" + HomeTeamClass.Wins.ToString() + "-" + HomeTeamClass.Losses.ToString() + ")";  // ditto      
                }
                else
                {
                    MessageBox.Show("Failure in Boxscore teams.", "Failure in Team Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // A single walk or strikeout factor on any player in the season switches the whole
                // box score to the detailed format, when both teams were found.
                for (int i = 0; i < (Statistics.Players.Count()); i++)   // Check all players to see if they have Walk or K sabers in place
                {
                    // The team checks sit inside the loop condition, so when a lookup failed the
                    // loop scans every player without ever setting TrackedStats to false.
                    if ((Statistics.Players[i].WalkFactor != null || Statistics.Players[i].StrikeOutFactor != null) && AwayTeamClass != null && HomeTeamClass != null)
                    {
                        TrackedStats = false;   // A walk or strikeout factor exists
                        break;
                    }
                }

                /*  BATTER TABLE HEADER */
                string BoxHeader = "AB  R  H  RBI  W  K   AVG";
                // These sums add the same AB value that is printed on each row, either the rounded
                // ABFactor or the hit count, so the Totals figure matches the column above it.
                int TeamAAtBats = 0;
                int TeamARBIs = 0;      // Collects the number of at-bats/RBIs by team
                int TeamBAtBats = 0;
                int TeamBRBIs = 0;
                // TrackedStats only becomes false after both team lookups succeeded, so
                // AwayTeamClass and HomeTeamClass are non-null throughout this block.
                if (TrackedStats == false)
                {
                    int awayGames, homeGames;
                    // Games played by the away and home teams. Before the final,
                    // one is added because the current game is not yet in the stored record.
                    // Example: a 10-8 away team reads 18 games when final and 19 otherwise.
                    if (final == true)      // Get the games played for the case of a final game status
                    {
                        awayGames = AwayTeamClass.Wins + AwayTeamClass.Losses;
                        homeGames = HomeTeamClass.Wins + HomeTeamClass.Losses;
                    }
                    else   // Games played in the middle of a game
                    {
                        awayGames = AwayTeamClass.Wins + AwayTeamClass.Losses + 1;
                        homeGames = HomeTeamClass.Wins + HomeTeamClass.Losses + 1;
                    }
                    // The winning side goes first; a tie falls to the else branch and lists the
                    // home team first. Example: away 5 and home 3 append a line like "VISITORS 5,
                    // HOMETOWN 3", with both names in capitals.
                    if (TempTeams[0].TotalRuns > TempTeams[1].TotalRuns)    // Away team is the winner
                    {
                        BuiltScore = BuiltScore + "\n" + TempTeams[0].Name.ToUpper() + " " + TempTeams[0].TotalRuns + ", "       // For Paragraphs Boxscore
                            + TempTeams[1].Name.ToUpper() + " " + TempTeams[1].TotalRuns + "\n";
                    }
                    else    // Home team takes it. If it's knotted, home must be the winner for this to be relevant.
                    {
                        BuiltScore = BuiltScore + "\n" + TempTeams[1].Name.ToUpper() + " " + TempTeams[1].TotalRuns + ", "        // For Paragraphs Boxscore
                            + TempTeams[0].Name.ToUpper() + " " + TempTeams[0].TotalRuns + "\n";
                    }

                    /* WRITE THE BATTER HEADER - VISITORS                   */
                    BoxScore += "\n" + TempTeams[0].Name.ToUpper() + BoxHeader
                        .PadLeft(50 - TempTeams[0].Name.Length)
                        + TempTeams[1].Name.ToUpper().PadLeft(TempTeams[1].Name.Length + 2) + BoxHeader.PadLeft(50 - TempTeams[1].Name.Length) + "\n";

                    /* WRITE THE BATTERS                                    */
                    for (int i = 0; i < totalStringCount; i++) // Loop through the hitter list
                    {
                        // Each text row holds the away hitter of slot i on the left and the home
                        // hitter of the same slot on the right. The row only ends once the right
                        // half or its blank has been written.
                        if (TempTeams[0].Hitters.Count > i)
                        {
                            // The season record supplies ABFactor and BattingHits for the AB and
                            // AVG columns.
                            var guy = Statistics.ReturnPlayer(TempTeams[0].Hitters[i].Abbreviation, TempTeams[0].Abbr);
                            if (guy != null)
                            {
                                string abText = "";
                                string avgText = "";

                                // AB is the rounded ABFactor, or the game's hit count when hits
                                // exceed ABFactor. Example: ABFactor 3.6 with 2 hits shows 4, and
                                // with 5 hits shows 5. Math.Round sends a midpoint to the even
                                // number, so 2.5 gives 2.
                                if (TempTeams[0].Hitters[i].Hits > guy.ABFactor) // Make an AB calc if they don't have enough
                                {
                                    abText = TempTeams[0].Hitters[i].Hits.ToString();
                                    TeamAAtBats += TempTeams[0].Hitters[i].Hits;
                                }
                                else
                                {
                                    abText = Math.Round(guy.ABFactor).ToString();
                                    // The same rounded value that is printed is cast to int and
                                    // added to the team total.
                                    TeamAAtBats += (int)System.Math.Round(guy.ABFactor);
                                }

                                // RBIs come from the game only; no season figure enters the RBI
                                // column or its total.
                                TeamARBIs += TempTeams[0].Hitters[i].RBIs;

                                // Produce the avg string
                                if (guy.BattingHits + TempTeams[0].Hitters[i].Hits > (int)(System.Math.Round(awayGames * guy.ABFactor)))
                                {
                                    avgText = "1.000";
                                }
                                else
                                {
                                    // A rounded estimate of zero prints ".000" instead of dividing
                                    // by zero.
                                    if ((int)(System.Math.Round(awayGames * guy.ABFactor)) > 0)
                                    {
                                        // The ".000" format drops the leading zero, so a value of
                                        // 0.338 prints as ".338".
                                        avgText = ((guy.BattingHits + TempTeams[0].Hitters[i].Hits) / (double)(System.Math.Round(awayGames * guy.ABFactor))).ToString(".000");
                                    }
                                    else
                                    {
                                        avgText = ".000";
                                    }
                                }

                                // The AB text is padded to 27 minus the name's length, so the AB
                                // column ends at position 27 whatever the name; names are expected
                                // to stay within 27 characters, since PadLeft rejects a negative
                                // width. The columns that follow are 3, 3, 4, 4, 3 and 6 wide,
                                // making the away half 50 characters.
                                BoxScore = BoxScore + TempTeams[0].Hitters[i].Name
                                    + abText.PadLeft(27 - TempTeams[0].Hitters[i].Name.Length)
                                    + TempTeams[0].Hitters[i].batterRuns.ToString().PadLeft(3)
                                    + TempTeams[0].Hitters[i].Hits.ToString().PadLeft(3)
                                    + TempTeams[0].Hitters[i].RBIs.ToString().PadLeft(4)
                                    + TempTeams[0].Hitters[i].batterWalks.ToString().PadLeft(4)
                                    + TempTeams[0].Hitters[i].batterStrikeOuts.ToString().PadLeft(3)
                                    + avgText.PadLeft(6);

                                /* IF THE NEXT JOCKEY EXISTS, DO THE SAME STUFF*/
                                if (TempTeams[1].Hitters.Count > i)
                                {
                                    // The text holders are cleared and guy is reused for the home
                                    // hitter of the same slot.
                                    abText = "";
                                    avgText = "";
                                    guy = Statistics.ReturnPlayer(TempTeams[1].Hitters[i].Abbreviation, TempTeams[1].Abbr);

                                    if (guy != null)
                                    {
                                        // The home hitter follows the away rules, with homeGames
                                        // in place of awayGames.
                                        if (TempTeams[1].Hitters[i].Hits > guy.ABFactor) // Make an AB calc if they don't have enough
                                        {
                                            abText = TempTeams[1].Hitters[i].Hits.ToString();
                                            TeamBAtBats += TempTeams[1].Hitters[i].Hits;
                                        }
                                        else
                                        {
                                            abText = Math.Round(guy.ABFactor).ToString();
                                            TeamBAtBats += (int)System.Math.Round(guy.ABFactor);
                                        }

                                        TeamBRBIs += TempTeams[1].Hitters[i].RBIs;

                                        // Produce the avg string
                                        if (guy.BattingHits + TempTeams[1].Hitters[i].Hits > (int)(System.Math.Round(homeGames * guy.ABFactor)))
                                        {
                                            avgText = "1.000";
                                        }
                                        else
                                        {
                                            if ((int)(System.Math.Round(homeGames * guy.ABFactor)) > 0)
                                            {
                                                avgText = ((guy.BattingHits + TempTeams[1].Hitters[i].Hits) / (double)(System.Math.Round(homeGames * guy.ABFactor))).ToString(".000");
                                            }
                                            else
                                            {
                                                avgText = ".000";
                                            }

                                        }

                                        // Padding the name to its length plus 2 puts two spaces
                                        // between the away half and the home name, so the home
                                        // half starts at position 53.
                                        BoxScore = BoxScore + TempTeams[1].Hitters[i].Name
                                            .PadLeft(TempTeams[1].Hitters[i].Name.Length + 2)
                                            + abText.PadLeft(27 - TempTeams[1].Hitters[i].Name.Length)
                                            + TempTeams[1].Hitters[i].batterRuns.ToString().PadLeft(3)
                                            + TempTeams[1].Hitters[i].Hits.ToString().PadLeft(3)
                                            + TempTeams[1].Hitters[i].RBIs.ToString().PadLeft(4)
                                            + TempTeams[1].Hitters[i].batterWalks.ToString().PadLeft(4)
                                            + TempTeams[1].Hitters[i].batterStrikeOuts.ToString().PadLeft(3)
                                            + avgText.PadLeft(6) + "\n";
                                    }
                                    else
                                    {
                                        MessageBox.Show("Failure in Boxscore-Batter-Lineitem player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                    }
                                }
                                else
                                {
                                    // No home hitter in this slot: only the line break is written,
                                    // leaving the right half empty.
                                    BoxScore += "\n";
                                }
                            }
                            else
                            {
                                MessageBox.Show("Failure in Boxscore-Batter-Lineitem player.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else     // Vis player doesn't exist, but the home hitter does
                        {
                            // Only the home lineup reaches this slot, so the away half has to be
                            // filled with spaces.
                            if (TempTeams[1].Hitters.Count > i)
                            {
                                string abText = "";
                                string avgText = "";
                                var guy = Statistics.ReturnPlayer(TempTeams[1].Hitters[i].Abbreviation, TempTeams[1].Abbr);
                                if (guy != null)
                                {
                                    if (TempTeams[1].Hitters[i].Hits > guy.ABFactor) // Make an AB calc if they don't have enough
                                    {
                                        abText = TempTeams[1].Hitters[i].Hits.ToString();
                                        TeamBAtBats += TempTeams[1].Hitters[i].Hits;
                                    }
                                    else
                                    {
                                        abText = Math.Round(guy.ABFactor).ToString();
                                        TeamBAtBats += (int)System.Math.Round(guy.ABFactor);
                                    }

                                    TeamBRBIs += TempTeams[1].Hitters[i].RBIs;

                                    // Produce the avg string
                                    if (guy.BattingHits + TempTeams[1].Hitters[i].Hits > (int)(System.Math.Round(homeGames * guy.ABFactor)))
                                    {
                                        avgText = "1.000";
                                    }
                                    else
                                    {
                                        if ((int)(System.Math.Round(homeGames * guy.ABFactor)) > 0)
                                        {
                                            avgText = ((guy.BattingHits + TempTeams[1].Hitters[i].Hits) / (double)(System.Math.Round(homeGames * guy.ABFactor))).ToString(".000");
                                        }
                                        else
                                        {
                                            avgText = ".000";
                                        }
                                    }

                                    // The 52 leading spaces stand in for the missing away half: 50
                                    // characters of away columns plus the 2-space gap that a
                                    // normal home half starts with.
                                    BoxScore = BoxScore + TempTeams[1].Hitters[i].Name.PadLeft(52 + TempTeams[1].Hitters[i].Name.Length)
                                        + abText.PadLeft(27 - TempTeams[1].Hitters[i].Name.Length)
                                        + TempTeams[1].Hitters[i].batterRuns.ToString().PadLeft(3)
                                        + TempTeams[1].Hitters[i].Hits.ToString().PadLeft(3)
                                        + TempTeams[1].Hitters[i].RBIs.ToString().PadLeft(4)
                                        + TempTeams[1].Hitters[i].batterWalks.ToString().PadLeft(4)
                                        + TempTeams[1].Hitters[i].batterStrikeOuts.ToString().PadLeft(3)
                                        + avgText.PadLeft(6) + "\n";
                                }
                            }
                            else
                            {
                                BoxScore += "\n";
                            }
                        }
                    }


                    /* TEAM TOTALS.
                     * 
                     * 
                     *                                       */
                    int awayWalks = 0;
                    // The away batters' walks and strikeouts are summed from the home team's
                    // Pitchers entries, the same list whose Runs fill the visitor row of the HTML
                    // line score. Entries whose values are null add nothing.
                    int awayK = 0;
                    int homeWalks = 0;
                    int homeK = 0;
                    for (int i = 0; i < TempTeams[1].Pitchers.Count; i++)
                    {
                        if (TempTeams[1].Pitchers[i].Walks != null)
                        {
                            // The cast is reached only after the null check, so the nullable value
                            // always has a number here.
                            awayWalks += (int)TempTeams[1].Pitchers[i].Walks;
                        }
                        if (TempTeams[1].Pitchers[i].StrikeOuts != null)
                        {
                            awayK += (int)TempTeams[1].Pitchers[i].StrikeOuts;
                        }
                    }
                    // Totals rows are written only for a final game; in a game in progress the
                    // batter table ends without them.
                    if (final == true)
                    {
                        // "Totals" is 6 characters and the AB total is padded to 21, so the total
                        // ends at position 27 under the AB column. Runs and hits come from the
                        // team totals, not from adding up the rows.
                        BoxScore = BoxScore + "\n" + "Totals" + TeamAAtBats.ToString().PadLeft(21) + TempTeams[0].TotalRuns.ToString().PadLeft(3) +
                        TempTeams[0].TotalHits.ToString().PadLeft(3) + TeamARBIs.ToString().PadLeft(4) + awayWalks.ToString().PadLeft(4) +
                        awayK.ToString().PadLeft(3);
                    }
                    // In the same way, the home batters' walks and strikeouts come from the away
                    // team's Pitchers entries.
                    for (int i = 0; i < TempTeams[0].Pitchers.Count; i++)
                    {
                        if (TempTeams[0].Pitchers[i].Walks != null)
                        {
                            homeWalks += (int)TempTeams[0].Pitchers[i].Walks;
                        }
                        if (TempTeams[0].Pitchers[i].StrikeOuts != null)
                        {
                            homeK += (int)TempTeams[0].Pitchers[i].StrikeOuts;
                        }
                    }
                    if (final == true)
                    {
                        // The home Totals row goes on its own line below the away one, its label
                        // padded to 14 characters.
                        BoxScore = BoxScore + "\n" + "Totals".PadLeft(14) + TeamBAtBats.ToString().PadLeft(21) + TempTeams[1].TotalRuns.ToString().PadLeft(3) +
                        TempTeams[1].TotalHits.ToString().PadLeft(3) + TeamBRBIs.ToString().PadLeft(4) + homeWalks.ToString().PadLeft(4) +
                        homeK.ToString().PadLeft(3) + "\n";
                    }
                    BoxScore += "\n";
                }
            }
            /* COMPLETES THE OUTER WRAP FOR THE BATTER STATS. NOW WE'RE ONTO PITCHING DETAILS.
                     *      
                     *          ===========================================================
                     *                                     */
            if (TrackedStats)
            {
                // In the short format the line score comes first and the notes follow it. In the
                // detailed format the notes come first and the line score is appended after them.
                BoxScore = BoxScore + TextLineScore();
            }

            /* WRITE THE EXTRA STUFF
             * They'll only show if the value isn't blank
                                         *        */
            if (final == true && TrackedStats == false)
            {
                // Errors are listed only for a final game in the detailed format, while the other
                // notes appear in any format whenever their list is not empty.
                if (ErrorString != "") // Errors
                {
                    ErrorString = ErrorString.TrimEnd(',', ' ');
                    // Each note list is passed to Helper.Wrap with 100 as the width before it is
                    // appended.
                    ErrorString = Helper.Wrap(ErrorString, 100);
                    BoxScore = BoxScore + "E - " + ErrorString + "\n";
                }
            }

            // The trimmed and wrapped DoubleString stays in the variable, and the HTML notes later
            // print this same form.
            if (DoubleString != "")             // Doubles
            {
                DoubleString = DoubleString.TrimEnd(',', ' ');
                DoubleString = Helper.Wrap(DoubleString, 100);
                BoxScore = BoxScore + "2B - " + DoubleString + "\n";
            }
            if (TripleString != "")             // Triples
            {
                TripleString = TripleString.TrimEnd(',', ' ');
                BoxScore = BoxScore + "3B - " + TripleString + "\n";
            }
            if (HRString != "")             // HRs
            {
                HRString = HRString.TrimEnd(',', ' ');
                // HRString is stored back after trimming and wrapping, and the summary and HTML
                // outputs reuse it in that form.
                HRString = Helper.Wrap(HRString, 100);
                BoxScore = BoxScore + "HR - " + HRString + "\n";
            }
            if (RBIString1 != "")          // RBIs
            {
                RBIString1 = RBIString1.TrimEnd(',', ' ');
                RBIString1 = Helper.Wrap(RBIString1, 100);
                BoxScore = BoxScore + "RBI - " + RBIString1 + "\n";
            }
            if (SBString != "")             // SBs
            {
                SBString = SBString.TrimEnd(',', ' ');
                SBString = Helper.Wrap(SBString, 100);
                BoxScore = BoxScore + "SB - " + SBString + "\n";
            }
            // Left-on-base counts come straight from each team's LOB field and are written only
            // for a final game.
            if (final == true)
            {
                BoxScore = BoxScore + "LOB - " + TempTeams[0].Name + " " + TempTeams[0].LOB + // A placeholder until we can track things with more granularity
                    ", " + TempTeams[1].Name + " " + TempTeams[1].LOB + "\n";
            }

            // A blank line separates the notes from what follows, the line score in the detailed
            // format or the pitching header in the short one.
            BoxScore = BoxScore + "\n";
            if (TrackedStats == false)
            {
                // This is where the line score goes in the detailed format, after the notes.
                BoxScore = BoxScore + TextLineScore(); // Add the line score at this point in the procedure if it's not already there.
            }


            // PITCHING LINES

            TempTeams[0].PitchingList.Clear();
            // Emptying both lists right before FillPitchingStats means the pitching rows show only
            // what that call adds, not entries left by an earlier build.
            TempTeams[1].PitchingList.Clear();
            FillPitchingStats();
            // The returned count sets how many rows the text pitching table gets. Row j shows
            // entry j-1 of each team's list when that list is long enough, so a smaller staff
            // leaves its side of the later rows blank.
            int PitchingRows = PitchingStateDecisions();
            bool BlanksAdded = false;
            // Pitching rows are collected here and appended to BoxScore after the pitching header,
            // which is written once the loop is done.
            string PitchingroBoxScore = "";
            string tempRow1TXT = "";
            string tempRow1PAD = "";
            string firstRow1String = "";
            // PitchingRecord1 is the decision suffix for the current row's name. PitchingRecord3,
            // 2 and 4 keep "Name (record)" for the win, loss and save, and the ReportType 2
            // summary reads them. Rows run away then home, so a later decision of the same kind
            // overwrites an earlier one.
            string PitchingRecord1 = "";
            string PitchingRecord2 = "";
            string PitchingRecord3 = "";
            string PitchingRecord4 = "";

            for (j = 1; j <= PitchingRows; j++)       // Run the rows in the pitching decision loop
            {
                // BlanksAdded tells the home half whether this row's away half was written, which
                // decides how much padding comes before the home name.
                BlanksAdded = false;
                /* FIRST, CREATE THE FIRST TEAM'S TEXT LINE.
                 *   *************************************************         */
                if (TempTeams[0].PitchingList.Count >= j)
                {
                    BlanksAdded = true;

                    // Decisions are checked in the order win, loss, save, hold, blown save, and
                    // only the first match is shown, except that a win or a loss also shows a
                    // blown save credited to the same pitcher.
                    if (TempTeams[0].PitchingList[j - 1].Win == true)         // If the pitcher got the win.
                    {
                        // CHECK TO SEE IF IT'S A BLOWN SAVE
                        if (TempTeams[0].PitchingList[j - 1].BlownSave == true)      // If the pitcher got the win w/ a blown save.
                        {
                            if (CurrentSeason != "")
                            {
                                // The pitcher's season abbreviation is read from the Pitchers
                                // entry at the inning index where this pitcher started.
                                string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                                if (temp != null)
                                {
                                    // The printed figures include this game: a pitcher stored at
                                    // 3-2 with 1 blown save prints ", BS. 2, W. 4-2", and
                                    // PitchingRecord3 becomes "Name (4-2)".
                                    PitchingRecord1 = ", BS. " + (temp.BlownSaves + 1).ToString() + ", W. " + (temp.Wins + 1) + "-" + temp.Losses;
                                    PitchingRecord3 = TempTeams[0].PitchingList[j - 1].Name + " (" + (temp.Wins + 1) + "-" + temp.Losses + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                // Without a season, only the decision letters are shown and the
                                // record text is the bare name.
                                PitchingRecord1 = ", BS., W.";
                                PitchingRecord3 = TempTeams[0].PitchingList[j - 1].Name;
                            }
                        }
                        else     // Get the win as a regular starter.
                        {
                            if (CurrentSeason != "")
                            {
                                string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                                if (temp != null)
                                {
                                    // Example: a starter stored at 5-4 prints ", W. 6-4" and is
                                    // kept for the summary as "Name (6-4)".
                                    PitchingRecord1 = ", W. " + (temp.Wins + 1).ToString() + "-" + temp.Losses.ToString();
                                    PitchingRecord3 = TempTeams[0].PitchingList[j - 1].Name + " (" + (temp.Wins + 1).ToString() + "-" + temp.Losses.ToString() + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                PitchingRecord1 = ", W.";
                                PitchingRecord3 = TempTeams[0].PitchingList[j - 1].Name;
                            }
                        }
                        firstRow1String = TempTeams[0].PitchingList[j - 1].Name + PitchingRecord1;
                        // The pad after the name is gap2 minus the length of TrimLength's result,
                        // so a 20-character result leaves 7 spaces before the innings figure.
                        tempRow1TXT = TrimLength(TempTeams[0].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[0].PitchingList[j - 1].Loss == true)     // Takes the loss
                    {
                        if (TempTeams[0].PitchingList[j - 1].BlownSave == true)
                        {
                            if (CurrentSeason != "")
                            {
                                string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                                if (temp != null)
                                {
                                    // For a loss the 1 goes on the loss count: a stored 3-2 prints
                                    // ", L. 3-3", after the blown save figure.
                                    PitchingRecord1 = ", BS. " + (temp.BlownSaves + 1).ToString() + ", L. " + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString();
                                    PitchingRecord2 = TempTeams[0].PitchingList[j - 1].Name + " (" + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString() + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                PitchingRecord1 = ", BS., L.";
                                PitchingRecord2 = TempTeams[0].PitchingList[j - 1].Name;
                            }
                        }
                        else
                        {
                            if (CurrentSeason != "")
                            {
                                string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                                if (temp != null)
                                {
                                    // Example: stored 3-2 prints ", L. 3-3", and PitchingRecord2
                                    // becomes "Name (3-3)".
                                    PitchingRecord1 = ", L. " + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString();
                                    PitchingRecord2 = TempTeams[0].PitchingList[j - 1].Name + " (" + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString() + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                PitchingRecord1 = ", L.";
                                PitchingRecord2 = TempTeams[0].PitchingList[j - 1].Name;
                            }
                        }
                        firstRow1String = TempTeams[0].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[0].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[0].PitchingList[j - 1].Save == true)    // Saves
                    {
                        if (CurrentSeason != "")
                        {
                            string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                            var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                            if (temp != null)
                            {
                                // The save total includes this game: 7 stored saves print ", S.
                                // 8", and PitchingRecord4 becomes "Name (8)".
                                PitchingRecord1 = ", S. " + (temp.Saves + 1).ToString();
                                PitchingRecord4 = TempTeams[0].PitchingList[j - 1].Name + " (" + (temp.Saves + 1).ToString() + ")";
                            }
                            else
                            {
                                MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else
                        {
                            PitchingRecord1 = ", S.";
                            PitchingRecord4 = TempTeams[0].PitchingList[j - 1].Name;
                        }
                        firstRow1String = TempTeams[0].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[0].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[0].PitchingList[j - 1].Hold == true)     // Holds
                    {
                        if (CurrentSeason != "")
                        {
                            string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                            var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                            if (temp != null)
                            {
                                // A hold or a lone blown save changes only the suffix; neither
                                // sets a record for the summary.
                                PitchingRecord1 = ", H. " + (temp.Holds + 1).ToString();
                            }
                            else
                            {
                                MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else
                        {
                            PitchingRecord1 = ", H.";
                        }
                        firstRow1String = TempTeams[0].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[0].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[0].PitchingList[j - 1].BlownSave == true)    // Blown saves
                    {
                        if (CurrentSeason != "")
                        {
                            string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                            var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                            if (temp != null)
                            {
                                PitchingRecord1 = ", BS. " + (temp.BlownSaves + 1).ToString();
                            }
                            else
                            {
                                MessageBox.Show("Failure in Boxscore-Decisions pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else
                        {
                            PitchingRecord1 = ", BS.";
                        }
                        firstRow1String = TempTeams[0].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[0].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else   // No wins, losses, saves, tie
                    {
                        // No decision: the name alone goes through TrimLength with an empty
                        // suffix.
                        firstRow1String = TempTeams[0].PitchingList[j - 1].Name;
                        tempRow1TXT = TrimLength(TempTeams[0].PitchingList[j - 1].Name, "", firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    } // ok, wins were calculated - 

                    // now for innings
                    if (TempTeams[0].PitchingList[j - 1].Innings > 9)
                    {
                        // A two-digit innings figure takes one space from the pad, so its last
                        // digit stays in the same position as a one-digit figure.
                        tempRow1PAD = tempRow1PAD.Remove(tempRow1PAD.Length - 1);
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[0].PitchingList[j - 1].Innings.ToString();

                    // now for hits allowed
                    if (TempTeams[0].PitchingList[j - 1].HitsAllowed > 9)
                    {
                        // Each stat is right-aligned in a three-character column, with one space
                        // before two digits and two spaces before one. Earned runs use a
                        // four-character column.
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[0].PitchingList[j - 1].HitsAllowed.ToString();

                    // now for runs allowed
                    if (TempTeams[0].PitchingList[j - 1].RunsAllowed > 9)
                    {
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[0].PitchingList[j - 1].RunsAllowed.ToString();

                    // now for er
                    if (TempTeams[0].PitchingList[j - 1].EarnedRunsAllowed > 9)
                    {
                        tempRow1PAD = "  ";
                    }
                    else
                    {
                        tempRow1PAD = "   ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[0].PitchingList[j - 1].EarnedRunsAllowed.ToString();


                    // now for bb
                    if (TempTeams[0].PitchingList[j - 1].WalksAllowed > 9)
                    {
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }

                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[0].PitchingList[j - 1].WalksAllowed.ToString();

                    // now for k
                    if (TempTeams[0].PitchingList[j - 1].StrikeOutsAllowed > 9)
                    {
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }
                    // The trailing space separates the strikeouts from the ERA column.
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[0].PitchingList[j - 1].StrikeOutsAllowed.ToString() + " ";

                    // calculate ERA
                    if (CurrentSeason != "")
                    {
                        // A second season lookup for the same pitcher supplies the stored earned
                        // runs and innings for the ERA.
                        string Guy = TempTeams[0].Pitchers[TempTeams[0].PitchingList[j - 1].StartInning].Abbreviation;
                        var temp = Statistics.ReturnPlayer(Guy, TempTeams[0].Abbr);
                        if (temp != null)
                        {
                            // ERA is game earned runs plus season earned runs, times 9, over game
                            // innings plus season IP. Example: 2 ER in 6 innings with 20 ER in 54
                            // season IP gives 22 × 9 / 60 = 3.30. Zero innings on both sides makes
                            // the float division yield infinity or NaN, not an exception.
                            float thisERA = ((float)TempTeams[0].PitchingList[j - 1].EarnedRunsAllowed + ((float)temp.EarnedRunsAllowed)) * 9 / ((float)TempTeams[0].PitchingList[j - 1].Innings + ((float)temp.IP));
                            string ERAstring = thisERA.ToString("0.00");
                            // PadLeft(5) right-aligns ERAs up to 99.99. Without a season no ERA
                            // column is written.
                            PitchingroBoxScore += ERAstring.PadLeft(5);
                        }
                        else
                        {
                            MessageBox.Show("Failure in Boxscore-ERA pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }

                // Do the same thing for the second pitcher.
                if (TempTeams[1].PitchingList.Count >= j) // adding a second one if the rows exist for it.
                {
                    // generate the padding between both names 
                    if (BlanksAdded == false)
                    {
                        // No away pitcher in this row, so spaces stand in for the away half. With
                        // a season, 52 matches a full away half: 27 for the name column, 1 innings
                        // digit, 3, 3, 4, 3 and 3 for the stats, 1 space and 5 for the ERA make
                        // 50, plus the 2-space gap.
                        if (CurrentSeason == "")
                        {
                            tempRow1PAD = new string(' ', gap2 + 13);
                        }
                        else
                        {
                            tempRow1PAD = new string(' ', gap2 + 25);
                        }
                    }
                    else
                    {
                        // After a written away half the gap is two spaces with a season and none
                        // without, since the away half then ends with the space after strikeouts.
                        if (CurrentSeason == "")
                        {
                            tempRow1PAD = "";
                        }
                        else
                        {
                            tempRow1PAD = "  ";
                        }
                    }
                    // The home pitcher's decision, record and stats follow the same rules as the
                    // away half. The only difference is that the gap chosen above is written
                    // before the name.
                    if (TempTeams[1].PitchingList[j - 1].Win == true)         // If the pitcher got the win.
                    {
                        // CHECK TO SEE IF IT'S A BLOWN SAVE
                        if (TempTeams[1].PitchingList[j - 1].BlownSave == true)      // If the pitcher got the win w/ a blown save.
                        {
                            if (CurrentSeason != "")
                            {
                                string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                                if (temp != null)
                                {
                                    PitchingRecord1 = ", BS. " + (temp.BlownSaves + 1).ToString() + ", W. " + (temp.Wins + 1) + "-" + temp.Losses;
                                    PitchingRecord3 = TempTeams[1].PitchingList[j - 1].Name + " (" + (temp.Wins + 1) + "-" + temp.Losses + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore-BS pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                PitchingRecord1 = ", BS., W.";
                                PitchingRecord3 = TempTeams[1].PitchingList[j - 1].Name;
                            }
                        }
                        else     // Get the win as a regular starter.
                        {
                            if (CurrentSeason != "")
                            {
                                string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                                if (temp != null)
                                {
                                    PitchingRecord1 = ", W. " + (temp.Wins + 1).ToString() + "-" + temp.Losses.ToString();
                                    PitchingRecord3 = TempTeams[1].PitchingList[j - 1].Name + " (" + (temp.Wins + 1).ToString() + "-" + temp.Losses.ToString() + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                PitchingRecord1 = ", W.";
                                PitchingRecord3 = TempTeams[1].PitchingList[j - 1].Name;
                            }
                        }
                        firstRow1String = TempTeams[1].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[1].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        // The gap is written first, then the name text, and the pad for the
                        // innings is rebuilt from this pitcher's text.
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[1].PitchingList[j - 1].Loss == true)     // Takes the loss
                    {
                        if (TempTeams[1].PitchingList[j - 1].BlownSave == true)
                        {
                            if (CurrentSeason != "")
                            {
                                string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                                if (temp != null)
                                {
                                    PitchingRecord1 = ", BS. " + (temp.BlownSaves + 1).ToString() + ", L. " + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString();
                                    PitchingRecord2 = TempTeams[1].PitchingList[j - 1].Name + " (" + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString() + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore BS.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                PitchingRecord1 = ", BS., L.";
                                PitchingRecord2 = TempTeams[1].PitchingList[j - 1].Name;
                            }
                        }
                        else
                        {
                            if (CurrentSeason != "")
                            {
                                string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                                var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                                if (temp != null)
                                {
                                    PitchingRecord1 = ", L. " + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString();
                                    PitchingRecord2 = TempTeams[1].PitchingList[j - 1].Name + " (" + temp.Wins.ToString() + "-" + (temp.Losses + 1).ToString() + ")";
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore L.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            else
                            {
                                PitchingRecord1 = ", L.";
                                PitchingRecord2 = TempTeams[1].PitchingList[j - 1].Name;
                            }
                        }
                        firstRow1String = TempTeams[1].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[1].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[1].PitchingList[j - 1].Save == true)    // Saves
                    {
                        if (CurrentSeason != "")
                        {
                            string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                            var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                            if (temp != null)
                            {
                                PitchingRecord1 = ", S. " + (temp.Saves + 1).ToString();
                                PitchingRecord4 = TempTeams[1].PitchingList[j - 1].Name + " (" + (temp.Saves + 1).ToString() + ")";
                            }
                            else
                            {
                                MessageBox.Show("Failure in Boxscore Save", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else
                        {
                            PitchingRecord1 = ", S.";
                            PitchingRecord4 = TempTeams[1].PitchingList[j - 1].Name;
                        }
                        firstRow1String = TempTeams[1].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[1].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[1].PitchingList[j - 1].Hold == true)     // Holds
                    {
                        if (CurrentSeason != "")
                        {
                            string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                            var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                            if (temp != null)
                            {
                                PitchingRecord1 = ", H. " + (temp.Holds + 1).ToString();
                            }
                            else
                            {
                                MessageBox.Show("Failure in Boxscore Hold", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else
                        {
                            PitchingRecord1 = ", H.";
                        }
                        firstRow1String = TempTeams[1].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[1].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else if (TempTeams[1].PitchingList[j - 1].BlownSave == true)    // Blown saves
                    {
                        if (CurrentSeason != "")
                        {
                            string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                            var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                            if (temp != null)
                            {
                                PitchingRecord1 = ", BS. " + (temp.BlownSaves + 1).ToString();
                            }
                            else
                            {
                                MessageBox.Show("Failure in Boxscore BS", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        else
                        {
                            PitchingRecord1 = ", BS.";
                        }
                        firstRow1String = TempTeams[1].PitchingList[j - 1].Name + PitchingRecord1;
                        tempRow1TXT = TrimLength(TempTeams[1].PitchingList[j - 1].Name, PitchingRecord1, firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    }
                    else   // No wins, losses, saves, tie
                    {
                        firstRow1String = TempTeams[1].PitchingList[j - 1].Name;
                        tempRow1TXT = TrimLength(TempTeams[1].PitchingList[j - 1].Name, "", firstRow1String.Length, gap2);
                        PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + tempRow1TXT;
                        tempRow1PAD = new string(' ', gap2 - tempRow1TXT.Length);
                    } // ok, wins were calculated - 

                    // now for innings
                    if (TempTeams[1].PitchingList[j - 1].Innings > 9)
                    {
                        tempRow1PAD = tempRow1PAD.Remove(tempRow1PAD.Length - 1);
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[1].PitchingList[j - 1].Innings.ToString();

                    // now for hits allowed
                    if (TempTeams[1].PitchingList[j - 1].HitsAllowed > 9)
                    {
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[1].PitchingList[j - 1].HitsAllowed.ToString();

                    // now for runs allowed
                    if (TempTeams[1].PitchingList[j - 1].RunsAllowed > 9)
                    {
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[1].PitchingList[j - 1].RunsAllowed.ToString();

                    // now for er
                    if (TempTeams[1].PitchingList[j - 1].EarnedRunsAllowed > 9)
                    {
                        tempRow1PAD = "  ";
                    }
                    else
                    {
                        tempRow1PAD = "   ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[1].PitchingList[j - 1].EarnedRunsAllowed.ToString();

                    // now for bb
                    if (TempTeams[1].PitchingList[j - 1].WalksAllowed > 9)
                    {
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[1].PitchingList[j - 1].WalksAllowed.ToString();

                    // now for k
                    if (TempTeams[1].PitchingList[j - 1].StrikeOutsAllowed > 9)
                    {
                        tempRow1PAD = " ";
                    }
                    else
                    {
                        tempRow1PAD = "  ";
                    }
                    PitchingroBoxScore = PitchingroBoxScore + tempRow1PAD + TempTeams[1].PitchingList[j - 1].StrikeOutsAllowed.ToString() + " ";
                    // calculate ERA
                    if (CurrentSeason != "")
                    {
                        string Guy = TempTeams[1].Pitchers[TempTeams[1].PitchingList[j - 1].StartInning].Abbreviation;
                        var temp = Statistics.ReturnPlayer(Guy, TempTeams[1].Abbr);
                        if (temp != null)
                        {
                            // Same ERA formula as the away half, using this pitcher's game figures
                            // and season totals.
                            float thisERA = ((float)TempTeams[1].PitchingList[j - 1].EarnedRunsAllowed + ((float)temp.EarnedRunsAllowed)) * 9 / ((float)TempTeams[1].PitchingList[j - 1].Innings + ((float)temp.IP));
                            string ERAstring = thisERA.ToString("0.00");
                            PitchingroBoxScore += ERAstring.PadLeft(5);
                        }
                        else
                        {
                            MessageBox.Show("Failure in Boxscore Pitcher ERA", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                    // The row ends only after the home half, so each pitching row holds one
                    // pitcher from each team side by side.
                    PitchingroBoxScore += "\n";
                }
                else    // ok, that's it
                {
                    // No home pitcher in this row, so the away half stands alone.
                    PitchingroBoxScore += "\n";
                }
            }

            /* INNINGS DATA FOR BOXSCORE */
            if (CurrentSeason == "")
            {
                // The header reaches BoxScore only now, after the notes and line score, and the
                // collected rows follow it. The season header adds ERA columns to match the rows.
                tempRow1PAD = new string(' ', gap2 - TempTeams[0].Name.Length - 1);
                RemainingString = new string(' ', gap2 - TempTeams[1].Name.Length);
                BoxScore = BoxScore + TempTeams[0].Name.ToUpper() + tempRow1PAD + "IP  H  R " +
                    " ER  W  K" + TempTeams[1].Name.ToUpper() + RemainingString + "   IP  H  R  ER  W  K\n";
            }
            else
            {
                tempRow1PAD = new string(' ', gap2 - TempTeams[0].Name.Length - 1);
                PaddingString2 = new string(' ', gap2 - TempTeams[1].Name.Length - 3);
                BoxScore = BoxScore + TempTeams[0].Name.ToUpper() + tempRow1PAD + "IP  H  R " +
                    " ER  W  K   ERA  " + TempTeams[1].Name.ToUpper() + PaddingString2 + "  IP  H  R  ER  W  K   ERA\n";
            }

            BoxScore += PitchingroBoxScore;

            /* CALCULATE THE SIMULATED LENGTH OF THE GAME
             * 
             * 
               * */
            // Count the pitching changes
            int TotalPitchers = TempTeams[0].PitchingList.Count + TempTeams[1].PitchingList.Count - 2;

            // Both teams' hits feed the length estimate. TotalPitchers above counts the pitchers
            // beyond one per team, so staffs of 3 and 2 give 3.
            int TotalHits = (int)(TempTeams[0].TotalHits + TempTeams[1].TotalHits);
            int TotalWalks = 0;
            int TotalOuts = 0;
            string PitchesBlurb = "Pitches-Strikes: ";

            for (int i = 0; i < 2; i++)    // iterate robotically over the two teams
            {
                // Every Pitchers entry of both teams is checked, not only the ones that start a
                // pitcher's stint.
                for (int j1 = 0; j1 < TempTeams[i].Pitchers.Count; j1++)    // and their massive pitcher lists
                {
                    // Only entries with a non-null Runs value get an estimate, and only while
                    // PitchesThrown is still zero. An entry already filled by the game or by an
                    // earlier call keeps its values.
                    if (TempTeams[i].Pitchers[j1].Runs != null)         // consider them only if runs exist
                    {
                        if (TempTeams[i].Pitchers[j1].PitchesThrown == 0)         // Default the pitches thrown at about 9 per inning if it doesn't exist.
                        {
                            // The base is about 9 pitches and 6 strikes per entry, shifted by a
                            // small random offset from Helper.rnd. The estimate is written back
                            // into the entry, so the first box score built fixes it for later
                            // builds.
                            TempTeams[i].Pitchers[j1].PitchesThrown = 9 + Helper.rnd.Next(-2, 2);
                            TempTeams[i].Pitchers[j1].StrikesThrown = 6 + Helper.rnd.Next(-2, 2);

                            if (TempTeams[i].Pitchers[j1].Hits != null)
                            {
                                // One extra pitch, and further down one extra strike, is added
                                // unless the draw is 10 or lower.
                                if (Helper.rnd.Next(1, 100) > 10)
                                {
                                    TempTeams[i].Pitchers[j1].PitchesThrown++;
                                }
                                // Each hit adds 3.3 pitches, truncated, and 1.9 strikes, rounded.
                                // Example: offset 0, both extra draws taken, 2 hits and 1
                                // strikeout give pitches 9 + 1 + 6 + 1 + 3 = 20 and strikes 6 + 1
                                // + 4 + 2 = 13.
                                TempTeams[i].Pitchers[j1].PitchesThrown = TempTeams[i].Pitchers[j1].PitchesThrown + (int)(3.3 * (double)TempTeams[i].Pitchers[j1].Hits);

                                if (Helper.rnd.Next(1, 100) > 10)
                                {
                                    TempTeams[i].Pitchers[j1].StrikesThrown++;
                                }
                                TempTeams[i].Pitchers[j1].StrikesThrown = TempTeams[i].Pitchers[j1].StrikesThrown + (int)System.Math.Round(1.9 * (double)TempTeams[i].Pitchers[j1].Hits);
                            }
                            if (TempTeams[i].Pitchers[j1].Walks != null)
                            {
                                // Each walk adds 2.1 and 3.3 pitches, each rounded on its own, and
                                // 1.2 strikes.
                                TempTeams[i].Pitchers[j1].PitchesThrown = TempTeams[i].Pitchers[j1].PitchesThrown + (int)System.Math.Round(2.1 * (double)TempTeams[i].Pitchers[j1].Walks) + (int)System.Math.Round((double)TempTeams[i].Pitchers[j1].Walks * 3.3);
                                TempTeams[i].Pitchers[j1].StrikesThrown = TempTeams[i].Pitchers[j1].StrikesThrown + (int)System.Math.Round(1.2 * (double)TempTeams[i].Pitchers[j1].Walks);
                            }
                            if (TempTeams[i].Pitchers[j1].StrikeOuts != null)
                            {
                                // Each strikeout adds 1.4 and 3.3 pitches, rounded on their own,
                                // and 1.8 strikes.
                                TempTeams[i].Pitchers[j1].PitchesThrown = TempTeams[i].Pitchers[j1].PitchesThrown + (int)System.Math.Round(1.4 * (double)TempTeams[i].Pitchers[j1].StrikeOuts) + (int)System.Math.Round((double)TempTeams[i].Pitchers[j1].StrikeOuts * 3.3);
                                TempTeams[i].Pitchers[j1].StrikesThrown = TempTeams[i].Pitchers[j1].StrikesThrown + (int)System.Math.Round(1.8 * (double)TempTeams[i].Pitchers[j1].StrikeOuts);
                            }
                        }
                    }

                }
            }

            for (int i = 0; i < 2; i++)
            {
                int TeamPitches = 0;
                int TeamStrikes = 0;
                // For each pitcher in PitchingList, pitches are summed over the Pitchers entries
                // from his StartInning up to the next pitcher's StartInning. Example: a starter at
                // 0 and a reliever at 6 give the starter entries 0 to 5. The sums restart for
                // every pitcher.
                for (int j1 = 0; j1 <= TempTeams[i].PitchingList.Count - 1; j1++)
                {
                    TeamPitches = 0;
                    TeamStrikes = 0;
                    if (j1 != TempTeams[i].PitchingList.Count - 1)
                    {
                        for (int j2 = TempTeams[i].PitchingList[j1].StartInning; j2 < TempTeams[i].PitchingList[j1 + 1].StartInning; j2++)
                        {
                            // Entries with zero pitches inside a pitcher's range are skipped.
                            if (TempTeams[i].Pitchers[j2].PitchesThrown != 0)
                            {
                                TeamPitches += TempTeams[i].Pitchers[j2].PitchesThrown;
                                TeamStrikes += TempTeams[i].Pitchers[j2].StrikesThrown;
                            }
                        }
                    }
                    else     // At the end of the pitcher list, add pitches up to the last one.
                    {
                        // The last pitcher's range runs to the end of the Pitchers list.
                        for (int j2 = TempTeams[i].PitchingList[j1].StartInning; j2 < TempTeams[i].Pitchers.Count; j2++)
                        {
                            if (TempTeams[i].Pitchers[j2].PitchesThrown != 0)
                            {
                                TeamPitches += TempTeams[i].Pitchers[j2].PitchesThrown;
                                TeamStrikes += TempTeams[i].Pitchers[j2].StrikesThrown;
                            }
                            else
                            {
                                // The first zero-pitch entry ends the last pitcher's sum, so any
                                // later entries are not counted.
                                break;
                            }
                        }
                    }
                    // Now write it out.
                    PitchesBlurb = PitchesBlurb + TempTeams[i].PitchingList[j1].Name + " " +
                        TeamPitches + "-" + TeamStrikes + ", ";
                    // Walks and innings from the pitching rows feed the game length, with each
                    // inning counted as 3 outs.
                    TotalWalks += TempTeams[i].PitchingList[j1].WalksAllowed;
                    TotalOuts += TempTeams[i].PitchingList[j1].Innings * 3;
                }
            }
            PitchesBlurb = PitchesBlurb.TrimEnd(new char[] { ',', ' ' });
            // The pitch line starts on a new line, lists each pitcher as "Name pitches-strikes"
            // and is wrapped at width 100.
            PitchesBlurb = "\n" + Helper.Wrap(PitchesBlurb, 100) + "\n";

            BoxScore = BoxScore + PitchesBlurb;

            // Attendance is shown only in a season game with Statistics.AsPlayed set, and only
            // when the stored Attendance text is not empty. That text has to parse as a number.
            if (CurrentSeason != "" && Statistics.AsPlayed == true)
            {
                if (Statistics.Games[Statistics.CurrentGame].Attendance != "")
                {
                    // The n0 format adds group separators and no decimals, so "35123" shows as
                    // "35,123" under a culture that uses commas.
                    BoxScore = BoxScore + "\nAtt: " + string.Format("{0:n0}", double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance));
                    // These rows close the recap table in the HTML page.
                    AttendanceAndTimeRows = "<tr><td align=\"left\"><span style=\"color:#444444; " + style1 + ";\"><b>Att: " + string.Format("{0:n0}", double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance)) + "</b></span></td></tr>";
                }
            }

            // Simulated minutes: 2 per out, 3 per walk, 1 per hit, 2 per pitching change, plus
            // half a minute per out using integer division. Example: 54 outs, 6 walks, 16 hits and
            // 3 changes give 108 + 18 + 16 + 6 + 27 = 175 minutes, printed "2:55".
            int minutes = (2 * TotalOuts + (3 * TotalWalks) + TotalHits + 2 * TotalPitchers) + 2 * TotalOuts / 4;
            // With both PitchingLists empty, TotalPitchers is -2, and a game with no outs, walks
            // or hits comes to -4 minutes, so the value is floored at zero.
            if (minutes < 0) { minutes = 0; }
            string hours = (minutes / 60).ToString();
            // The "00" format keeps two digits, so 65 minutes prints "1:05".
            string minutesPart = (minutes % 60).ToString("00");
            string timeLine = "\nT: " + hours + ":" + minutesPart + "\n";
            BoxScore += timeLine; // Simulated Time
            // The same T value also becomes an HTML row, and the row list starts from null when no
            // attendance was written.
            AttendanceAndTimeRows += "<tr><td align=\"left\"><span style=\"color:#444444; " + style1 + ";\"><b>T: " + hours + ":" + minutesPart + "</b></span></td></tr>";
            // When GameEndTime is not later than GameStartTime, the real length runs up to the
            // current time. Otherwise it is the span between the two.
            if (GameEndTime <= GameStartTime)
            {
                TimeSpan RealLength = DateTime.Now - GameStartTime;
                // The display is whole minutes and seconds, not hours: 125 minutes and 7 seconds
                // print "125:07". The int cast drops the fraction of TotalMinutes, which Seconds
                // already shows.
                string RealLengthDisplay = string.Format("{0}:{1:00}", (int)RealLength.TotalMinutes, RealLength.Seconds);
                BoxScore = BoxScore + "Actual Time: " + RealLengthDisplay;   // Add in the actual length.
                AttendanceAndTimeRows += "<tr><td align=\"left\"><span style=\"color:#444444;" + style1 + ";\"><b>Actual Time: " + RealLengthDisplay + "</b></span></td></tr>";
            }
            else
            {
                TimeSpan RealLength = GameEndTime - GameStartTime;
                string RealLengthDisplay = string.Format("{0}:{1:00}", (int)RealLength.TotalMinutes, RealLength.Seconds);
                BoxScore = BoxScore + "Actual Time: " + RealLengthDisplay;   // Add in the actual length.
                AttendanceAndTimeRows += "<tr><td align=\"left\"><span style=\"color:#444444;" + style1 + ";\"><b>Actual Time: " + RealLengthDisplay + "</b></span></td></tr>";
            }
            // ReportType 2 throws away the text built above and keeps only the collected notes and
            // pitching decisions. It then writes a short summary: team rows with R, H and E, the
            // W, L and S pitchers, the HR line and the recap paragraphs.
            if (ReportType == 2)
            {
                BoxScore = ""; // Reset the build of the boxscore, try to build this bugger as you go along

                /* HEADER STUFF FOR THE BOXSCORE
                  */
                if (CurrentSeason != "" && TempTeams[0].Name != "")   // If teams were selected
                {
                    var AwayTeamClass = Statistics.ReturnTeam(TempTeams[0].Abbr);
                    var HomeTeamClass = Statistics.ReturnTeam(TempTeams[1].Abbr);
                    if (AwayTeamClass != null && HomeTeamClass != null)
                    {
                        TeamARecord = TempTeams[0].Name + " (" + AwayTeamClass.Wins + "-" + AwayTeamClass.Losses + ")";  // Puts the record into the boxscore
                        TeamBRecord = TempTeams[1].Name + " (" + HomeTeamClass.Wins + "-" + HomeTeamClass.Losses + ")";  // ditto      
                    }
                    else
                    {
                        MessageBox.Show("Failure in Boxscore teams.", "Failure in Team Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    TeamARecord = TempTeams[0].Name; // don't do the record
                    TeamBRecord = TempTeams[1].Name; // ditto      
                }

                // Add the scores
                if (TempTeams[0].TotalRuns > 9)
                {
                    // Runs and hits are right-aligned in two-character columns, so one-digit
                    // values get a leading space.
                    tempRow1PAD = "";
                }
                else
                {
                    tempRow1PAD = " ";
                }
                if (TempTeams[0].TotalHits > 9)
                {
                    PaddingString2 = "";
                }
                else
                {
                    PaddingString2 = " ";
                }
                // The record is padded to 23 characters, so with the header's 24 spaces the R sits
                // over the last digit of the runs. Example: "Away (10-8)" is 11 characters, gets
                // 12 spaces, then " 5".
                paddingString = new string(' ', 23 - TeamARecord.Length);
                RemainingString = new string(' ', 24) + "R  H  E\n";
                BoxScore += RemainingString;
                BoxScore = BoxScore + TeamARecord + paddingString + tempRow1PAD +
                    TempTeams[0].TotalRuns.ToString() + " " + PaddingString2 + TempTeams[0].TotalHits.ToString() + "  " +
                    TempTeams[0].TotalErrors.ToString();
                // More than nine Pitchers entries for the away team adds the count in parentheses,
                // such as "(10)", to the away row only.
                if (TempTeams[0].Pitchers.Count() > 9)
                {
                    BoxScore += "  (" + TempTeams[0].Pitchers.Count().ToString() + ")";
                }
                BoxScore += "\n";
                /* ADD A SPACE BETWEEN TEAM ROWS */

                // Home team next
                if (TempTeams[1].TotalRuns > 9)
                {
                    tempRow1PAD = "";
                }
                else
                {
                    tempRow1PAD = " ";
                }
                if (TempTeams[1].TotalHits > 9)
                {
                    PaddingString2 = "";
                }
                else
                {
                    PaddingString2 = " ";
                }
                // The home row uses the same padding rules and ends with a blank line before the
                // decisions.
                paddingString = new string(' ', 23 - TeamBRecord.Length);
                BoxScore = BoxScore + TeamBRecord + paddingString + tempRow1PAD +
                    TempTeams[1].TotalRuns.ToString() + " " + PaddingString2 + TempTeams[1].TotalHits.ToString() + "  " +
                    TempTeams[1].TotalErrors.ToString() + "\n\n";

                /* WRITE THE BOXSCORE WINNING PITCHER */
                if (PitchingRecord3.Length > 0)
                {
                    // The W, L and S texts are the last ones the pitching loop stored, and each
                    // part is written only when a pitcher had that decision.
                    BoxScore = BoxScore + "W. ";
                    BoxScore = BoxScore + PitchingRecord3;
                }
                if (PitchingRecord2.Length > 0)
                {
                    BoxScore = BoxScore + " L. " + PitchingRecord2;
                }
                if (PitchingRecord4.Length > 0)
                {
                    BoxScore = BoxScore + " S. " + PitchingRecord4;
                }

                /* WRITE THE HRs IN THE GAME */
                if (HRString.Length > 0)
                {
                    // HRString already had its trailing comma removed and passed through
                    // Helper.Wrap earlier.
                    BoxScore = BoxScore + "\nHR- " + HRString;
                }
                BoxScore = BoxScore + "\n\n";

                /* Uses the recap text as a base for the text stuff */
                if (CurrentSeason != "" && TempTeams[0].Name != "")   // If teams were selected
                {
                    // RecapString is assigned here from BoxScoreParagraphs(1), and the summary
                    // ends with it.
                    RecapString = BoxScoreParagraphs(1); // get the recap to build the best paragraphs you can
                    BoxScore = BoxScore + RecapString;
                }

            }

            if (ReportType == 1)    // Add a mouseover version for the return array
            {
                // BuiltScore is set only in the detailed format and FirstBoxscoreRecapString only
                // by a ReportType 3 build, so this prefix carries the score line and recap text
                // only when those were produced.
                BoxScore = BuiltScore + FirstBoxscoreRecapString + BoxScore;
            }
            if (ReportType == 3)
            {
                // When either team lookup fails, no HTML is built and the method returns the text
                // box score instead.
                bool abortHTMLBoxScore = false;
                /* HEADER STUFF FOR THE BOXSCORE
                  */
                var AwayTeamClass = Statistics.ReturnTeam(TempTeams[0].Abbr);
                var HomeTeamClass = Statistics.ReturnTeam(TempTeams[1].Abbr);
                string TeamANickname = "";
                string TeamBNickname = "";

                if (AwayTeamClass != null && HomeTeamClass != null)   // This sets the records and city/nicknames
                {
                    TeamARecord = TempTeams[0].Name + " (" + AwayTeamClass.Wins + "-" + AwayTeamClass.Losses + ")";  // Puts the record into the boxscore
                    TeamBRecord = TempTeams[1].Name + " (" + HomeTeamClass.Wins + "-" + HomeTeamClass.Losses + ")";  // ditto      
                    // The banner names join each team's name and NickName. They stay empty when a
                    // lookup fails, but then the page is not built.
                    TeamANickname = TempTeams[0].Name + " " + TempTeams[0].NickName;
                    TeamBNickname = TempTeams[1].Name + " " + TempTeams[1].NickName;
                }
                else
                {
                    MessageBox.Show("Failure in Boxscore teams.", "Failure in Team Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                    abortHTMLBoxScore = true;
                }
                if (abortHTMLBoxScore == false)  // If everything is fine
                {
                    string parkName = "The Stadium"; // Stadium names
                    string parkNickname = "The Ballpark";
                    if (Statistics.AsPlayed == true)
                    {
                        // Park name and nickname come from the game's parkID and the season year;
                        // without AsPlayed the generic names stay. CurrentSeason has to parse as
                        // an integer here.
                        BallparkStuff = Helper.ReturnPark(Statistics.Games[Statistics.CurrentGame].parkID, int.Parse(CurrentSeason));
                        parkName = BallparkStuff.Item1;
                        parkNickname = BallparkStuff.Item2;
                    }
                    // Each team's text and background colors for the season come back as a pair
                    // and color that team's banner rows.
                    BallparkStuff = Helper.ReturnTeamColor(TempTeams[0].Abbr, int.Parse(CurrentSeason));
                    string visitorTextColor = BallparkStuff.Item1;
                    string visitorBackColor = BallparkStuff.Item2;
                    BallparkStuff = Helper.ReturnTeamColor(TempTeams[1].Abbr, int.Parse(CurrentSeason));
                    string homeTextColor = BallparkStuff.Item1;
                    string homeBackColor = BallparkStuff.Item2;

                    /* THIS IS THE LINE SCORE AT THE TOP  
                     *                        */
                    string visitorLineScoreCells = "";
                    // The count comes from the home side's Pitchers list, whose entries fill the
                    // visitor row.
                    int inningCount = 0;
                    // inningCount holds the number of inning columns, at least 9. A value above 9
                    // means extra innings, and the last entry is shown as its own column.
                    if (TempTeams[1].Pitchers.Count > 9)
                    {
                        inningCount = TempTeams[1].Pitchers.Count;
                    }
                    else
                    {
                        inningCount = 9;
                    }
                    // The first nine entries of the home side's Pitchers list fill the visitor's
                    // inning cells, and an entry whose Runs is null gives an empty cell. Both
                    // Pitchers lists need at least nine entries.
                    for (j = 0; j < 9; j++) // VISITING PITCHERS
                    {
                        if (TempTeams[1].Pitchers[j].Runs != null)
                        {
                            visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b>" + TempTeams[1].Pitchers[j].Runs + "</b></span></td>";
                        }
                        else
                        {
                            visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b></b></span></td>";
                        }
                    }
                    // Past nine innings only the last entry is shown after the ninth, so a
                    // 12-entry list gives cells for innings 1 to 9 and 12. A nine-inning game gets
                    // an empty tenth cell instead, under the header's "x".
                    if (inningCount > 9)
                    {
                        if (TempTeams[1].Pitchers[inningCount - 1].Runs != null)
                        {
                            visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b>" + TempTeams[1].Pitchers[inningCount - 1].Runs + "</b></span></td>";
                        }
                        else
                        {
                            visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b></b></span></td>";
                        }
                    }
                    else
                    {
                        visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;font:" + style1 + "\";<b></b></span></td>";
                    }

                    // The R, H and E cells come from the visitor team's totals and have a grey
                    // background.
                    visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\" bgcolor = \"#DDDDDD\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].TotalRuns + "</b></span></td>";
                    visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\" bgcolor = \"#DDDDDD\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].TotalHits + "</b></span></td>";
                    visitorLineScoreCells = visitorLineScoreCells + "<td align=\"center\" bgcolor = \"#DDDDDD\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].TotalErrors + "</b></span></td>";
                    string homeLineScoreCells = "";
                    // The home row reads the visitor team's Pitchers list, but its extra cell uses
                    // the index taken from the home side's count, so both lists are expected to be
                    // the same length.
                    for (j = 0; j < 9; j++)   // HOME PITCHERS
                    {
                        if (TempTeams[0].Pitchers[j].Runs != null)
                        {
                            homeLineScoreCells = homeLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b>" + TempTeams[0].Pitchers[j].Runs + "</b></span></td>";
                        }
                        else
                        {
                            homeLineScoreCells = homeLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b></b></span></td>";
                        }
                    }
                    if (inningCount > 9)
                    {
                        if (TempTeams[0].Pitchers[inningCount - 1].Runs != null)
                        {
                            homeLineScoreCells = homeLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b>" + TempTeams[0].Pitchers[inningCount - 1].Runs + "</b></span></td>";
                        }
                        else
                        {
                            homeLineScoreCells = homeLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b></b></span></td>";
                        }
                    }
                    else
                    {
                        homeLineScoreCells = homeLineScoreCells + "<td align=\"center\"><span style=\"color:#444444;" + style1 + "\";<b></b></span></td>";
                    }

                    homeLineScoreCells = homeLineScoreCells + "<td align=\"center\" bgcolor = \"#DDDDDD\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].TotalRuns + "</b></span></td>";
                    homeLineScoreCells = homeLineScoreCells + "<td align=\"center\" bgcolor = \"#DDDDDD\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].TotalHits + "</b></span></td>";
                    homeLineScoreCells = homeLineScoreCells + "<td align=\"center\" bgcolor = \"#DDDDDD\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].TotalErrors + "</b></span></td>";



                    /* THIS IS THE BATTERS SECTION OF THE BOXSCORE
                     */
                    string visitorBatterRows = "";
                    // The loops run to the longer lineup, and each table skips indexes past its
                    // own team's list.
                    int numberToInclude = 0;
                    if (TempTeams[0].Hitters.Count > TempTeams[1].Hitters.Count)
                    {
                        numberToInclude = TempTeams[0].Hitters.Count;
                    }
                    else
                    {
                        numberToInclude = TempTeams[1].Hitters.Count;
                    }
                    for (int i = 0; i < numberToInclude; i++)
                    {
                        if (i < TempTeams[0].Hitters.Count)
                        {
                            // Games played follow the same rule as in the text table: the stored
                            // record when final, plus one otherwise.
                            int totalgames;
                            if (final == true)
                            {
                                totalgames = AwayTeamClass.Wins + AwayTeamClass.Losses;
                            }
                            else
                            {
                                totalgames = AwayTeamClass.Wins + AwayTeamClass.Losses + 1;
                            }
                            string hitterAbbr = TempTeams[0].Hitters[i].Abbreviation;
                            var seasonHitter = Statistics.ReturnPlayer(hitterAbbr, TempTeams[0].Abbr);
                            string abText = "";
                            string avgText = "";

                            // A hitter missing from the season data gets no row, and no message is
                            // shown.
                            if (seasonHitter != null)
                            {
                                // AB and AVG use the same estimates as the text table, so both
                                // outputs print the same figures for a hitter.
                                if (TempTeams[0].Hitters[i].Hits > seasonHitter.ABFactor) // Make an AB calc if they don't have enough
                                {
                                    abText = TempTeams[0].Hitters[i].Hits.ToString();
                                }
                                else
                                {
                                    abText = Math.Round(seasonHitter.ABFactor).ToString();
                                }
                                // Produce the avg string
                                if (seasonHitter.BattingHits + TempTeams[0].Hitters[i].Hits > (int)(System.Math.Round(totalgames * seasonHitter.ABFactor)))
                                {
                                    avgText = "1.000";
                                }
                                else
                                {
                                    if ((int)(System.Math.Round(totalgames * seasonHitter.ABFactor)) > 0)
                                    {
                                        avgText = ((seasonHitter.BattingHits + TempTeams[0].Hitters[i].Hits) / (double)(System.Math.Round(totalgames * seasonHitter.ABFactor))).ToString(".000");
                                    }
                                    else
                                    {
                                        avgText = ".000";
                                    }
                                }

                                visitorBatterRows = visitorBatterRows + "<tr>" +
                                    "<td width=\"41%\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].Hitters[i].Name + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + abText + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].Hitters[i].batterRuns + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].Hitters[i].Hits + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].Hitters[i].RBIs + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].Hitters[i].batterWalks + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].Hitters[i].batterStrikeOuts + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + avgText + "</b></span></td>" +
                                    "</tr>";
                            }
                        }
                    }

                    string homeBatterRows = "";

                    for (int i = 0; i < numberToInclude; i++)
                    {
                        if (i < TempTeams[1].Hitters.Count)
                        {
                            string hitterAbbr = TempTeams[1].Hitters[i].Abbreviation;
                            var seasonHitter = Statistics.ReturnPlayer(hitterAbbr, TempTeams[1].Abbr);
                            int totalgames;
                            if (final == true)
                            {
                                totalgames = HomeTeamClass.Wins + HomeTeamClass.Losses;
                            }
                            else
                            {
                                totalgames = HomeTeamClass.Wins + HomeTeamClass.Losses + 1;
                            }
                            string abText = "";
                            string avgText = "";
                            if (seasonHitter != null)
                            {
                                if (TempTeams[1].Hitters[i].Hits > seasonHitter.ABFactor) // Make an AB calc if they don't have enough
                                {
                                    abText = TempTeams[1].Hitters[i].Hits.ToString();
                                }
                                else
                                {
                                    abText = Math.Round(seasonHitter.ABFactor).ToString();
                                }
                                // Produce the avg string
                                if (seasonHitter.BattingHits + TempTeams[1].Hitters[i].Hits > (int)(System.Math.Round(totalgames * seasonHitter.ABFactor)))
                                {
                                    avgText = "1.000";
                                }
                                else
                                {
                                    if ((int)(System.Math.Round(totalgames * seasonHitter.ABFactor)) > 0)
                                    {
                                        avgText = ((seasonHitter.BattingHits + TempTeams[1].Hitters[i].Hits) / (double)(System.Math.Round(totalgames * seasonHitter.ABFactor))).ToString(".000");
                                    }
                                    else
                                    {
                                        avgText = ".000";
                                    }

                                }
                                homeBatterRows = homeBatterRows + "<tr>" +
                                    "<td width=\"41%\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].Hitters[i].Name + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + abText + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].Hitters[i].batterRuns + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].Hitters[i].Hits + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].Hitters[i].RBIs + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].Hitters[i].batterWalks + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].Hitters[i].batterStrikeOuts + "</b></span></td>" +
                                    "<td width=\"8%\" align=\"center\" <span style=\"color:#444444; " + style1 + ";\"><b>" + avgText + "</b></span></td>" +
                                    "</tr>";
                            }
                        }
                    }

                    string visitorPitcherRows = "";
                    string pitcherERA = "";

                    // /VISITING PITCHER
                    if (TempTeams[0].PitchingList.Count > 0)
                    {
                        // One row for each pitcher in the away PitchingList, using the stint
                        // totals that FillPitchingStats produced.
                        for (int i = 0; i < TempTeams[0].PitchingList.Count; i++)
                        {
                            if (CurrentSeason != "")
                            {
                                string pitcherAbbr = TempTeams[0].Pitchers[TempTeams[0].PitchingList[i].StartInning].Abbreviation;
                                var seasonPitcher = Statistics.ReturnPlayer(pitcherAbbr, TempTeams[0].Abbr);
                                if (seasonPitcher != null)
                                {
                                    // Same ERA formula as the text rows: game plus season earned
                                    // runs, times 9, over game plus season innings.
                                    float seasonERA = ((float)TempTeams[0].PitchingList[i].EarnedRunsAllowed + ((float)seasonPitcher.EarnedRunsAllowed)) * 9 / ((float)TempTeams[0].PitchingList[i].Innings + ((float)seasonPitcher.IP));
                                    // pitcherERA is shared by both pitcher tables. When no
                                    // lookup happens, the ERA cell repeats the previous value,
                                    // which may come from the other team.
                                    pitcherERA = seasonERA.ToString("0.00");
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore-ERA pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            // ReturnPitcherWinLossString receives the team index and the pitcher's
                            // abbreviation, and its result fills the name cell.
                            string buildscore_winlosspart1 = ReturnPitcherWinLossString(0, TempTeams[0].Pitchers[TempTeams[0].PitchingList[i].StartInning].Abbreviation, true);

                            visitorPitcherRows = visitorPitcherRows + "<tr>" +
                                "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + buildscore_winlosspart1 + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].PitchingList[i].Innings + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].PitchingList[i].HitsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].PitchingList[i].RunsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].PitchingList[i].EarnedRunsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].PitchingList[i].WalksAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[0].PitchingList[i].StrikeOutsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + pitcherERA + "</b></span></td>" +
                                "</tr>";
                        }
                    }

                    string homePitcherRows = "";
                    if (TempTeams[1].PitchingList.Count > 0)
                    {
                        // The home pitchers follow the same steps, using team index 1.
                        for (int i = 0; i < TempTeams[1].PitchingList.Count; i++)
                        {
                            if (CurrentSeason != "")
                            {
                                string pitcherAbbr = TempTeams[1].Pitchers[TempTeams[1].PitchingList[i].StartInning].Abbreviation;
                                var seasonPitcher = Statistics.ReturnPlayer(pitcherAbbr, TempTeams[1].Abbr);
                                if (seasonPitcher != null)
                                {
                                    float seasonERA = ((float)TempTeams[1].PitchingList[i].EarnedRunsAllowed + ((float)seasonPitcher.EarnedRunsAllowed)) * 9 / ((float)TempTeams[1].PitchingList[i].Innings + ((float)seasonPitcher.IP));
                                    pitcherERA = seasonERA.ToString("0.00");
                                }
                                else
                                {
                                    MessageBox.Show("Failure in Boxscore-ERA pitcher.", "Failure in Player Lookup", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                            }
                            string buildscore_winlosspart1 = ReturnPitcherWinLossString(1, TempTeams[1].Pitchers[TempTeams[1].PitchingList[i].StartInning].Abbreviation, true);

                            homePitcherRows = homePitcherRows + "<tr>" +
                                "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + buildscore_winlosspart1 + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].PitchingList[i].Innings + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].PitchingList[i].HitsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].PitchingList[i].RunsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].PitchingList[i].EarnedRunsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].PitchingList[i].WalksAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + TempTeams[1].PitchingList[i].StrikeOutsAllowed + "</b></span></td>" +
                                "<td align=\"center\"><span style=\"color:#444444; " + style1 + ";\"><b>" + pitcherERA + "</b></span></td>" +
                                "</tr>";
                        }
                    }

                    string buildscorebatting = "";

                    // The LOB row uses each team's City from the season data and is left out when
                    // both counts are zero.
                    if (TempTeams[0].LOB + TempTeams[1].LOB > 0)
                    {
                        buildscorebatting = buildscorebatting + "<tr>" +
                        "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + "LOB - " + AwayTeamClass.City + " " + TempTeams[0].LOB +
                                        ", " + HomeTeamClass.City + " " + TempTeams[1].LOB + "</b></span></td>"
                                        + "</tr>";
                    }

                    // The HTML notes reuse the lists trimmed for the text output, and the error
                    // list gets no row here.
                    if (DoubleString != "")             // Doubles
                    {
                        buildscorebatting = buildscorebatting + "<tr>" +
                        "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + "2B - " + DoubleString + "</b></span></td>"
                        + "</tr>";
                    }
                    if (TripleString != "")             // Triples
                    {
                        buildscorebatting = buildscorebatting + "<tr>" +
                            "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + "3B - " + TripleString + "</b></span></td>"
                            + "</tr>";
                    }
                    if (HRString != "")             // HRs
                    {
                        buildscorebatting = buildscorebatting + "<tr>" +
                        "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + "HR - " + HRString + "</b></span></td>"
                        + "</tr>";
                    }
                    if (RBIString1 != "")          // RBIs
                    {
                        buildscorebatting = buildscorebatting + "<tr>" +
                            "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + "RBI - " + RBIString1 + "</b></span></td>"
                            + "</tr>";
                    }
                    if (SBString != "")             // SBs
                    {
                        buildscorebatting = buildscorebatting + "<tr>" + "<td align=\"left\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + "SB - " + SBString + "</b></span></td>" + "</tr>";
                    }


                    // The recap splits on blank lines, and the page uses the paragraphs from index
                    // 2 onward. The text recap reads indexes 2 to 6, those that the split gives.
                    string[] RecapParagraphs = recapString.Split(new[] { "\n\n" }, StringSplitOptions.None);
                    // recapString is split on blank lines and needs more than three parts to give
                    // any recap rows. Paragraph 2 becomes the first cell, and each later non-empty
                    // paragraph becomes its own row.
                    string recapRows = "";
                    if (RecapParagraphs.Length > 3)
                    {
                        recapRows = recapRows + "<td align=\"left\"><span style=\"color:#444444; " + style1 + ";\"><b>" + RecapParagraphs[2] + "<b></span></td>";
                        for (int i = 3; i < RecapParagraphs.Length; i++)
                        {
                            if (RecapParagraphs[i] != "")
                            {
                                recapRows = recapRows + "<tr><td align=\"left\"><span style=\"color:#444444; " + style1 + ";\"><b>" + RecapParagraphs[i] + "<b></span></td></tr>";
                            }
                        }
                        // FirstRecapString keeps paragraph 2. FirstBoxscoreRecapString joins
                        // paragraphs 2 and 3 with any non-empty ones of 4 to 6, each wrapped at
                        // 100 and set apart by blank lines, and a later ReportType 1 call puts it
                        // ahead of its box score.
                        FirstRecapString = RecapParagraphs[2];
                        FirstBoxscoreRecapString = "\n" + Helper.Wrap(RecapParagraphs[2], 100) + "\n\n" + Helper.Wrap(RecapParagraphs[3], 100) + "\n";
                        if (RecapParagraphs.Length > 4)
                        {
                            FirstBoxscoreRecapString += "\n" + Helper.Wrap(RecapParagraphs[4], 100) + "\n";
                        }
                        if (RecapParagraphs.Length > 5 && RecapParagraphs[5].Length > 0)
                        {
                            FirstBoxscoreRecapString += "\n" + Helper.Wrap(RecapParagraphs[5], 100) + "\n";
                        }
                        if (RecapParagraphs.Length > 6 && RecapParagraphs[6].Length > 0)
                        {
                            FirstBoxscoreRecapString += "\n" + Helper.Wrap(RecapParagraphs[6], 100) + "\n";
                        }
                    }



                    int headerInningCount;
                    string inningHeaderCells = "";
                    // Header columns match the row cells: innings 1 to 9, then the last inning
                    // when there are more than nine. Example: 11 entries give headers 1 to 9 and
                    // 11.
                    if (inningCount < 10)
                    {
                        headerInningCount = 9;
                    }
                    else
                    {
                        headerInningCount = inningCount;
                    }
                    for (int i = 0; i < headerInningCount; i++)
                    {
                        if (i > 8)
                        {
                            if (i + 1 == headerInningCount)
                            {
                                inningHeaderCells += "<td align=\"center\" width=\"5%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + (i + 1) + "</b></span></td>";
                            }
                        }
                        else
                        {
                            inningHeaderCells += "<td align=\"center\" width=\"5%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + (i + 1) + "</b></span></td>";
                        }
                    }

                    if (headerInningCount <= 9)
                    {
                        // A nine-inning header gets an "x" column that sits over the empty tenth
                        // cell of each row.
                        inningHeaderCells = inningHeaderCells + "<td align=\"center\" width=\"5%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + "x" + "</b></span></td>";
                    }

                    // The time rows are always present by now, and the attendance row only when it
                    // was written above.
                    recapRows += AttendanceAndTimeRows;

                    // The page puts the line score first, under a title with both team names and
                    // Statistics.CurrentDate. Then come the visitor and home batter tables, the
                    // batting notes, the two pitcher tables and the recap rows, which end with
                    // attendance and times.
                    BoxScore = "<html><head><meta http-equiv=\"Content - Type\" content=\"text / html; charset = UTF - 8\" /></head>" +
                        "\r\n" +
                        "                                    \r\n" +
                        "                                    <div style=\"margin-top:3px; auto; width: 100%; \">\r\n" +
                        "\r\n" +
                        "                                        <!-- THIS IS THE LINESCORE AT THE TOP -->\r\n" +
                        "                                        <table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2;\" width=\"100%\">\r\n" +
                        "                                            <tr bgcolor=\"#444444\">\r\n" +
                        "                                                <td align=\"center\" colspan=\"14\" style=\"padding:5px;\"><span style=\"color:#FFFFFF; " + style3 + ";\"><b>" + TeamANickname + " at " + TeamBNickname + " - " + Statistics.CurrentDate + "</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                            <tr bgcolor=\"#DDDDDD\">\r\n" +
                        "                                                <td width=\"35%\"><span style=\"color:#444444; " + style1 + ";\"><b>" + parkName + "</b></span></td>\r\n" +
                        "                                                \r\n" +
                        "                                                " + inningHeaderCells + "\r\n" +
                        "                                                \r\n" +
                        "                                                <td align=\"center\" width=\"5%\"><span style=\"color:#444444; " + style1 + ";\"><b>R</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"5%\"><span style=\"color:#444444; " + style1 + ";\"><b>H</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"5%\"><span style=\"color:#444444; " + style1 + ";\"><b>E</b></span></td></tr>\r\n" +
                        "                                            <tr bgcolor=\"#FFFFFF\">\r\n" +
                        "                                                <td><span style=\"color:#444444; " + style1 + ";\"><b>" + TeamARecord + "</b></span></td>\r\n" +
                        "                                                " + visitorLineScoreCells + "\r\n" +
                        "                                            </tr>\r\n" +
                        "\r\n" +
                        "                                            <tr bgcolor=\"#FFFFFF\">\r\n" +
                        "                                                <td><span style=\"color:#444444; " + style1 + ";\"><b>" + TeamBRecord + "</b></span></td>                                  \r\n" +
                        "                                                " + homeLineScoreCells + "\r\n" +
                        "                                            </tr>\r\n" +
                        "                                        </table>\r\n" +
                        "                                    </div>\r\n" +
                        "\r\n" +
                        "\r\n" +
                        "                                   \r\n" +
                        "\r\n" +
                        "                                    \r\n" +
                        "                                    <!-- VISITOR BATTERS -->\r\n" +
                        "\r\n" +
                        "                                    <div style=\"float:left; margin-top:3px; width=50%;\">\r\n" +
                        "\r\n" +
                        "                                        <table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2; width=100%;\">\r\n" +
                        "                                                <tr bgcolor=\"" + visitorBackColor + "\">\r\n" +
                        "                                                <td colspan=\"8\" style=\"padding:5px;\"><span style=\"color:" + visitorTextColor + "; " + style2 + ";\"><b>" + TeamANickname + "</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                            <tr bgcolor=\"#DDDDDD\" style=\"text-transform:uppercase;\">\r\n" +
                        "                                                <td width=\"41%\"><span style=\"color:#444444; " + style1 + ";\"><b>HITTERS</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>AB</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>R</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>H</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>RBI</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>W</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>K</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"12%\"><span style=\"color:#444444; " + style1 + ";\"><b>AVG</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                                " + visitorBatterRows + "\r\n" +
                        "                                        </table>\r\n" +
                        "                                    </div>\r\n" +
                        "                                    <div style=\"float:left; margin-top:3px; width=50%;\">\r\n" +
                        "                                        <table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2; width=100%;\">\r\n" +
                        "                                            <tr bgcolor=\"" + homeBackColor + "\">\r\n" +
                        "                                                <td colspan=\"8\" style=\"padding:5px;\"><span style=\"color:" + homeTextColor + "; " + style2 + ";\"><b>" + TeamBNickname + "</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "\r\n" +
                        "                                            <tr bgcolor=\"#DDDDDD\" style=\"text-transform:uppercase;\"><td width=\"41%\"><span style=\"color:#444444; font:11px arial;\"><b>HITTERS</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>AB</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>R</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>H</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>RBI</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>W</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>K</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"12%\"><span style=\"color:#444444; " + style1 + ";\"><b>AVG</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                            " + homeBatterRows + "\r\n" +
                        "                                        </table>    \r\n" +
                        "                                    </div>\r\n" +
                        "                                        <!-- Used to be batting stats for the visitors, now it's for everyone. -->\r\n" +
                        "                                    <div style=\"float:left; margin-top:3px; width=100%;\">\r\n" +
                        "                                        <table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2; width=100%;\">\r\n" +
                        "                                           \r\n" +
                        "                                            <tr bgcolor=\"#DDDDDD\" style=\"text-transform:uppercase;\">\r\n" +
                        "                                                <td width=\"41%\"><span style=\"color:#444444; " + style1 + ";\"><b>Batting</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                            " + buildscorebatting + "\r\n" +
                        "                                        </table>\r\n" +
                        "                                   </div>\r\n" +
                        "                                   <div style=\"float:left; margin-top:3px; width=50%;\">\r\n" +
                        "\r\n" +
                        "                                        <!-- VISITOR PITCHERS -->\r\n" +
                        "                                    \r\n" +
                        "                                        <table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2; width=100%;\">\r\n" +
                        "                                            <tr bgcolor=\"" + visitorBackColor + "\">\r\n" +
                        "                                                <td colspan=\"8\" style=\"padding:5px;\"><span style=\"color:" + visitorTextColor + "; " + style2 + ";\"><b>" + TeamANickname + "</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                            <tr bgcolor=\"#DDDDDD\" style=\"text-transform:uppercase;\">\r\n" +
                        "                                                <td width=\"41%\"><span style=\"color:#444444; " + style1 + ";\"><b>PITCHERS</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>IP</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>H</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>R</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>ER</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>W</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>K</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"12%\"><span style=\"color:#444444; " + style1 + ";\"><b>ERA</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                            " + visitorPitcherRows + "\r\n" +
                        "                                        </table>\r\n" +
                        "                                   </div>\r\n" +
                        "\r\n" +
                        "                                    \r\n" +
                        "                                   \r\n" +
                        "                                        \r\n" +
                        "                                    <!-- HOME PITCHERS -->\r\n" +
                        "                                     <div style=\"float:left; margin-top:3px; width=50%;\">\r\n" +
                        "                                        <table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2; width=100%;\">\r\n" +
                        "                                            <tr bgcolor=\"" + homeBackColor + "\">\r\n" +
                        "                                                <td colspan=\"8\" style=\"padding:5px;\"><span style=\"color:" + homeTextColor + "; " + style2 + ";\"><b>" + TeamBNickname + "</b></span></td>\r\n" +
                        "                                            </tr>\r\n" +
                        "                                            <tr bgcolor=\"#DDDDDD\" style=\"text-transform:uppercase;\">\r\n" +
                        "                                                <td width=\"41%\"><span style=\"color:#444444; " + style1 + ";\"><b>PITCHERS</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"8%\"><span style=\"color:#444444; " + style1 + ";\"><b>IP</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>H</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>R</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"7%\"><span style=\"color:#444444; " + style1 + ";\"><b>ER</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>W</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"9%\"><span style=\"color:#444444; " + style1 + ";\"><b>K</b></span></td>\r\n" +
                        "                                                <td align=\"center\" width=\"12%\"><span style=\"color:#444444; " + style1 + ";\"><b>ERA</b></span></td></tr>\r\n" +
                        "                                                " + homePitcherRows + "\r\n" +
                        "                                        </table>\r\n" +
                        "                                    </div>\r\n" +
                        "                                    <!-- <br clear=\"all\"/> -->\r\n" +
                        "                                    </table>\r\n" +
                        "\r\n" +
                        "                                    <!-- SCORING SUMMARY -->\r\n" +
                        "\r\n" +
                        "                                    <table bgcolor=\"#FFFFFF\" cellpadding=\"3\" cellspacing=\"1\" style=\"border:1px solid #C2C2C2;margin-top:3px;\" width=\"100%\">\r\n" +
                        "                                        <tr bgcolor=\"#444444\">\r\n" +
                        "                                            <td colspan=\"5\" style=\"padding:5px;\"><span style=\"color:#FFFFFF; " + style1 + ";\"><b>Game Recap</b></span></td>\r\n" +
                        "                                        </tr>\r\n" +
                        "                                        " + recapRows +
                        "                                               \r\n" +
                        "                                    </body></html>";
                }
            }

            // Returns the HTML page, the summary or the text box score, depending on ReportType
            // and on whether the HTML build went ahead.
            return BoxScore;
        }
    }
}
