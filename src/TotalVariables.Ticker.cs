/*
 * Builds one scoreboard text message for the current game, chosen by an event code, from the two
 * entries in TempTeams, the season statistics and the current game record. UpdateScoreboard first
 * finds both teams in Statistics by abbreviation, with TempTeams[0] read as the visitor and
 * TempTeams[1] as the home team. It then branches on TypeOfEvent to produce one of these: an intro
 * greeting, a pitching-change card, the starting pitchers, the last game result, other scores, or
 * a randomly picked season fact. The message is built by string concatenation, and
 * Helper.ReturnRandomString varies the wording. It reads the shared fields currentseason,
 * Statistics.CurrentGame, Statistics.AsPlayed, Statistics.TrackHits and Helper.rnd. If the chosen
 * branch leaves the text empty, a generic welcome line is built instead, so a normal return is
 * never empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019
{
    /// <summary>
    /// Global variables that can be referenced for any window
    /// </summary>
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Returns the message to show for one event. TypeOfEvent is compared against EventName
        /// values and against the literals 5 and 6. OtherInfo is read only by the two
        /// pitching-change cases, where it is an index into a team's Pitchers list. The method
        /// reads season data and the current game but changes none of them. The only exception is
        /// case 6, which removes from and shuffles the list that ReturnGameResults hands back. Any
        /// path that finds nothing to say leaves UpdatedString empty, and the fallback block at the
        /// end then supplies a welcome line.
        /// </summary>
        public string UpdateScoreboard(int TypeOfEvent, int OtherInfo)
        {
            /***********************************************************
             * Updates the Temp Teams SimpleScoreboard property to the
             * ScoreboardData string
             ***********************************************************/
            string UpdatedString = "";

            // With no current season, every event branch is skipped. The fallback then produces
            // only the bare welcome line, because its own matchup and park part is also gated on
            // currentseason.
            if (currentseason != "")
            {
                // Both teams are looked up by the abbreviations held in TempTeams. The null check
                // below treats a failed lookup as null and skips every event branch, so an
                // abbreviation missing from the season data leads straight to the fallback text.
                SeasonClass.Team VisitorTeam = Statistics.ReturnTeam(TempTeams[0].Abbr);
                SeasonClass.Team HomeTeam = Statistics.ReturnTeam(TempTeams[1].Abbr);

                // Set only by the month-record facts (random cases 27 to 30), which fill it with
                // the two-digit month of the current game.
                string CurrentMonth = "";

                // Every branch below dereferences both teams, so both must have been found before
                // any event text is built.
                if ((HomeTeam != null) && (VisitorTeam != null))
                {
                    // Each case either fills UpdatedString or leaves it empty. None of them
                    // returns early, so control always reaches the fallback check and the single
                    // return at the end.
                    switch (TypeOfEvent)
                    {
                        // Intro greeting. The text depends on what the current game record holds.
                        // With no DayorNight there is a generic day greeting. With no parkID there
                        // is a plain day or night greeting. Otherwise a holiday message is used,
                        // or failing that a park greeting. Unless a holiday was found, the matchup
                        // with win-loss records is appended afterward.
                        case (int)EventName.Intro:
                            // DayNight holds the game's day/night code, and only "D" is treated as
                            // a day game. CurrentHoliday stays empty unless a holiday name is
                            // found. Its emptiness later decides whether the matchup lines are
                            // appended.
                            string DayNight = "";
                            string CurrentHoliday = "";

                            // A game record without a day/night value goes straight to the generic
                            // "Today's Game" line at the outer else branch.
                            if (Statistics.Games[Statistics.CurrentGame].DayorNight != null)
                            {
                                DayNight = Statistics.Games[Statistics.CurrentGame].DayorNight;
                                // Without a park ID the greeting cannot name the ballpark, so the
                                // else branch below falls back to a day or night welcome with no
                                // park name.
                                if (Statistics.Games[Statistics.CurrentGame].parkID != null)
                                {
                                    if (currentseason != "")
                                    {
                                        // ParseExact requires the stored date to match yyyyMMdd
                                        // exactly. For example, "20190527" becomes 27 May 2019. A
                                        // value in any other shape throws FormatException rather
                                        // than returning a default date.
                                        DateTime CurrentGameDate = DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null);
                                        int iSeason;
                                        // If the season text is not a number, CurrentHoliday stays
                                        // empty and the code takes the park-greeting path instead
                                        // of the holiday checks.
                                        if (Int32.TryParse(currentseason, out iSeason))
                                        {
                                            // HolidayString gives a holiday name for the season
                                            // and game date. The comparisons below match only six
                                            // exact names. Any other non-empty name yields no
                                            // message here, and because CurrentHoliday is then
                                            // non-empty the matchup is not appended either, so the
                                            // fallback welcome is used.
                                            CurrentHoliday = SeasonClass.HolidayString(iSeason, CurrentGameDate);
                                        }

                                        // A holiday message replaces the usual greeting and
                                        // matchup entirely. The matchup block further down runs
                                        // only when CurrentHoliday is empty.
                                        if (CurrentHoliday != "")
                                        {
                                            // Nine Memorial Day variants. Several insert the home
                                            // team's nickname. ReturnRandomString picks one entry
                                            // each call.
                                            if (CurrentHoliday == "Memorial Day")
                                            {
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "The " + HomeTeam.NickName + " invite you to remember the courageous men and women who gave their lives for the freedom of our nation",
                                                    "Today, we remember the fallen members of our armed forces, and say thank you for their courage, conviction and sacrifice",
                                                    "The " + HomeTeam.NickName + " remember and pay tribute to those who serve and have served our country during our game today",
                                                    "The " + HomeTeam.NickName + " salute our fallen and give thanks on this Memorial Day",
                                                    "Today the " + HomeTeam.NickName + " wish to honor and thank the brave men and women who have made the ultimate sacrifice.",
                                                    "On this Memorial Day, the " + HomeTeam.NickName + " pay homage to those who have given us our freedom.",
                                                    "The " + HomeTeam.NickName + " salute our fallen and give thanks on this Memorial Day.",
                                                    "Let’s remember our fallen service members with pride this Memorial Day.",
                                                    "Today the " + HomeTeam.NickName + " honor those who have made the greatest sacrifice."
                                                });
                                            }
                                            else if (CurrentHoliday == "Father's Day")
                                            {
                                                // The third Father's Day entry makes two extra
                                                // random picks, a verb phrase and a gift. These
                                                // picks are made while the array is built, so they
                                                // happen even when another entry is chosen. One
                                                // possible result is "The <NickName> honor all the
                                                // dads out there.  We hope you enjoy your
                                                // commemorative BBQ tongs".
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "Happy Father's Day to all the " + HomeTeam.NickName + " Dads out there!",
                                                "Happy Father's Day to all the amazing Dads in attendance today",
                                                "The " + HomeTeam.NickName + " " + Helper.ReturnRandomString(new string[] {"wish to thank","honor" }) + " all the dads out there.  We hope you enjoy your commemorative " + Helper.ReturnRandomString(new string[] {"hawaiian shirt","neck tie","BBQ glove","bucket hat","BBQ tongs","t-shirt" })
                                                });
                                            }
                                            else if (CurrentHoliday == "Mother's Day")
                                            {
                                                // The Mother's Day variants mirror the Father's Day
                                                // set. The last entry picks a verb phrase and a gift
                                                // item in the same nested way.
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "The " + HomeTeam.NickName + " wish all the Moms in attendance a Happy Mother's Day",
                                                "Happy Mother's Day to all the baseball Moms out there!",
                                                "The " + HomeTeam.NickName + " celebrate all the Moms in attendance today",
                                                "The " + HomeTeam.NickName + " " + Helper.ReturnRandomString(new string[] { "wish to thank", "honor" }) + " all the moms out there.  Please enjoy your commemorative " + Helper.ReturnRandomString(new string[] { "scarf", "tote bag", "picture frame", "t-shirt"}),
                                                               });
                                            }
                                            else if (CurrentHoliday == "Independence Day")
                                            {
                                                // Independence Day variants. One of them promotes a
                                                // post-game fireworks show. The text is fixed and is
                                                // not tied to any game data beyond the nickname.
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "The " + HomeTeam.NickName + " wish everyone a happy 4th of july!",
                                                "Happy Independence Day from the " + HomeTeam.NickName + "!",
                                                "Happy 4th of July from the " + HomeTeam.NickName,
                                                "The " + HomeTeam.NickName + " invite you to stay after today's game for a 4th of July Fireworks Show"
                                                                });
                                            }
                                            else if (CurrentHoliday == "Labor Day")
                                            {
                                                // Labor Day variants. The text is returned exactly
                                                // as written, so any change to the wording must be
                                                // made in these literals.
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "The " + HomeTeam.NickName + " wish everyone a happy Labor Day",
                                                "Happy Labor Day from the " + HomeTeam.NickName + "!",
                                                "Happy Labor Day to thw workers of every field from the " + HomeTeam.NickName,
                                                "Happy Labor Day to our employees, customers, and partners",
                                                "The " + HomeTeam.NickName + " thank you for spending Labor Day with us"
                                                });
                                            }
                                            else if (CurrentHoliday == "Jackie Robinson Day")
                                            {
                                                // Jackie Robinson Day variants. None of them uses
                                                // team data, so the message is the same whichever
                                                // teams are playing.
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "The occasion of Jackie Robinson Day will always remind us of the glory and inspiration Jackie Robinson brought to the game of baseball. Warm wishes to all",
                                                "Wishing a very Happy Jackie Robinson Day to you. This day reminds us of an important day in the world of basebal.",
                                                "Let us learn something more about the legend of baseball. Warm wishes on the occasion of Jackie Robinson Day to everyone",
                                                "All players today are wearing the number 42 in honor of Jackie Robinson Day",
                                                "'There's not an American in this country free until every one of us is free.' - Jackie Robinson"
                                                });
                                            }
                                        }
                                        else
                                        {
                                            (string ParkName, string SponsoredName) CurrentPark = Helper.ReturnPark(Statistics.Games[Statistics.CurrentGame].parkID, Int32.Parse(currentseason));
                                            // CurrentPark comes from Helper.ReturnPark, using the
                                            // game's parkID and the season parsed as an integer.
                                            // Only ParkName is used in this greeting. A "D" code
                                            // gives afternoon wording, and any other value gives
                                            // evening wording.
                                            if (DayNight == "D")
                                            {
                                                // Each greeting ends with "\n", so the matchup
                                                // appended later starts on the next line.
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "Good Afternoon from " + CurrentPark.ParkName + "!" + "\n",
                                                    "Welcome to Today's Game" + "\n",
                                                    "Welcome to " + CurrentPark.ParkName + "!" + "\n"});
                                            }
                                            else
                                            {
                                                // The night options add two "under the lights"
                                                // variants that name the park. Each option ends with
                                                // a newline like the day set.
                                                UpdatedString = Helper.ReturnRandomString(new string[] { "Good Evening from " + CurrentPark.ParkName + "!" + "\n",
                                                    "Welcome to Tonight's Game" + "\n",
                                                    "Welcome to " + CurrentPark.ParkName + "!" + "\n",
                                                    "We're underneath the lights at " + CurrentPark.ParkName + "\n",
                                                    "We're under the lights at " + CurrentPark.ParkName + "\n" });
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the game has a day/night code but no park ID.
                                    // The greeting then names neither park nor holiday, and the
                                    // matchup is still appended below.
                                    if (DayNight == "D")
                                    {
                                        UpdatedString = "Welcome to Today's Game" + "\n";
                                    }
                                    else
                                    {
                                        UpdatedString = "Welcome to Tonight's Game" + "\n";
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the game record has no day/night code at all.
                                // "Today's" is used as the neutral wording.
                                UpdatedString = "Welcome to Today's Game" + "\n";
                            }
                            // Appends the matchup after any non-holiday greeting. For example, a
                            // visitor 30-25 and a home team 28-27 give "Welcome to Tonight's
                            // Game\n<VisitorCity> <VisitorNick> (30-25) at\r<HomeCity> <HomeNick>
                            // (28-27)".
                            if (CurrentHoliday == "")
                            {
                                UpdatedString = UpdatedString + VisitorTeam.City + " " + VisitorTeam.NickName;
                                if (currentseason != "")
                                {
                                    // Wins and Losses are the team's season totals from the
                                    // statistics object, inserted as "(W-L)".
                                    UpdatedString = UpdatedString + " (" + VisitorTeam.Wins + "-" + VisitorTeam.Losses + ")";
                                }
                                // The visitor and home lines are separated by a carriage return
                                // here, while the greeting and visitor line use "\n".
                                UpdatedString = UpdatedString + " at" + "\r";
                                UpdatedString = UpdatedString + HomeTeam.City + " " + HomeTeam.NickName;
                                if (currentseason != "")
                                {
                                    UpdatedString = UpdatedString + " (" + HomeTeam.Wins + "-" + HomeTeam.Losses + ")";
                                }
                            }
                            // The intro case ends here. If it produced text, that text is returned
                            // unchanged because the fallback only fires on an empty string.
                            break;
                        // Pitching change for the visiting team. The result is a heading, the
                        // pitcher's season line and a second line of counting stats. OtherInfo
                        // selects which entry of the visitor's Pitchers list is the new pitcher.
                        case (int)EventName.PitchingChange:
                            if (currentseason != "")
                            {
                                // The heading picks one of three phrasings and names the visitor's
                                // city, followed by a colon and newline.
                                UpdatedString = Helper.ReturnRandomString(new string[] { "New Pitcher for ", "Now on the mound for ", "Now on the hill for " }) + VisitorTeam.City + ":" + "\n";
                                // OtherInfo must be a valid index into the visitor's Pitchers
                                // collection, or this line throws. The stored Abbreviation is the
                                // key used to find the season record.
                                string VisitorPlayer = TempTeams[(int)EventType.VisitorTeam].Pitchers[OtherInfo].Abbreviation;
                                // The player is looked up by abbreviation within the team. If the
                                // lookup gives null, only the heading is returned.
                                SeasonClass.Player PlayerInfo = Statistics.ReturnPlayer(VisitorPlayer, TempTeams[(int)EventType.VisitorTeam].Abbr);
                                if (PlayerInfo != null)
                                {
                                    UpdatedString = UpdatedString + PlayerInfo.FirstName + " " + PlayerInfo.LastName;
                                    // Saves are shown only when positive, with singular or plural
                                    // wording. For example, Wins 5, Losses 3, Saves 1 and ERA 2.5
                                    // produce "First Last (5-3, 1 Save, 2.50 ERA)". With Saves 0
                                    // the middle part is left out: "(5-3, 2.50 ERA)".
                                    if (PlayerInfo.Saves > 0)
                                    {
                                        if (PlayerInfo.Saves == 1)
                                        {
                                            UpdatedString = UpdatedString + " (" + PlayerInfo.Wins.ToString() + "-" + PlayerInfo.Losses.ToString() + ", " + PlayerInfo.Saves.ToString() + " Save";
                                        }
                                        else
                                        {
                                            UpdatedString = UpdatedString + " (" + PlayerInfo.Wins.ToString() + "-" + PlayerInfo.Losses.ToString() + ", " + PlayerInfo.Saves.ToString() + " Saves";
                                        }
                                    }
                                    else
                                    {
                                        // Without saves the parenthesis is left open here. The ERA
                                        // line below closes it, so these two steps must stay
                                        // together.
                                        UpdatedString = UpdatedString + " (" + PlayerInfo.Wins.ToString() + "-" + PlayerInfo.Losses.ToString();
                                    }
                                    // ERA uses "0.00", which always shows two decimals. For
                                    // example, 3.456 becomes "3.46" and 0 becomes "0.00".
                                    UpdatedString = UpdatedString + ", " + PlayerInfo.ERA.ToString("0.00") + " ERA)";
                                    // The second line lists the season counting stats. For
                                    // example: "IP: 45.1 HA: 40 W: 12 K: 50". IP is written as
                                    // stored, with no formatting.
                                    UpdatedString = UpdatedString + "\nIP: " + PlayerInfo.IP + " HA: " + PlayerInfo.PitchingHits + " W: " + PlayerInfo.Walks + " K: " + PlayerInfo.Strikeouts;
                                }
                            }
                            break;
                        // Same card as the visitor case, but built from the home team's city,
                        // Pitchers list and abbreviation. OtherInfo indexes the home team's
                        // Pitchers here.
                        case (int)EventName.BellowPitchingChange:
                            if (currentseason != "")
                            {
                                UpdatedString = Helper.ReturnRandomString(new string[] { "New Pitcher for ", "Now on the mound for ", "Now on the hill for " }) + HomeTeam.City + ":" + "\n";
                                // As in the visitor case, OtherInfo must be a valid index into the
                                // home team's Pitchers list.
                                string HomePlayer = TempTeams[(int)EventType.HomeTeam].Pitchers[OtherInfo].Abbreviation;
                                SeasonClass.Player PlayerHInfo = Statistics.ReturnPlayer(HomePlayer, TempTeams[(int)EventType.HomeTeam].Abbr);
                                if (PlayerHInfo != null)
                                {
                                    UpdatedString = UpdatedString + PlayerHInfo.FirstName + " " + PlayerHInfo.LastName;
                                    // The Save/Saves wording and the later ERA closing follow
                                    // exactly the visitor pattern above.
                                    if (PlayerHInfo.Saves > 0)
                                    {
                                        if (PlayerHInfo.Saves == 1)
                                        {
                                            UpdatedString = UpdatedString + " (" + PlayerHInfo.Wins.ToString() + "-" + PlayerHInfo.Losses.ToString() + ", " + PlayerHInfo.Saves.ToString() + " Save";
                                        }
                                        else
                                        {
                                            UpdatedString = UpdatedString + " (" + PlayerHInfo.Wins.ToString() + "-" + PlayerHInfo.Losses.ToString() + ", " + PlayerHInfo.Saves.ToString() + " Saves";
                                        }
                                    }
                                    else
                                    {
                                        UpdatedString = UpdatedString + " (" + PlayerHInfo.Wins.ToString() + "-" + PlayerHInfo.Losses.ToString();
                                    }
                                    UpdatedString = UpdatedString + ", " + PlayerHInfo.ERA.ToString("0.00") + " ERA)";
                                    UpdatedString = UpdatedString + "\nIP: " + PlayerHInfo.IP + " HA: " + PlayerHInfo.PitchingHits + " W: " + PlayerHInfo.Walks + " K: " + PlayerHInfo.Strikeouts;
                                }
                            }
                            break;
                        // Starting pitchers card. The first entry of each team's Pitchers list is
                        // taken as that team's starter. Both season records must be found,
                        // otherwise the case yields nothing and the fallback applies.
                        case (int)EventName.StartingPitching:
                            if (currentseason != "")
                            {
                                SeasonClass.Player VisitingStarter = Statistics.ReturnPlayer(TempTeams[(int)EventType.VisitorTeam].Pitchers[0].Abbreviation,
                                    TempTeams[(int)EventType.VisitorTeam].Abbr);
                                SeasonClass.Player HomeStarter = Statistics.ReturnPlayer(TempTeams[(int)EventType.HomeTeam].Pitchers[0].Abbreviation,
                                    TempTeams[(int)EventType.HomeTeam].Abbr);
                                if (VisitingStarter != null && HomeStarter != null)
                                {
                                    // Output shape: a random heading and colon, then "VIS: First
                                    // Last (W-L, 3.21 ERA)" on one line and the home line after
                                    // it. No newline follows the last line.
                                    UpdatedString = Helper.ReturnRandomString(new string[] { "Today's Starting Pitchers", "On the mound", "Taking the hill" }) + ":" + "\n";
                                    UpdatedString = UpdatedString + TempTeams[(int)EventType.VisitorTeam].Abbr + ": " + VisitingStarter.FirstName + " " + VisitingStarter.LastName;
                                    UpdatedString = UpdatedString + " (" + VisitingStarter.Wins.ToString() + "-" + VisitingStarter.Losses.ToString();
                                    UpdatedString = UpdatedString + ", " + VisitingStarter.ERA.ToString("0.00") + " ERA)" + "\n";
                                    UpdatedString = UpdatedString + TempTeams[(int)EventType.HomeTeam].Abbr + ": " + HomeStarter.FirstName + " " + HomeStarter.LastName;
                                    UpdatedString = UpdatedString + " (" + HomeStarter.Wins.ToString() + "-" + HomeStarter.Losses.ToString();
                                    UpdatedString = UpdatedString + ", " + HomeStarter.ERA.ToString("0.00") + " ERA)";                                    
                                }
                            }
                            break;
                        #region "Switch Case 5"
                        // Last game result between the two clubs. It is built only when the season
                        // is set and AsPlayed is true. The whole string comes from
                        // Statistics.ReturnLastGameResult.
                        case 5: //Last game results
                            if (currentseason != "" && Statistics.AsPlayed == true)
                            {
                                UpdatedString = Statistics.ReturnLastGameResult(VisitorTeam, HomeTeam);
                            }
                            break;
                        #endregion
                        #region "Switch Case 6"
                        // Other scores. The league code passed on is derived from the visitor
                        // only: 1 when the visitor's League is "AL", and 2 for any other value.
                        case 6: //Other scores
                            if (currentseason != "" && Statistics.AsPlayed == true)
                            {
                                int WhatLeague = 0;

                                if (VisitorTeam.League == "AL")
                                {
                                    WhatLeague = 1;
                                }
                                else
                                {
                                    WhatLeague = 2;
                                }

                                if (Statistics.AsPlayed == true)
                                {
                                    // ReturnGameResults is called with the current game index and
                                    // the league code. The first element is used as a header, and
                                    // the remaining elements are the scores to show.
                                    var GameResults = Statistics.ReturnGameResults(Statistics.CurrentGame, WhatLeague);
                                    // With four or more results the header is kept and three of
                                    // the rest are chosen at random. With five results, for
                                    // example, the four score lines are shuffled and the first
                                    // three are shown.
                                    if (GameResults.Count > 3)
                                    {
                                        UpdatedString = GameResults[0] + "\n";
                                        // The header is removed before shuffling so that it always
                                        // stays on top. Shuffle reorders the list in place, so the
                                        // header must be taken out first.
                                        GameResults.RemoveAt(0);

                                        Helper.Shuffle(GameResults);

                                        // Exactly three lines are appended. The third has no
                                        // trailing newline, which keeps the message from ending on
                                        // a blank line.
                                        for (int i = 0; i < 3; i++)
                                        {
                                            if (i == 2)
                                            {
                                                UpdatedString = UpdatedString + GameResults[i];
                                            }
                                            else
                                            {
                                                UpdatedString = UpdatedString + GameResults[i] + "\n";
                                            }
                                        }
                                    }
                                    else if (GameResults.Count > 0)
                                    {
                                        // One to three results. The header is shown, then every
                                        // remaining line in shuffled order. With exactly one
                                        // result the message is the header followed by a newline.
                                        UpdatedString = GameResults[0] + "\n";
                                        GameResults.RemoveAt(0);

                                        Helper.Shuffle(GameResults);

                                        for (int i = 0; i < GameResults.Count; i++)
                                        {
                                            // Count - i == 1 marks the final element, which is
                                            // appended without a newline. For example, with two
                                            // remaining lines, i = 1 gives 2 - 1 == 1.
                                            if (GameResults.Count - i == 1)
                                            {
                                                UpdatedString = UpdatedString + GameResults[i];
                                            }
                                            else
                                            {
                                                UpdatedString = UpdatedString + GameResults[i] + "\n";
                                            }                                            
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        // Any other event code shows one random season fact. Each numbered case
                        // below either builds its fact or leaves the text empty when data is
                        // lacking, for example before a team has played. The fallback welcome then
                        // covers the empty case.
                        default:
                            /************************************************
                            * This will randomize game updates using Helper.rnd.Next for the final case below and inside the if's
                            *************************************************/
                            if (currentseason != "" && Statistics.AsPlayed == true)
                            {
                                // The rndnum picked here selects exactly one of the cases numbered
                                // 1 to 69 below.
                                int rndnum = 0;
                                // Random.Next excludes the upper bound. The range is 1 to 69 when
                                // hits are tracked and 1 to 52 otherwise, so the hit-based facts
                                // with higher numbers are only reachable when TrackHits is set.
                                if (Statistics.TrackHits == true)
                                {
                                    rndnum = Helper.rnd.Next(1, 70); //1,69
                                }
                                else
                                {
                                    rndnum = Helper.rnd.Next(1, 53); //1,52
                                }

                                // LeaderInfo gets a first value here. Each case that reads it
                                // assigns its own list first.
                                List<SeasonClass.Player> LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HomerunLeaders, VisitorTeam, 1);                                
                                // These locals are declared once, above the switch, because all
                                // switch sections share one declaration space in C#. Declaring
                                // them inside several cases would clash.
                                List<(SeasonClass.Team team, string Abbr, int rank)> TeamRank;
                                string SeriesRecord;
                                string[] resultarray;
                                int Wins;
                                int Losses;
                                int PlayerPoints;
                                List<SeasonClass.Game> RoadWins;
                                List<SeasonClass.Game> HomeWins;
                                List<SeasonClass.Game> RoadLosses;
                                List<SeasonClass.Game> HomeLosses;
                                int? LongestStreak;
                                int? CurrentStreak;

                                // Every case must set UpdatedString or leave it empty; none
                                // returns. Several cases repeat the season and AsPlayed checks
                                // already made above, so they behave the same either way.
                                switch (rndnum)
                                {                                    
                                    // The visitor's road record is shown when the visitor has
                                    // played at least one road game. Otherwise the text says this
                                    // is the team's first road game.
                                    case 1: //Visitor Road Record
                                        if (VisitorTeam.VisitorWins + VisitorTeam.VisitorLosses > 0)
                                        {
                                            UpdatedString = VisitorTeam.City + " is " + VisitorTeam.VisitorWins.ToString() + "-" + VisitorTeam.VisitorLosses.ToString() + " on the road this year.";
                                        }
                                        else
                                        {
                                            UpdatedString = "This is the first road game for " + VisitorTeam.City;
                                        }
                                        break;
                                    // The home team's home record. With no home games yet, the
                                    // text announces the home opener using the nickname.
                                    case 2: //Home Team Home Record
                                        if (HomeTeam.HomeWins + HomeTeam.HomeLosses > 0)
                                        {
                                            UpdatedString = HomeTeam.City + " is " + HomeTeam.HomeWins.ToString() + "-" + HomeTeam.HomeLosses.ToString() + " at home this year.";
                                        }
                                        else
                                        {
                                            UpdatedString = "This is the home opener for the " + HomeTeam.NickName + "!";
                                        }
                                        break;
                                    // ReturnLast10 supplies the record text that is placed between
                                    // "is" and "in their last 10 games". The same call is used for
                                    // the home team in the next case.
                                    case 3: // Visitor Last 10
                                        UpdatedString = VisitorTeam.City + " is " + Statistics.ReturnLast10(VisitorTeam) + " in their last 10 games.";
                                        break;
                                    case 4: //Home Last X
                                        UpdatedString = HomeTeam.City + " is " + Statistics.ReturnLast10(HomeTeam) + " in their last 10 games.";
                                        break;
                                    // Visitor home run leaders, top three from TeamLeader. Nothing
                                    // is shown unless the leader has at least one. The second and
                                    // third are listed only if positive. For example, counts 12, 8
                                    // and 0 list two players, and the second line keeps its
                                    // trailing newline. The code indexes three entries without a
                                    // count check, so it relies on a non-null list having at least
                                    // three.
                                    case 5: //Visiting Homeruns
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HomerunLeaders, VisitorTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].HomeRuns > 0)
                                            {
                                                UpdatedString = VisitorTeam.NickName + " Homerun Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].HomeRuns + "\n";
                                                if (LeaderInfo[1].HomeRuns > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].HomeRuns + "\n";
                                                }
                                                if (LeaderInfo[2].HomeRuns > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].HomeRuns;
                                                }
                                            }
                                        }
                                        break;
                                    // Home team home run leaders, built the same way as the
                                    // visitor block, including the reliance on at least three
                                    // entries.
                                    case 6: //Home Homeruns
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HomerunLeaders, HomeTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].HomeRuns > 0)
                                            {
                                                UpdatedString = HomeTeam.NickName + " Homerun Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].HomeRuns + "\n";
                                                if (LeaderInfo[1].HomeRuns > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].HomeRuns + "\n";
                                                }
                                                if (LeaderInfo[2].HomeRuns > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].HomeRuns;
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor RBI leaders. The rules are the same as for home
                                    // runs, applied to RBIs: the leader must have more than zero,
                                    // and the second and third are shown only when positive.
                                    case 7: //Visiting RBIs
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.RBILeaders, VisitorTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].RBIs > 0)
                                            {
                                                UpdatedString = VisitorTeam.NickName + " RBI Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].RBIs + "\n";
                                                if (LeaderInfo[1].RBIs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].RBIs + "\n";
                                                }
                                                if (LeaderInfo[2].RBIs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].RBIs;
                                                }
                                            }
                                        }
                                        break;
                                    // Home team RBI leaders, following the same pattern as the
                                    // visitor's RBI block.
                                    case 8: //Home RBIs
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.RBILeaders, HomeTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].RBIs > 0)
                                            {
                                                UpdatedString = HomeTeam.NickName + " RBI Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].RBIs + "\n";
                                                if (LeaderInfo[1].RBIs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].RBIs + "\n";
                                                }
                                                if (LeaderInfo[2].RBIs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].RBIs;
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor stolen base leaders, using SBs and the three-entry
                                    // pattern.
                                    case 9: //Visiting SBs
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.SBLeaders, VisitorTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].SBs > 0)
                                            {
                                                UpdatedString = VisitorTeam.NickName + " Stolen Base Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].SBs + "\n";
                                                if (LeaderInfo[1].SBs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].SBs + "\n";
                                                }
                                                if (LeaderInfo[2].SBs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].SBs;
                                                }
                                            }
                                        }
                                        break;
                                    // Home team stolen base leaders, using SBs and the three-entry
                                    // pattern.
                                    case 10: //Home SBs
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.SBLeaders, HomeTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].SBs > 0)
                                            {
                                                UpdatedString = HomeTeam.NickName + " Stolen Base Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].SBs + "\n";
                                                if (LeaderInfo[1].SBs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].SBs + "\n";
                                                }
                                                if (LeaderInfo[2].SBs > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].SBs;
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor doubles leaders, listing up to three players with a
                                    // positive Doubles count.
                                    case 11: //Visitor Doubles
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.DoublesLeaders, VisitorTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].Doubles > 0)
                                            {
                                                UpdatedString = VisitorTeam.NickName + " Doubles Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].Doubles + "\n";
                                                if (LeaderInfo[1].Doubles > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].Doubles + "\n";
                                                }
                                                if (LeaderInfo[2].Doubles > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].Doubles;
                                                }
                                            }
                                        }
                                        break;
                                    // Home team doubles leaders, the same pattern as the
                                    // visitor's.
                                    case 12: //Home Doubles
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.DoublesLeaders, HomeTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].Doubles > 0)
                                            {
                                                UpdatedString = HomeTeam.NickName + " Doubles Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].Doubles + "\n";
                                                if (LeaderInfo[1].Doubles > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].Doubles + "\n";
                                                }
                                                if (LeaderInfo[2].Doubles > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].Doubles;
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor triples leaders. Because an entry must be positive
                                    // to appear, early in a season this often shows one line or
                                    // nothing.
                                    case 13: //Visitor Triples
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.TriplesLeaders, VisitorTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].Triples > 0)
                                            {
                                                UpdatedString = VisitorTeam.NickName + " Triples Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].Triples + "\n";
                                                if (LeaderInfo[1].Triples > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].Triples + "\n";
                                                }
                                                if (LeaderInfo[2].Triples > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].Triples;
                                                }
                                            }
                                        }
                                        break;
                                    // Home team triples leaders, the same pattern as the
                                    // visitor's.
                                    case 14: //Home Triples
                                        LeaderInfo = Statistics.TeamLeader((int)TeamLeader.TriplesLeaders, HomeTeam, 3);
                                        if (LeaderInfo != null)
                                        {
                                            if (LeaderInfo[0].Triples > 0)
                                            {
                                                UpdatedString = HomeTeam.NickName + " Triples Leaders" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].Triples + "\n";
                                                if (LeaderInfo[1].Triples > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].Triples + "\n";
                                                }
                                                if (LeaderInfo[2].Triples > 0)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].Triples;
                                                }
                                            }
                                        }
                                        break;
                                    // League rank in doubles. The visitor must have played at
                                    // least one game, so the rank is not reported before any
                                    // games.
                                    case 15: //Doubles Rank Visting Team
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            // LeagueTeams is a deferred query, so it is evaluated again
                                            // for each team inside the rank selection below.
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == VisitorTeam.League
                                                       select g;

                                            // The rank is one plus the number of same-league teams
                                            // with strictly more doubles, so tied teams share a
                                            // rank. For example, with league totals 300, 280, 280
                                            // and 250, both 280 teams are 2nd and the 250 team is
                                            // 4th. The outer query runs over every team only to
                                            // pick this one by abbreviation, so its ordering does
                                            // not change the rank.
                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.Doubles)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.Doubles > g.Doubles).Count() + 1))).Where
                                                      (g => g.Abbreviation == VisitorTeam.Abbreviation).ToList();
                                            // TeamRank[0] exists only if the team's abbreviation is
                                            // found in Statistics.Teams. Ordinal turns the rank
                                            // into text such as "2nd".
                                            UpdatedString = VisitorTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + VisitorTeam.League + " in doubles with " + VisitorTeam.Doubles.ToString();
                                        }
                                        break;
                                    // Home team doubles rank, computed with the same
                                    // count-plus-one rule against the home team's league.
                                    case 16: //Doubles Rank Home Team
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == HomeTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.Doubles)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.Doubles > g.Doubles).Count() + 1))).Where
                                                      (g => g.Abbreviation == HomeTeam.Abbreviation).ToList();
                                            UpdatedString = HomeTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + HomeTeam.League + " in doubles with " + HomeTeam.Doubles.ToString();
                                        }
                                        break;
                                    // Visitor triples rank. Teams with more triples push the rank
                                    // down, and ties share a position.
                                    case 17: //Triples Rank Visting Team
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == VisitorTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.Triples)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.Triples > g.Triples).Count() + 1))).Where
                                                      (g => g.Abbreviation == VisitorTeam.Abbreviation).ToList();
                                            UpdatedString = VisitorTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + VisitorTeam.League + " in triples with " + VisitorTeam.Triples.ToString();
                                        }
                                        break;
                                    // Home team triples rank, using the same rule within the home
                                    // team's league.
                                    case 18: //Triples Rank Home Team
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == HomeTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.Triples)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.Triples > g.Triples).Count() + 1))).Where
                                                      (g => g.Abbreviation == HomeTeam.Abbreviation).ToList();
                                            UpdatedString = HomeTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + HomeTeam.League + " in triples with " + HomeTeam.Triples.ToString();
                                        }
                                        break;
                                    // Visitor stolen base rank, the count-plus-one rule applied to
                                    // SBs.
                                    case 19: //SBs Rank Visting Team
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == VisitorTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.SBs)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.SBs > g.SBs).Count() + 1))).Where
                                                      (g => g.Abbreviation == VisitorTeam.Abbreviation).ToList();
                                            UpdatedString = VisitorTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + VisitorTeam.League + " in SBs with " + VisitorTeam.SBs.ToString();
                                        }
                                        break;
                                    // Home team stolen base rank, the count-plus-one rule applied
                                    // to SBs.
                                    case 20: //SBs Rank Home Team
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == HomeTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.SBs)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.SBs > g.SBs).Count() + 1))).Where
                                                      (g => g.Abbreviation == HomeTeam.Abbreviation).ToList();
                                            UpdatedString = HomeTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + HomeTeam.League + " in SBs with " + HomeTeam.SBs.ToString();
                                        }
                                        break;
                                    // Visitor runs-per-game rank. RunsPerGame is shown with one
                                    // decimal; for example 4.567 becomes "4.6".
                                    case 21: //runs per game rank visiting team
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == VisitorTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.RunsPerGame)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.RunsPerGame > g.RunsPerGame).Count() + 1))).Where
                                                            (g => g.Abbreviation == VisitorTeam.Abbreviation).ToList();
                                            UpdatedString = VisitorTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + VisitorTeam.League + " in runs per game with " + VisitorTeam.RunsPerGame.ToString("0.0");
                                        }
                                        break;
                                    // Home team runs-per-game rank, counting league teams with a
                                    // higher rate.
                                    case 22: //runs per game rank home team
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == HomeTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.RunsPerGame)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.RunsPerGame > g.RunsPerGame).Count() + 1))).Where
                                                  (g => g.Abbreviation == HomeTeam.Abbreviation).ToList();
                                            UpdatedString = HomeTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + HomeTeam.League + " in runs per game with " + HomeTeam.RunsPerGame.ToString("0.0");
                                        }
                                        break;
                                    // For ERA, lower is better, so the count uses "less than". For
                                    // example, with league ERAs 3.10, 3.50 and 4.00, the 3.50 team
                                    // is 2nd. ERA is shown with two decimals.
                                    case 23: //ERA Ranking visiting
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == VisitorTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderBy(g => g.ERA)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.ERA < g.ERA).Count() + 1))).Where
                                                  (g => g.Abbreviation == VisitorTeam.Abbreviation).ToList();
                                            UpdatedString = VisitorTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + VisitorTeam.League + " with a " + VisitorTeam.ERA.ToString("0.00") + " ERA";
                                        }
                                        break;
                                    // Home team ERA rank, using the same lower-is-better count.
                                    case 24: //ERA Ranking home
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == HomeTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderBy(g => g.ERA)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.ERA < g.ERA).Count() + 1))).Where
                                                  (g => g.Abbreviation == HomeTeam.Abbreviation).ToList();
                                            UpdatedString = HomeTeam.City + " is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + HomeTeam.League + " with a " + HomeTeam.ERA.ToString("0.00") + " ERA";
                                        }
                                        break;
                                    // Pitching strikeout rank. Teams with more StrikeOutsAllowed
                                    // rank higher, and the total is shown next to the ordinal.
                                    case 25: //Strikeout Ranking visiting
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == VisitorTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.StrikeOutsAllowed)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.StrikeOutsAllowed > g.StrikeOutsAllowed).Count() + 1))).Where
                                    (g => g.Abbreviation == VisitorTeam.Abbreviation).ToList();
                                            UpdatedString = VisitorTeam.City + " pitching is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + VisitorTeam.League + " with " + VisitorTeam.StrikeOutsAllowed.ToString() + " strikeouts";
                                        }
                                        break;
                                    case 26: //Strikeout Ranking home
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == HomeTeam.League
                                                       select g;

                                            // The outer query here sorts ascending, unlike the
                                            // visitor's case. The rank still comes only from
                                            // counting league teams with more strikeouts, so both
                                            // cases produce the same ordinal.
                                            TeamRank = (from g in Statistics.Teams.OrderBy(g => g.StrikeOutsAllowed)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.StrikeOutsAllowed > g.StrikeOutsAllowed).Count() + 1))).Where
                                                  (g => g.Abbreviation == HomeTeam.Abbreviation).ToList();
                                            UpdatedString = HomeTeam.City + " pitching is " + Helper.Ordinal(TeamRank[0].rank) + " in the " + HomeTeam.League + " with " + HomeTeam.StrikeOutsAllowed.ToString() + " strikeouts";
                                        }
                                        break;
                                    // Visitor record for the month of the current game. The date
                                    // "20190615", for example, gives month "06" for the lookup and
                                    // "June" for the text, in the current culture. Passing the
                                    // visitor as both team arguments is the form this code uses
                                    // for an overall monthly record.
                                    case 27: //visitor record for month
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            CurrentMonth = DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MM");
                                            UpdatedString = VisitorTeam.City + " is " + Statistics.FindGamesWL(VisitorTeam, VisitorTeam, CurrentMonth) + " in the month of " + DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MMMM");
                                        }
                                        break;
                                    // Visitor road record for the month. A null home argument
                                    // gives the figure the text labels "away from home".
                                    case 28: //visitor road record for month
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            CurrentMonth = DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MM");
                                            UpdatedString = VisitorTeam.City + " is " + Statistics.FindGamesWL(VisitorTeam, null, CurrentMonth) + " away from home in the month of " + DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MMMM");
                                        }
                                        break;
                                    // Home team record at home for the month. A null first
                                    // argument gives the figure the text labels "at home".
                                    case 29: //home team home record for month
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            CurrentMonth = DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MM");
                                            UpdatedString = HomeTeam.City + " is " + Statistics.FindGamesWL(null, HomeTeam, CurrentMonth) + " at home in the month of " + DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MMMM");
                                        }
                                        break;
                                    // Home team overall monthly record, with the team passed in
                                    // both positions as in the visitor's version.
                                    case 30: //home team record for month
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            CurrentMonth = DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MM");
                                            UpdatedString = HomeTeam.City + " is " + Statistics.FindGamesWL(HomeTeam, HomeTeam, CurrentMonth) + " in the month of " + DateTime.ParseExact(Statistics.Games[Statistics.CurrentGame].Date, "yyyyMMdd", null).ToString("MMMM");
                                        }
                                        break;
                                    // Season series. FindGamesWL for the visitor and home team,
                                    // with "0" instead of a month, returns text of the form "W-L".
                                    // The code reads W as the visitor's wins and L as the home
                                    // team's. A part that does not parse stays 0.
                                    case 31: //season series
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            SeriesRecord = Statistics.FindGamesWL(VisitorTeam, HomeTeam, "0");
                                            resultarray = SeriesRecord.Split('-');
                                            Int32.TryParse(resultarray[0], out Wins);
                                            Int32.TryParse(resultarray[1], out Losses);

                                            // More home wins mean the home city leads. For
                                            // example, "2-3" gives "<Home> leads the season series
                                            // with <Visitor> 3 games to 2". When exactly one game
                                            // has been played, "game" is singular.
                                            if (Losses > Wins)
                                            {
                                                if (Wins + Losses == 1)
                                                {
                                                    UpdatedString = HomeTeam.City + " leads the season series with " + VisitorTeam.City + " " + Losses.ToString() + " game to " + Wins.ToString();
                                                }
                                                else
                                                {
                                                    UpdatedString = HomeTeam.City + " leads the season series with " + VisitorTeam.City + " " + Losses.ToString() + " games to " + Wins.ToString();
                                                }
                                            }
                                            else if (Losses < Wins)
                                            {
                                                if (Wins + Losses == 1)
                                                {
                                                    UpdatedString = VisitorTeam.City + " leads the season series with " + HomeTeam.City + " " + Wins.ToString() + " game to " + Losses.ToString();
                                                }
                                                else
                                                {
                                                    UpdatedString = VisitorTeam.City + " leads the season series with " + HomeTeam.City + " " + Wins.ToString() + " games to " + Losses.ToString();
                                                }
                                            }
                                            else
                                            {
                                                // Equal counts above zero are reported as a split.
                                                // For example, 2-2 gives "split the season series 2
                                                // games to 2". At 0-0 a random "first meeting this
                                                // year" line is used.
                                                if (Wins + Losses > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " and " + HomeTeam.City + " have split the season series " + Losses.ToString() + " games to " + Wins.ToString();
                                                }
                                                else
                                                {
                                                    UpdatedString = Helper.ReturnRandomString(new string[] { "This is the first time the " + VisitorTeam.NickName + " and the " + HomeTeam.NickName + " have met this year.",
                                                "The " + VisitorTeam.NickName + " and the " + HomeTeam.NickName + " are meeting for the first time this year."
                                                    });
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor streak. The code treats a positive Streak as
                                    // consecutive wins and a negative Streak as losses. Values
                                    // above 1 and below -1 get "in a row" wording, and exactly 1
                                    // or -1 refers to the last game. For example, Streak -4 gives
                                    // "having lost 4 games in a row".
                                    case 32: //visting streak
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            if (VisitorTeam.Streak > 1)
                                            {
                                                if (currentseason != "" && Statistics.AsPlayed == true)
                                                {
                                                    // ReturnTimeOfDay turns the game's day/night code
                                                    // into the word placed before "'s game". The inner
                                                    // else uses a fixed "today's" instead.
                                                    UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City + " enters ",
                                                        "The " + VisitorTeam.NickName + " enter " }) + Helper.ReturnTimeOfDay(Statistics.Games[Statistics.CurrentGame].DayorNight) + "'s game having won "
                                                        + VisitorTeam.Streak.ToString() + " games in a row";
                                                }
                                                else
                                                {
                                                    UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City + " enters ",
                                                        "The " + VisitorTeam.NickName + " enter " }) + "today's game having won "
                                                        + VisitorTeam.Streak.ToString() + " games in a row";
                                                }
                                            }
                                            else if (VisitorTeam.Streak == 1)
                                            {
                                                UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City,
                                                        "The " + VisitorTeam.NickName }) + " won their last game";
                                            }
                                            else if (VisitorTeam.Streak == -1)
                                            {
                                                UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City,
                                                        "The " + VisitorTeam.NickName }) + " lost their last game";
                                            }
                                            else
                                            {
                                                if (currentseason != "" && Statistics.AsPlayed == true)
                                                {
                                                    UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City + " enters ",
                                                        "The " + VisitorTeam.NickName + " enter " }) + Helper.ReturnTimeOfDay(Statistics.Games[Statistics.CurrentGame].DayorNight) + "'s game having lost "
                                                        + Math.Abs(VisitorTeam.Streak).ToString() + " games in a row";
                                                }
                                                else
                                                {
                                                    UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City,
                                                        "The " + VisitorTeam.NickName }) + " enters today's game having lost "
                                                        + Math.Abs(VisitorTeam.Streak).ToString() + " games in a row";
                                                }
                                            }
                                        }
                                        break;
                                    // Home streak. It follows the visitor rules, but adds random
                                    // "game"/"contest" wording. After a single loss it may append
                                    // a hopeful phrase; one of the three choices is empty, so
                                    // sometimes nothing is added.
                                    case 33: //home streak
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            if (HomeTeam.Streak > 1)
                                            {
                                                if (currentseason != "" && Statistics.AsPlayed == true)
                                                {
                                                    UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City + " enters ",
                                                        "The " + HomeTeam.NickName + " enter " }) + Helper.ReturnRandomString(new string[] {Helper.ReturnTimeOfDay(Statistics.Games[Statistics.CurrentGame].DayorNight) + "'s game having won ",
                                                        Helper.ReturnTimeOfDay(Statistics.Games[Statistics.CurrentGame].DayorNight) + "'s contest having won "}) + HomeTeam.Streak.ToString() + " games in a row";
                                                }
                                                else
                                                {
                                                    UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City + " enters ",
                                                        "The " + HomeTeam.NickName + " enter " }) + Helper.ReturnRandomString(new string[] {"today's game having won ",
                                                        "today's contest having won "}) + HomeTeam.Streak.ToString() + " games in a row";
                                                }
                                            }
                                            else if (HomeTeam.Streak == 1)
                                            {
                                                UpdatedString = HomeTeam.City + " won their last game";
                                            }
                                            else if (HomeTeam.Streak == -1)
                                            {
                                                UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City,
                                                        "The " + HomeTeam.NickName }) + " lost their last game" + Helper.ReturnRandomString(new string[] {" but hope to start a new winning streak today",
                                                "",
                                                " but hope to turn it around today" });
                                            }
                                            else
                                            {
                                                UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City + " enters ",
                                                        "The " + HomeTeam.NickName + " enter " }) + Helper.ReturnRandomString(new string[] {"today's game having lost ",
                                                        "today's contest having lost "}) + Math.Abs(HomeTeam.Streak).ToString() + " games in a row";
                                            }
                                        }
                                        break;
                                    // Visitor record in extra-inning games, shown as
                                    // "ExtraWins-ExtraLosses" once the team has played.
                                    case 34: //visitor extra inning situation
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City + " has a ",
                                                        "The " + VisitorTeam.NickName + " have a " }) + VisitorTeam.ExtraWins + "-" + VisitorTeam.ExtraLosses + " record in extra-inning games";
                                        }
                                        break;
                                    // Home team extra-inning record. The wording uses "is"/"are"
                                    // where the visitor's case uses "has a"/"have a".
                                    case 35: //home extra inning situation
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City + " is ",
                                                        "The " + HomeTeam.NickName + " are " }) + HomeTeam.ExtraWins + "-" + HomeTeam.ExtraLosses + " in extra-inning games";
                                        }
                                        break;
                                    // ReturnInterestingPastResults builds the entire text for the
                                    // home team once it has played.
                                    case 36: //Interesting Home Game Stats
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            UpdatedString = Statistics.ReturnInterestingPastResults(HomeTeam);
                                        }
                                        break;
                                    // The same past-results text, built for the visiting team.
                                    case 37: //Interesting Visting Game Stats
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            UpdatedString = Statistics.ReturnInterestingPastResults(VisitorTeam);
                                        }
                                        break;
                                    // Visitor offensive leaders from the HitLeaders query. With
                                    // TrackHits each line shows AVG, HR and RBI, where AVG uses
                                    // ".000" so 0.3125 prints ".313". Without TrackHits it shows
                                    // HR, RBI and SB instead. Three entries are indexed unchecked.
                                    case 38: //Visitor Team offensive Leaders
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            UpdatedString = VisitorTeam.NickName + " Offensive Leaders" + "\n";
                                            if (Statistics.TrackHits == true)
                                            {
                                                LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HitLeaders, VisitorTeam, 3);
                                                if (LeaderInfo != null)
                                                {                                                
                                                    UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].AVG.ToString(".000") + " AVG, " + LeaderInfo[0].HomeRuns.ToString() + " HR, " + LeaderInfo[0].RBIs.ToString() + " RBI" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].AVG.ToString(".000") + " AVG, " + LeaderInfo[1].HomeRuns.ToString() + " HR, " + LeaderInfo[1].RBIs.ToString() + " RBI" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].AVG.ToString(".000") + " AVG, " + LeaderInfo[2].HomeRuns.ToString() + " HR, " + LeaderInfo[2].RBIs.ToString() + " RBI";
                                                }
                                            }
                                            else
                                            {
                                                LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HitLeaders, VisitorTeam, 3);
                                                if (LeaderInfo != null)
                                                {
                                                    UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].HomeRuns.ToString() + " HR, " + LeaderInfo[0].RBIs.ToString() + " RBI, " + LeaderInfo[0].SBs.ToString() + " SB" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].HomeRuns.ToString() + " HR, " + LeaderInfo[1].RBIs.ToString() + " RBI, " + LeaderInfo[1].SBs.ToString() + " SB" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].HomeRuns.ToString() + " HR, " + LeaderInfo[2].RBIs.ToString() + " RBI, " + LeaderInfo[2].SBs.ToString() + " SB";
                                                }
                                            }
                                        }
                                        break;
                                    // Home team offensive leaders, following the visitor's format,
                                    // except that the non-TrackHits lines end in "SBs" rather than
                                    // "SB".
                                    case 39: //Home Team offensive Leaders
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            UpdatedString = HomeTeam.NickName + " Offensive Leaders" + "\n";
                                            if (Statistics.TrackHits == true)
                                            {                                                
                                                LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HitLeaders, HomeTeam, 3);
                                                if (LeaderInfo != null)
                                                {                                                
                                                    UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].AVG.ToString(".000") + " AVG, " + LeaderInfo[0].HomeRuns.ToString() + " HR, " + LeaderInfo[0].RBIs.ToString() + " RBI" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].AVG.ToString(".000") + " AVG, " + LeaderInfo[1].HomeRuns.ToString() + " HR, " + LeaderInfo[1].RBIs.ToString() + " RBI" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].AVG.ToString(".000") + " AVG, " + LeaderInfo[2].HomeRuns.ToString() + " HR, " + LeaderInfo[2].RBIs.ToString() + " RBI";
                                                }
                                            }
                                            else
                                            {
                                                LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HitLeaders, HomeTeam, 3);
                                                if (LeaderInfo != null)
                                                {                                                
                                                    UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].HomeRuns.ToString() + " HR, " + LeaderInfo[0].RBIs.ToString() + " RBI, " + LeaderInfo[0].SBs.ToString() + " SBs" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].HomeRuns.ToString() + " HR, " + LeaderInfo[1].RBIs.ToString() + " RBI, " + LeaderInfo[1].SBs.ToString() + " SBs" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].HomeRuns.ToString() + " HR, " + LeaderInfo[2].RBIs.ToString() + " RBI, " + LeaderInfo[2].SBs.ToString() + " SBs";
                                                }
                                            }
                                        }
                                        break;
                                    // Top four starters, shown once the team has played five or
                                    // more games. Each line reads "Name W-L, 3.45 ERA". Four
                                    // entries are indexed, so the list must hold at least four
                                    // when non-null.
                                    case 40: //Top starters for visitor
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 4)
                                        {
                                            UpdatedString = VisitorTeam.City + " " + VisitorTeam.NickName + " Top Starters" + "\n";
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.PitchingStarterLeaders, VisitorTeam, 4);
                                            if (LeaderInfo != null)
                                            {
                                                UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].Wins.ToString() + "-" + LeaderInfo[0].Losses.ToString() + ", " + LeaderInfo[0].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].Wins.ToString() + "-" + LeaderInfo[1].Losses.ToString() + ", " + LeaderInfo[1].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].Wins.ToString() + "-" + LeaderInfo[2].Losses.ToString() + ", " + LeaderInfo[2].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[3].ScreenName + " " + LeaderInfo[3].Wins.ToString() + "-" + LeaderInfo[3].Losses.ToString() + ", " + LeaderInfo[3].ERA.ToString("0.00") + " ERA";
                                            }
                                        }
                                        break;
                                    case 41: //Top starters for home
                                        if (HomeTeam.Wins + HomeTeam.Losses>4)
                                        {                                            
                                            UpdatedString = HomeTeam.City + " " + HomeTeam.NickName + " Top Starters" + "\n";
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.PitchingStarterLeaders, HomeTeam, 4);
                                            if (LeaderInfo != null)                                            
                                            {                                                
                                                UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].Wins.ToString() + "-" + LeaderInfo[0].Losses.ToString() + ", " + LeaderInfo[0].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].Wins.ToString() + "-" + LeaderInfo[1].Losses.ToString() + ", " + LeaderInfo[1].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].Wins.ToString() + "-" + LeaderInfo[2].Losses.ToString() + ", " + LeaderInfo[2].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[3].ScreenName + " " + LeaderInfo[3].Wins.ToString() + "-" + LeaderInfo[3].Losses.ToString() + ", " + LeaderInfo[3].ERA.ToString("0.00") + " ERA";                                            
                                            }
                                        }
                                        break;
                                    // Visitor bullpen, shown after five or more games. Three
                                    // relievers are listed with W-L, saves and ERA, and the three
                                    // entries are indexed without a count check.
                                    case 42: //Bullpen for visitor
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 4)
                                        {
                                            UpdatedString = VisitorTeam.City + " " + VisitorTeam.NickName + " Bullpen" + "\n";
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.PitchingRelieverLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {                                                
                                                UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].Wins.ToString() + "-" + LeaderInfo[0].Losses.ToString() + ", " + LeaderInfo[0].Saves.ToString() + " Saves, " + LeaderInfo[0].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].Wins.ToString() + "-" + LeaderInfo[1].Losses.ToString() + ", " + LeaderInfo[1].Saves.ToString() + " Saves, " + LeaderInfo[1].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].Wins.ToString() + "-" + LeaderInfo[2].Losses.ToString() + ", " + LeaderInfo[2].Saves.ToString() + " Saves, " + LeaderInfo[2].ERA.ToString("0.00") + " ERA";
                                            }
                                        }
                                        break;
                                    // Home team bullpen, the same layout and five-game threshold
                                    // as the visitor's.
                                    case 43://Bullpen for home
                                        if (HomeTeam.Wins + HomeTeam.Losses>4)
                                        {                                            
                                            UpdatedString = HomeTeam.City + " " + HomeTeam.NickName + " Bullpen" + "\n";
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.PitchingRelieverLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {                                                
                                                UpdatedString = UpdatedString + LeaderInfo[0].ScreenName + " " + LeaderInfo[0].Wins.ToString() + "-" + LeaderInfo[0].Losses.ToString() + ", " + LeaderInfo[0].Saves.ToString() + " Saves, " + LeaderInfo[0].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[1].ScreenName + " " + LeaderInfo[1].Wins.ToString() + "-" + LeaderInfo[1].Losses.ToString() + ", " + LeaderInfo[1].Saves.ToString() + " Saves, " + LeaderInfo[1].ERA.ToString("0.00") + " ERA" + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[2].ScreenName + " " + LeaderInfo[2].Wins.ToString() + "-" + LeaderInfo[2].Losses.ToString() + ", " + LeaderInfo[2].Saves.ToString() + " Saves, " + LeaderInfo[2].ERA.ToString("0.00") + " ERA";
                                            }
                                        }
                                        break;
                                    // League reliever standings, shown after the home team has
                                    // played six or more games. The home team's League picks the
                                    // American League list when it is "AL", and the National
                                    // League list otherwise. At least three entries are required
                                    // before anything is shown.
                                    case 44: //Reliever of the Year Home Team
                                        if (HomeTeam.Wins + HomeTeam.Losses>5)
                                        {
                                            PlayerPoints = 0;
                                            if (HomeTeam.League == "AL")
                                            {
                                                LeaderInfo = Statistics.Leaders((int)ArrayOf.Players, (int)PlayerSortOrder.RelieverofTheYearLeaders, (int)global::scoreboard_2019.Leagues.AmericanLeague);
                                            }
                                            else
                                            {
                                                LeaderInfo = Statistics.Leaders((int)ArrayOf.Players, (int)PlayerSortOrder.RelieverofTheYearLeaders, (int)global::scoreboard_2019.Leagues.NationalLeague);
                                            }

                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count() >= 3)
                                                {
                                                    UpdatedString = HomeTeam.League + " Reliever of the Year Standings" + "\n";
                                                    // Points are Wins×2 + Saves×3 − Losses×2 −
                                                    // BlownSaves×2. For example, 4 W, 20 S, 2 L and 3 BS
                                                    // give 8 + 60 − 4 − 6 = 58. Each line shows the
                                                    // name, team and points, in the order the Leaders
                                                    // list returns them.
                                                    PlayerPoints = LeaderInfo[0].Wins * 2 + LeaderInfo[0].Saves * 3 - LeaderInfo[0].Losses * 2 - LeaderInfo[0].BlownSaves * 2;
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].Team + " " + PlayerPoints.ToString() + "\n";
                                                    PlayerPoints = LeaderInfo[1].Wins * 2 + LeaderInfo[1].Saves * 3 - LeaderInfo[1].Losses * 2 - LeaderInfo[1].BlownSaves * 2;
                                                    UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].Team + " " + PlayerPoints.ToString() + "\n";
                                                    PlayerPoints = LeaderInfo[2].Wins * 2 + LeaderInfo[2].Saves * 3 - LeaderInfo[2].Losses * 2 - LeaderInfo[2].BlownSaves * 2;
                                                    UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].Team + " " + PlayerPoints.ToString();
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor pitching strikeout leaders. The heading is written
                                    // before the list is fetched, so a null list still returns
                                    // just the heading. Three entries are indexed.
                                    case 45: //Visitor Strikeout Leaders
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            UpdatedString = VisitorTeam.City + " " + VisitorTeam.NickName + " " + "Strikeout Leaders" + "\n";
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.StrikeoutLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].Strikeouts.ToString() + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].Strikeouts.ToString() + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].Strikeouts.ToString();
                                            }
                                        }
                                        break;
                                    // Home team strikeout leaders. As with the visitor, only the
                                    // heading remains if the list is null.
                                    case 46: //Home Team Strikeout Leaders
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            UpdatedString = HomeTeam.City + " " + HomeTeam.NickName + " " + "Strikeout Leaders" + "\n";
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.StrikeoutLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].Strikeouts.ToString() + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].Strikeouts.ToString() + "\n";
                                                UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].Strikeouts.ToString();
                                            }
                                        }
                                        break;
                                    // Visitor home run rank, using the same count-plus-one rule as
                                    // the other ranks, with random "is"/"are" phrasing.
                                    case 47: //Homerun Rank Visting Team
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == VisitorTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.HomeRuns)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.HomeRuns > g.HomeRuns).Count() + 1))).Where
                                                      (g => g.Abbreviation == VisitorTeam.Abbreviation).ToList();
                                            UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City + " is ",
                                                        "The " + VisitorTeam.NickName + " are " }) + Helper.Ordinal(TeamRank[0].rank) + " in the " + VisitorTeam.League + " in homeruns with " + VisitorTeam.HomeRuns.ToString();
                                        }
                                        break;
                                    // Home team home run rank, computed against the home team's
                                    // league with the same rule.
                                    case 48: //Home Team Homerun Rank
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            var LeagueTeams = from g in Statistics.Teams
                                                       where g.League == HomeTeam.League
                                                       select g;

                                            TeamRank = (from g in Statistics.Teams.OrderByDescending(g => g.HomeRuns)
                                                  select (g, g.Abbreviation, (LeagueTeams.Where(i => i.HomeRuns > g.HomeRuns).Count() + 1))).Where
                                                      (g => g.Abbreviation == HomeTeam.Abbreviation).ToList();
                                            UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City + " is ",
                                                        "The " + HomeTeam.NickName + " are " }) + Helper.Ordinal(TeamRank[0].rank) + " in the " + HomeTeam.League + " in homeruns with " + HomeTeam.HomeRuns.ToString();
                                        }
                                        break;
                                    // Visitor record when scoring five or more runs, across every
                                    // game in Statistics.Games, both at home and on the road. Win
                                    // and loss use strict comparisons, so tied scores count as
                                    // neither. For example, a 7-3 road win and a 5-8 home loss
                                    // give "1-1".
                                    case 49: //Visitor won when scoring 5 or more runs
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                            {
                                                RoadWins = Statistics.Games.Where(g => g.Visitor == VisitorTeam.Abbreviation && g.VisitorScore > 4 && g.VisitorScore > g.HomeScore).ToList();
                                                HomeWins = Statistics.Games.Where(g => g.Home == VisitorTeam.Abbreviation && g.HomeScore > 4 && g.HomeScore > g.VisitorScore).ToList();
                                                RoadLosses = Statistics.Games.Where(g => g.Visitor == VisitorTeam.Abbreviation && g.VisitorScore > 4 && g.VisitorScore < g.HomeScore).ToList();
                                                HomeLosses = Statistics.Games.Where(g => g.Home == VisitorTeam.Abbreviation && g.HomeScore > 4 && g.HomeScore < g.VisitorScore).ToList();
                                                UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City + " is ", "The " + VisitorTeam.NickName + " are " }) + string.Format("{0}-{1} when scoring 5 runs or more", RoadWins.Count() + HomeWins.Count(), RoadLosses.Count() + HomeLosses.Count());
                                            }
                                        }
                                        break;
                                    // The same five-plus-runs record for the home team, covering
                                    // both its home and road games.
                                    case 50: //HOme Team won when scoring 5 or more runs
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                            {
                                                RoadWins = Statistics.Games.Where(g => g.Visitor == HomeTeam.Abbreviation && g.VisitorScore > 4 && g.VisitorScore > g.HomeScore).ToList();
                                                HomeWins = Statistics.Games.Where(g => g.Home == HomeTeam.Abbreviation && g.HomeScore > 4 && g.HomeScore > g.VisitorScore).ToList();
                                                RoadLosses = Statistics.Games.Where(g => g.Visitor == HomeTeam.Abbreviation && g.VisitorScore > 4 && g.VisitorScore < g.HomeScore).ToList();
                                                HomeLosses = Statistics.Games.Where(g => g.Home == HomeTeam.Abbreviation && g.HomeScore > 4 && g.HomeScore < g.VisitorScore).ToList();
                                                UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City + " is ", "The " + HomeTeam.NickName + " are " }) + string.Format("{0}-{1} when scoring 5 runs or more", RoadWins.Count() + HomeWins.Count(), RoadLosses.Count() + HomeLosses.Count());
                                            }
                                        }
                                        break;
                                    // Visitor record when scoring four runs or fewer (score below
                                    // 5). Ties again count as neither a win nor a loss.
                                    case 51: //Visitor won when scoring 4 or less runs
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                            {
                                                RoadWins = Statistics.Games.Where(g => g.Visitor == VisitorTeam.Abbreviation && g.VisitorScore < 5 && g.VisitorScore > g.HomeScore).ToList();
                                                HomeWins = Statistics.Games.Where(g => g.Home == VisitorTeam.Abbreviation && g.HomeScore < 5 && g.HomeScore > g.VisitorScore).ToList();
                                                RoadLosses = Statistics.Games.Where(g => g.Visitor == VisitorTeam.Abbreviation && g.VisitorScore < 5 && g.VisitorScore < g.HomeScore).ToList();
                                                HomeLosses = Statistics.Games.Where(g => g.Home == VisitorTeam.Abbreviation && g.HomeScore < 5 && g.HomeScore < g.VisitorScore).ToList();
                                                UpdatedString = Helper.ReturnRandomString(new string[] { VisitorTeam.City + " is ", "The " + VisitorTeam.NickName + " are " }) + string.Format("{0}-{1} when scoring 4 runs or less", RoadWins.Count() + HomeWins.Count(), RoadLosses.Count() + HomeLosses.Count());
                                            }
                                        }
                                        break;
                                    // Home team record when scoring four runs or fewer, built the
                                    // same way as the visitor's.
                                    case 52: //Home Team won when scoring 4 or less runs
                                        if (currentseason != "" && Statistics.AsPlayed == true)
                                        {
                                            if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                            {
                                                RoadWins = Statistics.Games.Where(g => g.Visitor == HomeTeam.Abbreviation && g.VisitorScore < 5 && g.VisitorScore > g.HomeScore).ToList();
                                                HomeWins = Statistics.Games.Where(g => g.Home == HomeTeam.Abbreviation && g.HomeScore < 5 && g.HomeScore > g.VisitorScore).ToList();
                                                RoadLosses = Statistics.Games.Where(g => g.Visitor == HomeTeam.Abbreviation && g.VisitorScore < 5 && g.VisitorScore < g.HomeScore).ToList();
                                                HomeLosses = Statistics.Games.Where(g => g.Home == HomeTeam.Abbreviation && g.HomeScore < 5 && g.HomeScore < g.VisitorScore).ToList();
                                                UpdatedString = Helper.ReturnRandomString(new string[] { HomeTeam.City + " is ", "The " + HomeTeam.NickName + " are " }) + string.Format("{0}-{1} when scoring 4 runs or less", RoadWins.Count() + HomeWins.Count(), RoadLosses.Count() + HomeLosses.Count());
                                            }
                                        }
                                        break;
                                    // Visitor hit leaders. Unlike the earlier leader blocks, this
                                    // one checks the list's Count before each entry, so one or two
                                    // players are handled. With a single player the text ends with
                                    // a newline.
                                    case 53: //Visitor Hits Leaders
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {                                            
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.BattingHitLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " Hit Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].BattingHits.ToString() + "\n"; ;
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].BattingHits.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].BattingHits.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Home team hit leaders, with the same count-guarded listing
                                    // of up to three players.
                                    case 54: //Home Hits Leaders
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.BattingHitLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = HomeTeam.City + " Hit Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].BattingHits.ToString() + "\n"; ;
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].BattingHits.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].BattingHits.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Home batting average leaders. AVG is formatted as ".000"
                                    // with no leading zero, for example 0.3 prints ".300".
                                    case 55: //Home Batting Average
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.BattingAverageLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = HomeTeam.City + " Batting Average Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].AVG.ToString(".000") + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].AVG.ToString(".000") + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].AVG.ToString(".000");
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor batting average leaders, count-guarded and using the
                                    // same ".000" format.
                                    case 56: //Visitor Batting Average
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {                                            
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.BattingAverageLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " Batting Average Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].AVG.ToString(".000") + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].AVG.ToString(".000") + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].AVG.ToString(".000");
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Home slugging leaders. SLG uses ".000", so a value of 1 or
                                    // more keeps its integer part; for example 1.05 prints
                                    // "1.050".
                                    case 57: //Home SLG PCT
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.SlugingPCTLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = HomeTeam.City + " Slugging PCT Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].SLG.ToString(".000") + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].SLG.ToString(".000") + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].SLG.ToString(".000");
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor slugging leaders, count-guarded like the other lists
                                    // from this point on.
                                    case 58: //Visitor Slg Pct
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.SlugingPCTLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " Slugging PCT Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].SLG.ToString(".000") + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].SLG.ToString(".000") + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].SLG.ToString(".000");
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Home walk leaders, using each player's WalksAsAHitter total.
                                    case 59: //Home Walks Leader
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.BattingWalkLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = HomeTeam.City + " Walk Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].WalksAsAHitter.ToString() + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].WalksAsAHitter.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].WalksAsAHitter.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor walk leaders, using each player's WalksAsAHitter
                                    // total.
                                    case 60: //Visitor Walks Leaders
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.BattingWalkLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " Walk Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].WalksAsAHitter.ToString() + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].WalksAsAHitter.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].WalksAsAHitter.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor on-base leaders. String.Format with "{0:.000}" gives
                                    // the same three-decimal form as ToString(".000").
                                    case 61: //Visitor OBP Leaders
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.OBPLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " OBP Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + String.Format("{0:.000}", LeaderInfo[0].OBP) + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + String.Format("{0:.000}", LeaderInfo[1].OBP) + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + String.Format("{0:.000}", LeaderInfo[2].OBP);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Home on-base leaders, using the same three-decimal format as
                                    // the visitor's.
                                    case 62: //Home OBP Leaders
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.OBPLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = HomeTeam.City + " OBP Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + String.Format("{0:.000}", LeaderInfo[0].OBP) + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + String.Format("{0:.000}", LeaderInfo[1].OBP) + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + String.Format("{0:.000}", LeaderInfo[2].OBP);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Visitor hitting streak leaders. Each player shows their
                                    // longest streak, and a "*" marks one whose current streak
                                    // equals the longest, meaning the longest is still running.
                                    // For example, longest 12 and current 12 prints "12*".
                                    case 63: //Visitor Hitting Streaks
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HittingStreakLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " Longest Hitting Streaks" + "\n";
                                                    LongestStreak = LeaderInfo[0].longestHittingStreak;
                                                    CurrentStreak = LeaderInfo[0].currentHittingStreak;
                                                    // The nullable values are compared directly. Two
                                                    // null values also count as equal and would receive
                                                    // the "*".
                                                    if (LongestStreak == CurrentStreak)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].longestHittingStreak.ToString() + "*" + "\n";
                                                    }
                                                    else
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].longestHittingStreak.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        LongestStreak = LeaderInfo[1].longestHittingStreak;
                                                        CurrentStreak = LeaderInfo[1].currentHittingStreak;
                                                        if (LongestStreak == CurrentStreak)
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].longestHittingStreak.ToString() + "*" + "\n";
                                                        }
                                                        else
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].longestHittingStreak.ToString() + "\n";
                                                        }
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        LongestStreak = LeaderInfo[2].longestHittingStreak;
                                                        CurrentStreak = LeaderInfo[2].currentHittingStreak;
                                                        if (LongestStreak == CurrentStreak)
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].longestHittingStreak.ToString() + "*";
                                                        }
                                                        else
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].longestHittingStreak.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Home hitting streaks, marked with "*" as the visitor's are.
                                    case 64: //HOme Hitting Streaks
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.HittingStreakLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = HomeTeam.City + " Longest Hitting Streaks" + "\n";
                                                    LongestStreak = LeaderInfo[0].longestHittingStreak;
                                                    CurrentStreak = LeaderInfo[0].currentHittingStreak;
                                                    if (LongestStreak == CurrentStreak)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].longestHittingStreak.ToString() + "*" + "\n";
                                                    }
                                                    else
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].longestHittingStreak.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        LongestStreak = LeaderInfo[1].longestHittingStreak;
                                                        CurrentStreak = LeaderInfo[1].currentHittingStreak;
                                                        if (LongestStreak == CurrentStreak)
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].longestHittingStreak.ToString() + "*" + "\n";
                                                        }
                                                        else
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].longestHittingStreak.ToString() + "\n";
                                                        }
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        LongestStreak = LeaderInfo[2].longestHittingStreak;
                                                        CurrentStreak = LeaderInfo[2].currentHittingStreak;
                                                        if (LongestStreak == CurrentStreak)
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].longestHittingStreak.ToString() + "*";
                                                        }
                                                        else
                                                        {
                                                            UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].longestHittingStreak.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Attendance is shown only when the stored text is non-empty.
                                    // It is parsed as a number and formatted with "n0", which
                                    // groups thousands by culture, so "35123" prints "35,123" in
                                    // an English culture. Text that is not a number makes
                                    // double.Parse throw.
                                    case 65: //Attendance
                                        if (Statistics.Games[Statistics.CurrentGame].Attendance != "")
                                        {
                                            UpdatedString = Helper.ReturnTimeOfDay(Statistics.Games[Statistics.CurrentGame].DayorNight).ToUpper() + "'s Attendance:" + "\n";
                                            UpdatedString = UpdatedString + string.Format("{0:n0}", double.Parse(Statistics.Games[Statistics.CurrentGame].Attendance));
                                        }
                                        break;
                                    // Visitor runs scored leaders, using RunsAsAHitter and the
                                    // count-guarded listing.
                                    case 66: //Visitor Runs Scored Leaders
                                        if (VisitorTeam.Wins + VisitorTeam.Losses > 0)
                                        {                                            
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.RunsScoredLeaders, VisitorTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = VisitorTeam.City + " Runs Scored Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].RunsAsAHitter.ToString() + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].RunsAsAHitter.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].RunsAsAHitter.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Home runs scored leaders, using RunsAsAHitter and the
                                    // count-guarded listing.
                                    case 67: //HOme Runs Scored Leaders
                                        if (HomeTeam.Wins + HomeTeam.Losses > 0)
                                        {                                            
                                            LeaderInfo = Statistics.TeamLeader((int)TeamLeader.RunsScoredLeaders, HomeTeam, 3);
                                            if (LeaderInfo != null)
                                            {
                                                if (LeaderInfo.Count > 0)
                                                {
                                                    UpdatedString = HomeTeam.City + " Runs Scored Leaders" + "\n";
                                                    UpdatedString = UpdatedString + LeaderInfo[0].FirstName + " " + LeaderInfo[0].LastName + " " + LeaderInfo[0].RunsAsAHitter.ToString() + "\n";
                                                    if (LeaderInfo.Count > 1)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[1].FirstName + " " + LeaderInfo[1].LastName + " " + LeaderInfo[1].RunsAsAHitter.ToString() + "\n";
                                                    }
                                                    if (LeaderInfo.Count > 2)
                                                    {
                                                        UpdatedString = UpdatedString + LeaderInfo[2].FirstName + " " + LeaderInfo[2].LastName + " " + LeaderInfo[2].RunsAsAHitter.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // ReturnWhoisHotStatistic builds the whole text for the
                                    // visitor. It receives this object, so it has access to the
                                    // same shared state.
                                    case 68: //Who's Hot for Visitor
                                        UpdatedString = Statistics.ReturnWhoisHotStatistic(VisitorTeam, this);
                                        break;
                                    // The same "who's hot" text for the home team.
                                    case 69: //Who's Hot for home
                                        UpdatedString = Statistics.ReturnWhoisHotStatistic(HomeTeam, this);
                                        break;
                                }
                            }
                            break;
                    }
                }
            }

            // Fallback for every path that produced nothing: no season, missing teams, an
            // unmatched holiday, a fact without data, or an unknown event. It gives a welcome
            // line, followed by a matchup or park name when a season is set.
            if (UpdatedString == "")
            {
                // Without any game records the current game cannot be read, so the fixed "Today's"
                // wording is used.
                if (Statistics.Games.Count > 0)
                {
                    UpdatedString = "Welcome to " + Helper.ReturnTimeOfDay(Statistics.Games[Statistics.CurrentGame].DayorNight).ToUpper() + "'s Game" + "\n";
                }
                else
                {
                    UpdatedString = "Welcome to Today's Game" + "\n";
                }
                if (currentseason != "")
                {
                    // Next(1, 4) yields 1, 2 or 3, one for each of the fallback layouts below.
                    int rndnum = Helper.rnd.Next(1, 4);
                    string ParkName = null;
                    string SponsorName = null;
                    // These are looked up again because this block also runs when the event
                    // branches did not. When either is missing from the season data, only the
                    // welcome line is returned.
                    SeasonClass.Team VisitorTeamInfo = Statistics.ReturnTeam(TempTeams[0].Abbr);
                    SeasonClass.Team HomeTeamInfo = Statistics.ReturnTeam(TempTeams[1].Abbr);
                    if (VisitorTeamInfo == null || HomeTeamInfo == null)
                    {
                        rndnum = 0;
                    }
                    // The park lookup needs both a game record and a park ID. Otherwise fixed
                    // placeholder names are used, so the layouts below always have text to insert.
                    if (Statistics.Games.Count > 0 && Statistics.Games[Statistics.CurrentGame].parkID != null)
                    {
                        (string, string) ParkInfo = Helper.ReturnPark(Statistics.Games[Statistics.CurrentGame].parkID, Int32.Parse(CurrentSeason));
                        ParkName = ParkInfo.Item1;
                        SponsorName = ParkInfo.Item2;
                    }
                    else
                    {
                        ParkName = "The Stadium";
                        SponsorName = "The Ballpark";
                    }

                    // Case 1 gives the matchup on one line; case 2 welcomes the crowd to the park
                    // name; case 3 prefers the second park value and uses the park name when that
                    // value is null. A rndnum of 0 matches no case, so only the welcome line
                    // stays.
                    switch (rndnum)
                    {
                        case 1:
                            UpdatedString = UpdatedString + VisitorTeamInfo.City + " " + VisitorTeamInfo.NickName;
                            UpdatedString = UpdatedString + " at ";
                            UpdatedString = UpdatedString + HomeTeamInfo.City + " " + HomeTeamInfo.NickName;
                            break;
                        case 2:
                            UpdatedString = UpdatedString + "The " + HomeTeamInfo.NickName;
                            UpdatedString = UpdatedString + " welcome you to ";                            
                            UpdatedString = UpdatedString + ParkName;
                            break;
                        case 3:
                            UpdatedString = UpdatedString + "The " + HomeTeamInfo.NickName;
                            UpdatedString = UpdatedString + " welcome you to ";                            
                            if (SponsorName != null )
                            {
                                UpdatedString = UpdatedString + SponsorName;
                            }
                            else
                            {
                                UpdatedString = UpdatedString + ParkName;
                            }
                            break;
                    }                        
                }
            }

            // Each path reaches this single return. Whenever the fallback ran, the returned text
            // starts with "Welcome to".
            return UpdatedString;
        }
    }
}
