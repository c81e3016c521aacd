/*
 * Builds text reports from per-game batting and pitching rows kept in SQLite: a league's player
 * and pitcher of the week, a ten-day table of hot or cold hitters, and batter game logs lined up
 * against the team's schedule. Each report queries through SqliteDataAccess.LoadData, ranks or
 * totals the rows, then turns abbreviations into player and team records with
 * Statistics.ReturnPlayer and Statistics.ReturnTeam before formatting. Dates move around as
 * "yyyyMMdd" strings. SQLDateStringInThePastByDay and SQLDateStringInThePastByGame turn a count of
 * days or games into such a string. Text fragments go through Helper.ReturnRandomString, which in
 * several places is given two alternative phrasings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using scoreboard_2019.DataAccess;

namespace scoreboard_2019 {
    public partial class TotalVariables: Notifier {


        //********** Return Player of the Week ***********
        public string ReturnPlayerOfTheWeek(string TodaysDate, string league) {
            // TodaysDate must match "yyyyMMdd" exactly or ParseExact throws. The cutoff is seven
            // days earlier, and the query keeps every game on or after that day, so today's games
            // are included too.
            DateTime oneWeekDate = DateTime.ParseExact(TodaysDate, "yyyyMMdd", null).AddDays(-7);            
            string sqlOneWeekDate = oneWeekDate.ToString("yyyyMMdd");
            // GROUP BY playerAbbr folds each batter's games in the window into one row of summed
            // counts. The cutoff goes into the text as a bare number, while league is bound as a
            // parameter.
            string sql = "select playerAbbr, teamAbbr, SUM(battingHits) as battingHits, " +
                "SUM(battingDoubles) as battingDoubles, SUM(battingTriples) as battingTriples, " +
                "SUM(battingHomeRuns) as battingHomeRuns, SUM(battingSBs) as battingSBs, " +
                "SUM(battingRBIs) as battingRBIs, SUM(battingABFactor) as battingABFactor, gameDate " +
                "from PlayerGameData where gameDate >= " + sqlOneWeekDate + " and playerAbbr != 'PITCHER' and league == @league GROUP BY playerAbbr";
            List<BatterGameDataModel> PlayerWeekSummaries = SqliteDataAccess.LoadData<BatterGameDataModel>(this, sql, new Dictionary<string, object> { { "@league", league } }).ToList();
            // Score = singles (hits minus doubles, triples and homers) × 0.46 + 2B × 0.80 + 3B ×
            // 1.02 + HR × 1.40 + SB × 0.30, minus 0.26 for each estimated out (battingABFactor
            // minus hits). Example: 8 hits with 2 2B, 1 HR, 1 SB and factor 20 gives 2.30 + 1.60 +
            // 1.40 + 0.30 − 3.12 = 2.48. OrderByDescending is stable, so ties keep query order,
            // and Take(1) keeps the top row.
            List<BatterGameDataModel> PlayerWeek = PlayerWeekSummaries.OrderByDescending(item => ((item.battingHits - (item.battingDoubles + item.battingTriples + item.battingHomeRuns)) * 0.46) + (item.battingDoubles * 0.80) + (item.battingTriples * 1.02) + (item.battingHomeRuns * 1.40) + (item.battingSBs * 0.30) - (item.battingABFactor - item.battingHits) * 0.26).Take(1).ToList();
            SeasonClass.Player CurrentPlayer = null;
            SeasonClass.Team CurrentTeam = null;
            // With no rows in the window, both lookups are skipped and the method returns an empty
            // string.
            if (PlayerWeek.Count() > 0) {
                CurrentPlayer = Statistics.ReturnPlayer(PlayerWeek[0].playerAbbr, PlayerWeek[0].teamAbbr);
                CurrentTeam = Statistics.ReturnTeam(PlayerWeek[0].teamAbbr);
            }
            // A player or team that Statistics cannot resolve also yields an empty string, so
            // callers get either a full line or nothing.
            if (CurrentPlayer != null && CurrentTeam != null) {

                // A zero count leaves its fragment empty. The joining blocks below use only this
                // emptiness to decide where commas go.
                var doubles = (PlayerWeek[0].battingDoubles > 0) ? Helper.ReturnRandomString($"{PlayerWeek[0].battingDoubles} 2B") : "";
                var triples = (PlayerWeek[0].battingTriples > 0) ? Helper.ReturnRandomString($"{PlayerWeek[0].battingTriples} 3B") : "";
                var homeruns = (PlayerWeek[0].battingHomeRuns > 0) ? Helper.ReturnRandomString($"{PlayerWeek[0].battingHomeRuns} HR") : "";
                var rbis = (PlayerWeek[0].battingRBIs > 0) ? Helper.ReturnRandomString($"{PlayerWeek[0].battingRBIs} RBI") : "";
                var sbs = (PlayerWeek[0].battingSBs > 0) ? Helper.ReturnRandomString($"{PlayerWeek[0].battingSBs} SB") : "";

                // The prefix ends in "with ", and the stat fragments are appended after it in the
                // fixed order 2B, 3B, HR, RBI, SB.
                string insights = Helper.ReturnRandomString($"{league} Player of the Week: ") +
                    Helper.ReturnRandomString($"{CurrentPlayer.FirstName} {CurrentPlayer.LastName} of ") +
                    Helper.ReturnRandomString($"{CurrentTeam.City ?? ""}", $"the {CurrentTeam.NickName}") +
                    Helper.ReturnRandomString($" mashes {PlayerWeek[0].battingHits} hits ", $" collects {PlayerWeek[0].battingHits} hits ") + "with ";


                // Each block adds ", " when a later fragment is present. When its fragment is the
                // last one present, it instead passes the text through Helper.ReplaceCommaWithAnd
                // before appending. Doubles come first, so when they stand alone no list comma
                // precedes them and the call is skipped.
                if (doubles != "") {
                    if (sbs == "" && rbis == "" && homeruns == "" && triples == "") {
                        insights += doubles;
                    } else {
                        insights += doubles + ", ";
                    }
                }
                
                if (triples != "") {
                    if (sbs == "" && rbis == "" && homeruns == "") {
                        // Example: with doubles and triples only, "...with 2 2B, " goes through
                        // ReplaceCommaWithAnd and then "1 3B" is appended.
                        insights = Helper.ReplaceCommaWithAnd(insights) + triples;
                    } else {
                        insights += triples + ", ";
                    }
                }

                // Example: with doubles and a homer but no RBI or SB, this is the final fragment,
                // so the ", " left after the doubles goes through ReplaceCommaWithAnd before "1
                // HR" is added.
                if (homeruns != "") {
                    if (sbs == "" && rbis == "") {
                        insights = Helper.ReplaceCommaWithAnd(insights) + homeruns;
                    } else {
                        insights += homeruns + ", ";
                    }
                }

                // RBIs are last unless steals follow, which is why only sbs is checked here.
                if (rbis != "") {
                    if (sbs == "") {
                        insights = Helper.ReplaceCommaWithAnd(insights) + rbis;
                    } else {
                        insights += rbis + ", ";
                    }
                }

                if (sbs != "") {
                    // Steals are always the final fragment, so they always take the
                    // ReplaceCommaWithAnd path.
                    insights = Helper.ReplaceCommaWithAnd(insights);
                    insights = insights + sbs;
                }

                // The trailing newline lets a caller join several report lines directly.
                return insights + "\n";
            }
            else
                return "";
        }

        //********** Return Pitcher of the Week ***********
        public string ReturnPitcherOfTheWeek(string TodaysDate, string league) {

            // Same window as the batter report: seven days before TodaysDate, with later games
            // included.
            DateTime oneWeekDate = DateTime.ParseExact(TodaysDate, "yyyyMMdd", null).AddDays(-7);
            string sqlOneWeekDate = oneWeekDate.ToString("yyyyMMdd");
            // One summed row per pitcher over the window, filtered to the requested league.
            string sql = "select playerAbbr, teamAbbr, SUM(pitchingInnings) as pitchingInnings, " +
                "SUM(pitchingEarnedRuns) as pitchingEarnedRuns, SUM(pitchingStrikeOuts) as pitchingStrikeOuts, " +
                "SUM(pitchingSaves) as pitchingSaves, " +
                "SUM(pitchingWins) as pitchingWins, SUM(pitchingLosses) as pitchingLosses, SUM(pitchingHits) as pitchingHits, " +
                "gameDate from PitcherGameData where gameDate >= " + sqlOneWeekDate + " and playerAbbr != 'PITCHER' and league == @league GROUP BY playerAbbr";
            List<PitcherGameDataModel> PitcherWeekSummaries = SqliteDataAccess.LoadData<PitcherGameDataModel>(this, sql, new Dictionary<string, object> { { "@league", league } }).ToList();
            // Score = innings × 5 / 9 − earned runs + strikeouts / 12 + saves × 2.5 + wins × 6 −
            // losses × 2. Example: 9 IP, 1 ER, 12 K, one win gives 5 − 1 + 1 + 6 = 11. The highest
            // score wins, and Take(1) keeps only that row.
            List<PitcherGameDataModel> PitcherWeek = PitcherWeekSummaries.OrderByDescending(item => (item.pitchingInnings * 5 / 9) - item.pitchingEarnedRuns + (item.pitchingStrikeOuts / 12) + (item.pitchingSaves * 2.5) + (item.pitchingWins * 6) - (item.pitchingLosses * 2)).Take(1).ToList();
            SeasonClass.Player CurrentPlayer = null;
            SeasonClass.Team CurrentTeam = null;
            // No pitching rows in the window leaves both records null, and the method returns an
            // empty string.
            if (PitcherWeek.Count() > 0) {
                CurrentPlayer = Statistics.ReturnPlayer(PitcherWeek[0].playerAbbr, PitcherWeek[0].teamAbbr);
                CurrentTeam = Statistics.ReturnTeam(PitcherWeek[0].teamAbbr);
            }
            if (CurrentPlayer != null && CurrentTeam != null) {

                // One save reads "1 Save". The next line replaces it with the plural form when
                // there are two or more.
                string saves = (PitcherWeek[0].pitchingSaves > 0) ? Helper.ReturnRandomString($"{PitcherWeek[0].pitchingSaves} Save") : "";
                saves = (PitcherWeek[0].pitchingSaves > 1) ? Helper.ReturnRandomString($"{PitcherWeek[0].pitchingSaves} Saves") : saves;
                // Strikeouts only decide whether a "K:" field appears in the stat line.
                string ks = (PitcherWeek[0].pitchingStrikeOuts > 0) ? Helper.ReturnRandomString($"{PitcherWeek[0].pitchingStrikeOuts} Ks") : "";


                // The record is written as wins-losses, e.g. " 2-0 ", after the pitcher's name and
                // team.
                string insights = Helper.ReturnRandomString($"{league} Pitcher of the Week: ") + Helper.ReturnRandomString($"{CurrentPlayer.FirstName} {CurrentPlayer.LastName} of ") + Helper.ReturnRandomString($"{CurrentTeam.City ?? ""}", $"the {CurrentTeam.NickName}") + Helper.ReturnRandomString($" {PitcherWeek[0].pitchingWins}-" + $"{PitcherWeek[0].pitchingLosses} ");

                if (saves != "") {
                    // Saves are inserted before the stat line with a trailing comma, so the stat
                    // line follows right after.
                    insights = insights + "with " + saves + ", ";
                }
         
                // The 9d literal forces floating-point division. Example: 2 earned runs over 6
                // innings gives 18 / 6 = 3.00.
                double ERA = PitcherWeek[0].pitchingEarnedRuns * 9d / PitcherWeek[0].pitchingInnings;

                // Both branches print IP, H and ERA. The K field appears only when the pitcher has
                // any strikeouts.
                if (ks != "") {
                   insights += $"IP: {PitcherWeek[0].pitchingInnings} H: {PitcherWeek[0].pitchingHits} K: {PitcherWeek[0].pitchingStrikeOuts} ERA: {ERA.ToString("0.00")}";
                }
                else {
                   insights += $"IP: {PitcherWeek[0].pitchingInnings} H: {PitcherWeek[0].pitchingHits} ERA: {ERA.ToString("0.00")}";
                }

                return insights + "\n";
            }
            else
                return "";
        }

        //********** SQL Date String in The Past - By Day  ***********
        public string SQLDateStringInThePastByDay(int numberOfDays) {
            // Statistics.CurrentDate goes through Convert.ToDateTime, so it must be in a form that
            // conversion accepts. Example: 10 gives the date ten days before it, formatted as
            // "yyyyMMdd".
            return Convert.ToDateTime(Statistics.CurrentDate).AddDays(numberOfDays * -1).ToString("yyyyMMdd");
        }

      
        //********** SQL Date String in The Past - By Game  ***********
        public string SQLDateStringInThePastByGame(string teamAbbr, int numberOfGames) {
           // Counts back through the team's own games, newest first: 1 uses offset 0 (the latest
           // game date), 3 uses offset 2. A count of zero or below returns an empty string without
           // querying.
           if (numberOfGames > 0) {
              var offset = (numberOfGames-1).ToString();
              string sql = "SELECT gameDate from TeamGameData where teamAbbr= @teamAbbr ORDER BY gameDate DESC Limit 1 offset " + offset;
              // The date row is read into BatterGameDataModel only for its gameDate field.
              List<BatterGameDataModel> GameLogWithDate = SqliteDataAccess.LoadData<BatterGameDataModel>(this, sql, new Dictionary<string, object> { { "@teamAbbr", teamAbbr } });

                return GameLogWithDate[0].gameDate;
           }
           else {
              return "";
           }
        }

     
        /// <summary>
        /// Returns the batter's per-game rows in date order, widened to include every team game
        /// over the same span (see AddMissingGamesToBattingLog).
        /// </summary>
        public List<BatterGameDataModel> GameLogByBatter(string teamAbbr, string playerAbbr, int numberOfDays) {
            string sql = "";
            string sqlDateByDay = "";
            List<BatterGameDataModel> BatterGameLogs;
            List<BatterGameDataModel> BatterGameLogsWithDates;
            // Zero days returns the player's full per-game log. Any other value returns his
            // per-game log for the team over the last numberOfDays days.
            if (numberOfDays == 0) {
                sql = "select playerAbbr, teamAbbr, battingHits, " +
                    "battingDoubles, battingTriples, battingHomeRuns, battingSBs, battingRuns, battingWalks, battingStrikeOuts, " +
                    "battingRBIs, battingABFactor, gameDate from PlayerGameData where playerabbr = @playerAbbr ORDER BY gameDate";
            }
            else {
                // The cutoff is computed only for a nonzero span. For zero days it stays an empty
                // string, and the query does not use it.
                sqlDateByDay = SQLDateStringInThePastByDay(numberOfDays);
                sql = "select playerAbbr, teamAbbr, battingHits, " +
                    "battingDoubles, battingTriples, battingHomeRuns, battingSBs, battingRuns, battingWalks, battingStrikeOuts, " +
                    "battingRBIs, battingABFactor, gameDate from PlayerGameData where playerabbr = @playerAbbr and teamAbbr = @teamAbbr and gameDate >= @gameDate ORDER BY gameDate";
            }
        
            // All three parameters are always supplied. The zero-days query refers only to
            // @playerAbbr, so its rows can span any team the player appeared for.
            BatterGameLogs = SqliteDataAccess.LoadData<BatterGameDataModel>(this, sql, new Dictionary<string, object> { { "@playerAbbr", playerAbbr }, { "@teamAbbr", teamAbbr }, { "@gameDate", sqlDateByDay } }).ToList();
            // The team's games are listed over the same days as the batter's rows.
            BatterGameLogsWithDates = AddMissingGamesToBattingLog(BatterGameLogs, numberOfDays);
            return BatterGameLogsWithDates;
        }



        /// <summary>
        /// Returns one entry per team game in date order, over the last numberOfDays days when
        /// that is not zero. Games the batter has no row for get a blank model with only gameDate
        /// set. The team is read from the log's first row, so an empty log comes back empty.
        /// </summary>
        public List<BatterGameDataModel> AddMissingGamesToBattingLog(List<BatterGameDataModel> batterLog, int numberOfDays) {
            if (batterLog.Count() == 0) {
                return batterLog;
            }
            //Get the batting team from the game log first
            string battingTeam = batterLog[0].teamAbbr;
            // Only the team game dates on or after the cutoff are read, in ascending order, which
            // sets the order of the merged result.
            string sqlTeamGames = "select gameDate from TeamGameData where teamAbbr = '" + battingTeam + "' and gameDate >= @gameDate ORDER BY gameDate";

            // For zero days, an empty string is passed as the lower date bound.
            List<TeamGameDataModel> GameLogWithDate = SqliteDataAccess.LoadData<TeamGameDataModel>(this, sqlTeamGames, new Dictionary<string, object> { { "@gameDate", numberOfDays == 0 ? "" : SQLDateStringInThePastByDay(numberOfDays) } }).ToList();

            List<string> TeamGameDates = new List<string>();
            foreach (TeamGameDataModel item in GameLogWithDate) {
                TeamGameDates.Add(item.gameDate);
            }


            List<BatterGameDataModel> MixedGameLog = new List<BatterGameDataModel>();
            // Matching is an exact string comparison of gameDate, so both tables must store dates
            // in the same text form. Batter rows whose date is not in the team's list are left out
            // of the result.
            foreach (string date in TeamGameDates) {
                bool containsItem = false;
                for (int i = 0; i < batterLog.Count(); i++) {
                    // The scan stops at the first batter row with this date. If the team list has
                    // the same date twice, both entries get that same row.
                    if (date == batterLog[i].gameDate) {
                        MixedGameLog.Add(batterLog[i]);
                        containsItem = true;
                        break;
                    }
                }                

                if (!containsItem) {
                    // The filler row keeps default values in every stat field, so a game the
                    // batter missed shows as zeros.
                    BatterGameDataModel newGame = new BatterGameDataModel();
                    newGame.gameDate = date;
                    MixedGameLog.Add(newGame);
                }
                
            }
            return MixedGameLog;

        }



        //********** Batting Insights ***********

        public string battingInsights(int TypeofInsight) {
            string sql = "";
            // All four leaderboards use a fixed ten-day window counted back from
            // Statistics.CurrentDate.
            string sqlDateByDay = SQLDateStringInThePastByDay(10);

            // 1 = AL top five, 2 = NL top five, 3 = AL bottom five, 4 = NL bottom five. Each ranks
            // batters by summed points over the window.
            switch (TypeofInsight) {
                case 1:
                    // Points = 2 per hit, 5 per double, 5 per triple, 8 per homer, 2 per steal, 5
                    // per RBI. Example: 6 hits including 1 double and 1 homer, with 4 RBI, gives
                    // 12 + 5 + 8 + 20 = 45.
                    sql = "select playerAbbr, teamAbbr, SUM(battingHits) as battingHits, " +
                        "SUM(battingDoubles) as battingDoubles, SUM(battingTriples) as battingTriples, " +
                        "SUM(battingHomeRuns) as battingHomeRuns, SUM(battingSBs) as battingSBs, " +
                        "SUM(battingRBIs) as battingRBIs, battingABFactor from PlayerGameData where gameDate >= " + sqlDateByDay + " and league = 'AL' and playerabbr != 'PITCHER' GROUP BY playerAbbr " +
                        "ORDER BY SUM(battingHits * 2 + battingDoubles * 5 + battingTriples * 5 + battingHomeRuns * 8 + battingSBs * 2 + battingRBIs * 5) DESC LIMIT 5";
                    break;
                case 2:
                    sql = "select playerAbbr, teamAbbr, SUM(battingHits) as battingHits, " +
                        "SUM(battingDoubles) as battingDoubles, SUM(battingTriples) as battingTriples, " +
                        "SUM(battingHomeRuns) as battingHomeRuns, SUM(battingSBs) as battingSBs, " +
                        "SUM(battingRBIs) as battingRBIs, battingABFactor from PlayerGameData where gameDate >= " + sqlDateByDay + " and league = 'NL' and playerabbr != 'PITCHER' GROUP BY playerAbbr " +
                        "ORDER BY SUM(battingHits * 2 + battingDoubles * 5 + battingTriples * 5 + battingHomeRuns * 8 + battingSBs * 2 + battingRBIs * 5) DESC LIMIT 5";
                    break;
                case 3:
                    // The ascending sort puts the weakest totals first. Ties go to the larger
                    // battingABFactor, so the busier of two equally cold hitters ranks higher.
                    sql = "select playerAbbr, teamAbbr, SUM(battingHits) as battingHits, " +
                        "SUM(battingDoubles) as battingDoubles, SUM(battingTriples) as battingTriples, " +
                        "SUM(battingHomeRuns) as battingHomeRuns, SUM(battingSBs) as battingSBs, " +
                        "SUM(battingRBIs) as battingRBIs, battingABFactor from PlayerGameData where gameDate >= " + sqlDateByDay + " and league = 'AL' and playerabbr != 'PITCHER' GROUP BY playerAbbr " +
                        "ORDER BY SUM(battingHits * 2 + battingDoubles * 5 + battingTriples * 5 + battingHomeRuns * 8 + battingSBs * 2 + battingRBIs * 5) ASC, battingABFactor DESC LIMIT 5";
                    break;
                case 4:
                    sql = "select playerAbbr, teamAbbr, SUM(battingHits) as battingHits, " +
                        "SUM(battingDoubles) as battingDoubles, SUM(battingTriples) as battingTriples, " +
                        "SUM(battingHomeRuns) as battingHomeRuns, SUM(battingSBs) as battingSBs, " +
                        "SUM(battingRBIs) as battingRBIs, battingABFactor from PlayerGameData where gameDate >= " + sqlDateByDay + " and league = 'NL' and playerabbr != 'PITCHER' GROUP BY playerAbbr " +
                        "ORDER BY SUM(battingHits * 2 + battingDoubles * 5 + battingTriples * 5 + battingHomeRuns * 8 + battingSBs * 2 + battingRBIs * 5) ASC, battingABFactor DESC LIMIT 5";
                    break;

            }

            List<BatterGameDataModel> SeasonSummaries = SqliteDataAccess.LoadData<BatterGameDataModel>(this, sql).ToList();

            string insights = "";
            foreach (BatterGameDataModel item in SeasonSummaries) {
                var CurrentPlayer = Statistics.ReturnPlayer(item.playerAbbr, item.teamAbbr);

                if (CurrentPlayer != null) {
                    // This count uses gameDate >= like the batting query above, so a game on the
                    // boundary day is counted in both hits and team games.
                    sql = "select COUNT(*) as teamGameNumber from TeamGameData where gameDate >= " + sqlDateByDay + " and teamAbbr = '" + item.teamAbbr + "' GROUP BY teamAbbr";
                    List<TeamGameDataModel> GameNumber = SqliteDataAccess.LoadData<TeamGameDataModel>(this, sql);

                    // At-bats are estimated as team games in the window × battingABFactor,
                    // rounded. Example: 9 games × 3.8 = 34.2, rounded to 34.
                    double atBats = Math.Round(GameNumber[0].teamGameNumber * item.battingABFactor);
                    // Raising at-bats to at least the hit count keeps the average at or below
                    // 1.000.
                    if (atBats < item.battingHits)
                        atBats = item.battingHits;


                    // Fixed-width columns: name 13, team 4, average 6 in ".000" form (12 / 34
                    // prints ".353"), then AB, H, HR, RBI and SB at 4 characters each.
                    insights += "\n" + CurrentPlayer.ScreenName.PadRight(13) + item.teamAbbr.PadRight(4) + (item.battingHits / atBats).ToString(".000").PadLeft(6) +
                        atBats.ToString().PadLeft(4) + item.battingHits.ToString().PadLeft(4) + item.battingHomeRuns.ToString().PadLeft(4) + 
                        item.battingRBIs.ToString().PadLeft(4) + item.battingSBs.ToString().PadLeft(4);


                }
                else
                    insights += "\nError finding player.";
            }

            return insights;
        }


        public string CurrentSeriesTeamInsights(int CurrentGame) {
            string sql= "";
            string insights="";

            // CurrentGame is an index into Statistics.Games. Both sides are resolved to Team
            // records so their abbreviations can be used in the query.
            SeasonClass.Team CurrentVisitorTeam = Statistics.ReturnTeam(Statistics.Games[CurrentGame].Visitor);
            SeasonClass.Team CurrentHomeTeam = Statistics.ReturnTeam(Statistics.Games[CurrentGame].Home);
            // Sums the visitor's runs, hits, errors, homers and steals over all its logged games
            // against this home team. The totals come back as one grouped row.
            sql = "select teamAbbr, SUM(teamScore) as teamScore, SUM(teamHits) as teamHits, " +
                        "SUM(teamErrors) as teamErrors, SUM(teamHRs) as teamHRs, " +
                        "SUM(teamSBs) as teamSBs from TeamGameData where teamAbbr = '" + CurrentVisitorTeam.Abbreviation + "' AND oppAbbr = '" + CurrentHomeTeam.Abbreviation + "' GROUP BY teamAbbr";

            List<TeamGameDataModel> GameLog = SqliteDataAccess.LoadData<TeamGameDataModel>(this, sql);

            return insights;
        }

    }
}
