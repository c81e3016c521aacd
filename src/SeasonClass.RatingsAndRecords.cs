/*
 * Turns per-season data files into player rating factors and derives win-loss records, recent
 * results, chart points and streak figures for teams, all inside the partial SeasonClass. It works
 * on the shared Teams, Players and Games lists and on the CurrentGame index. ReadRetrosheetAtbats
 * feeds each team's and the league's data lines to ReadRetroLine, then rescales each player's
 * walk, strikeout and run figures against their team. CreateABFactors turns at-bat totals into a
 * factor and clears them. The record methods treat lower indexes in Games as earlier games, stop
 * before CurrentGame, and read dates as yyyyMMdd strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;

namespace scoreboard_2019
{
    public partial class SeasonClass : Notifier
    {
        /// <summary>
        /// Returns false as soon as a team has neither data file or ReadRetroLine rejects a team
        /// file, leaving earlier teams' data in place. On success, every player whose team is
        /// listed has walks, strikeouts and runs rescaled in place. Calling it twice in one load
        /// would therefore scale values that are already scaled.
        /// </summary>
        public bool ReadRetrosheetAtbats(string Year, TotalVariables viewModel)
        {
            viewModel.ImportFile(Year,"");

            foreach (Team team in Teams)
            {
                // File names join the year and the team abbreviation, so a DataPath of data, year
                // 2019 and abbreviation ABC give data/2019ABC.EVA.
                string teamEvaFile = viewModel.DataPath + "/" + Year + team.Abbreviation + ".EVA";

                string teamEvnFile = viewModel.DataPath + "/" + Year + team.Abbreviation + ".EVN";

                // The .EVA file takes precedence, and the .EVN file is read only when no .EVA file
                // exists. A team with neither file ends the import with false.
                if (File.Exists(teamEvaFile))
                {
                    Console.WriteLine("Found and using " + teamEvaFile);
                    var data = File.ReadAllLines(teamEvaFile);
                    if (!ReadRetroLine(data))
                    {
                        return false;
                    }
                }
                else if(File.Exists(teamEvnFile))
                {
                    Console.WriteLine("Found and using " + teamEvnFile);
                    var data = File.ReadAllLines(teamEvnFile);
                    if (!ReadRetroLine(data))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
           

            // League files are optional. Unlike the team files, both are read when both exist, and
            // a false result from ReadRetroLine is ignored here.
            string leagueEdaFile = viewModel.DataPath + "/" + Year + ".EDA";

            string leagueEdnFile = viewModel.DataPath + "/" + Year + ".EDN";

            if (File.Exists(leagueEdaFile))
            {
                Console.WriteLine("Found and using " + leagueEdaFile);

                var data = File.ReadAllLines(leagueEdaFile);
                ReadRetroLine(data);
            }

            if (File.Exists(leagueEdnFile))
            {
                Console.WriteLine("Found and using " + leagueEdnFile);
                var data = File.ReadAllLines(leagueEdnFile);
                ReadRetroLine(data);
            }
            
            // Rescaling waits until every file has been read, so the team totals below include
            // whatever all the files added.
            foreach (Team team in Teams)
            {
               var leader = TeamLeader(12, team, 20); // the team's 20 players with the most at-bats

                int? teamWalks = 0;

                int? teamStrikeOuts = 0;

                // leader[0] is read for this log line, so TeamLeader must return at least one
                // player for each team.
                Console.WriteLine(team.FullTeamName + " " + leader[0].ScreenName + " ABs:" + leader[0].ABs + " Ks:" + leader[0].StrikeOutFactor + " Ws: " + leader[0].WalkFactor);

                List<Player> teamPlayers = new List<Player>();

                // Team totals are summed over every player whose team resolves through ReturnTeam
                // to this team, not only the leaders returned above.
                foreach (Player Plyr in Players)
                {
                    if (ReturnTeam(Plyr.Team) == team)
                    {
                        teamPlayers.Add(Plyr);

                        teamWalks += Plyr.WalkFactor;

                        teamStrikeOuts += Plyr.StrikeOutFactor;
                    }
                }

            

                // Each player's share of the team's walks and strikeouts is scaled to 200 and
                // truncated to an int: 50 walks out of a team's 500 gives 50 / 500 * 200 = 20.
                // WalkFactor, StrikeOutFactor and RunsAsAHitter must hold values, since .Value
                // throws on an empty nullable.
                foreach (Player plyr in teamPlayers)
                {
                    // offset required
                        
                    float PWFPct = plyr.WalkFactor.Value;
                    float PWFRate = (float)teamWalks;
                    float PWFPar = PWFPct / PWFRate;
                    float PWFConst = 200;
                    float? LocalWV = PWFPar*PWFConst;
                       

                    float PKFPct = plyr.StrikeOutFactor.Value;
                    float PKFRate = (float)teamStrikeOuts;
                    float PKFPar = PKFPct / PKFRate;
                    float PKFConst = 200;
                    float? LocalKv = PKFPar * PKFConst;

                    // The runs factor is runs per non-home-run hit, scaled to 100: 30 runs with 80
                    // hits and 10 home runs gives 30 / 70 * 100 ≈ 42.9, stored as 42.
                    float PRFPct = plyr.RunsAsAHitter.Value;
                    float PRFRate = (float)(plyr.HitsFactor - plyr.HomeRunFactor);  //  # - HitOverflow
                    float PRFPar = PRFPct / PRFRate;
                    float PRFConst = 100;
                    float? LocalRv = PRFPar * PRFConst;

                    // Raw counts are copied to the Retro fields first, so the unscaled figures
                    // stay available after the factors below replace them.
                    plyr.RetroWalks = plyr.WalkFactor;
                    plyr.RetroStrikeOuts = plyr.StrikeOutFactor;
                    plyr.RetroRuns = plyr.RunsAsAHitter;
           
                    plyr.WalkFactor = (int)LocalWV;
                    plyr.StrikeOutFactor = (int)LocalKv;
                    // A negative rate is clamped to zero, and so is the NaN or infinity of a player
                    // with no hits other than home runs. A negative value can only come from hits
                    // being fewer than home runs.
                    if (LocalRv < 0.0f || float.IsNaN(LocalRv.Value) || float.IsInfinity(LocalRv.Value))  //remove negative
                    {
                        plyr.RunsFactor = 0;
                    }
                    else
                    {
                        plyr.RunsFactor = (int)LocalRv;
                    }
                    // RunsAsAHitter is cleared once its rate has been taken, while RunsFactor
                    // keeps the derived value.
                    plyr.RunsAsAHitter = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Sets each player's ABFactor to at-bats divided by 162, keeps the raw count in RetroABs
        /// and clears ABs. For example, 486 at-bats give 486 / 162 = 3.0. The double cast keeps the
        /// division fractional, so 100 at-bats give about 0.617 instead of 0. It always returns
        /// true, and viewModel is not read.
        /// </summary>
        public bool CreateABFactors (TotalVariables viewModel)
        {

            foreach (Player player in Players)
            {
                player.ABFactor = ((double)player.ABs / 162); // Find the total_AB/freqQ_AB... this gives where the leader is compared to average
                                                              // then, AB * factor/offset gives relative rating to league

                player.RetroABs = player.ABs;
                // ABs is cleared after its value is saved, so a second call would set every
                // ABFactor and RetroABs to 0.
                player.ABs = 0;
            }
            return true;
        }

        /// <summary>
        /// Builds twenty text lines from the first ten entries of each list. Each pass puts the
        /// first and second lists' players side by side on one line and the third list's player on
        /// the next. An entry is the name in a 12-column field, then the team as stored, then AVG
        /// right-aligned in at least 4 characters.
        /// </summary>
        public string PrintPlayerLeaders (List<Player> PlayerList, List<Player> PlayerList2, List<Player> PlayerList3)
        {
            string label_string = "";

            // Each list must hold at least ten players. Each ScreenName is padded and cut to 11
            // characters.
            for (int ix = 0; ix <= 9; ++ix)
            {
                // A name of Ace becomes Ace plus eight spaces after PadRight(11), Substring keeps
                // those 11 characters, and PadRight(12) adds one separating space. A 14-character
                // name is cut to its first 11.
                label_string += PlayerList[ix].ScreenName.PadRight(11).Substring(0, 11).PadRight(12) + PlayerList[ix].Team + PlayerList[ix].AVG.ToString().PadLeft(4) + " " + PlayerList2[ix].ScreenName.PadRight(11).Substring(0, 11).PadRight(12) + PlayerList2[ix].Team + PlayerList2[ix].AVG.ToString().PadLeft(4) + "\n"
                + PlayerList3[ix].ScreenName.PadRight(11).Substring(0, 11).PadRight(12) + PlayerList3[ix].Team + PlayerList3[ix].AVG.ToString().PadLeft(4) + "\n";
            }

            return label_string;
        }

        /// <summary>
        /// Returns "wins-losses" for the team on the visitor side of the call, or for the home team
        /// when it is the only one given. With one team given as visitor or home, only games played
        /// in that role count. With the same team in both, all of its games count. With two
        /// different teams, only games between them count. Tied scores count for neither side.
        /// </summary>
        public string FindGamesWL(Team visitor, Team home,string Month)
        {
            List<Game> games = new List<Game>();
            int wins = 0;
            int losses = 0;

            // The filters select the visitor's road games, the home team's home games, every game
            // of a single team, or every game whose visitor and home are both among the two teams.
            // Both arguments null reaches the error branch.
            if (visitor != null && home == null)
            {
                games = (from s in Games where s.Visitor == visitor.Abbreviation select s).ToList();
            }
            else if (visitor == null && home != null)
            {
                games = (from s in Games where s.Home == home.Abbreviation select s).ToList();
            }
            else if (visitor == home && visitor != null)
            {
                games = (from s in Games where s.Home == home.Abbreviation || s.Visitor == visitor.Abbreviation select s).ToList();
            }
            else if (visitor != home && visitor != null && home != null)
            {
                games = (from s in Games where s.Visitor == visitor.Abbreviation || s.Visitor == home.Abbreviation where s.Home == visitor.Abbreviation || s.Home == home.Abbreviation select s).ToList();
            }
            else
            {
                MessageBox.Show("Failure in looking up past wins and losses.", "Error");
                return "Scoreboard malfunction";
            }

            // Any Month value other than "0" limits the count to games in the same month as
            // Games[CurrentGame]; the text itself is only compared with "0". Only the two-digit
            // month is compared, not the year, so 20190415 gives 04.
            if (Month != "0")
            {

                foreach (Game gam in games)
                {
                    DateTime gameDate = DateTime.ParseExact(gam.Date, "yyyyMMdd", null);
                    string month = gameDate.ToString("MM");

                    DateTime currentGameDate = DateTime.ParseExact(Games[CurrentGame].Date, "yyyyMMdd", null);
                    string currentMonth = currentGameDate.ToString("MM");

                    if (month == currentMonth)
                    {
                        // With one team given, each game counts from that team's side in the role
                        // it was selected by. With both given, wins and losses are counted for
                        // visitor, in whichever role it played that game.
                        if (visitor != null && home == null && gam.VisitorScore > gam.HomeScore) { wins++; }
                        else if (visitor != null && home == null && gam.VisitorScore < gam.HomeScore) { losses++; }
                        else if (visitor == null && home != null && gam.VisitorScore < gam.HomeScore) { wins++; }
                        else if (visitor == null && home != null && gam.VisitorScore > gam.HomeScore) { losses++; }
                        else if (visitor != null && home != null)
                        {
                            if (visitor.Abbreviation == gam.Visitor && gam.VisitorScore > gam.HomeScore) { wins++; }
                            else if (visitor.Abbreviation == gam.Visitor && gam.VisitorScore < gam.HomeScore) { losses++; }
                            else if (visitor.Abbreviation == gam.Home && gam.VisitorScore > gam.HomeScore) { losses++; }
                            else if (visitor.Abbreviation == gam.Home && gam.VisitorScore < gam.HomeScore) { wins++; }
                        }
                    }
                }
            }
            else
            {
                // The all-season branch counts the record of the visitor, or of the home team when
                // only the home team is given.
                Team team = visitor ?? home;
                foreach (Game gam in games)
                {
                    if (team.Abbreviation == gam.Visitor && gam.VisitorScore > gam.HomeScore) { wins++; }
                    else if (team.Abbreviation == gam.Home && gam.VisitorScore < gam.HomeScore) { wins++; }
                    else if (team.Abbreviation == gam.Visitor && gam.VisitorScore < gam.HomeScore) { losses++; }
                    else if (team.Abbreviation == gam.Home && gam.VisitorScore > gam.HomeScore) { losses++; }

                }
            }

            // A team with 7 wins and 5 losses among the selected games returns 7-5.
            return wins.ToString() + "-" + losses.ToString();
        }

        /// <summary>
        /// Builds a heading, Yesterday: or Previously:, followed by a result line from the most
        /// recent game before CurrentGame in which Visitor was the visiting team. The search stops
        /// at that game. It returns an empty string at the first game of the season or when no such
        /// game exists.
        /// </summary>
        public string ReturnLastGameResult(Team Visitor, Team Home)
        {
            string statusLine = "";

            if (CurrentGame > 0)  // can't be the first game of the season!
            {
                for (int jj = CurrentGame - 1; jj >= 0; jj--)
                {
                    if (Games[jj].Visitor == Visitor.Abbreviation)
                    {

                        // Yesterday is chosen only when the two yyyyMMdd dates are exactly one day
                        // apart, as with 20190415 and 20190414. A game on the same date, or two
                        // days back, gives Previously:.
                        bool yesterday = DateTime.ParseExact(Games[CurrentGame].Date, "yyyyMMdd", null) - DateTime.ParseExact(Games[jj].Date, "yyyyMMdd", null) == TimeSpan.FromDays(1);

                        if (yesterday)
                        {
                            statusLine = "Yesterday:\n";
                        }
                        else
                        {
                            statusLine = "Previously:\n";
                        }

                        // A game between these same two teams, in either order, gets a line
                        // without a trailing newline. Any other game gets a line ending in a
                        // newline.
                        if ((Games[jj].Visitor == Visitor.Abbreviation && Games[jj].Home == Home.Abbreviation) || (Games[jj].Visitor == Home.Abbreviation && Games[jj].Home == Visitor.Abbreviation))
                        {
                            // Any score where the visitor did not score more, a tie included,
                            // takes the lost-to wording with the home score first.
                            if (Games[jj].VisitorScore > Games[jj].HomeScore)
                            {
                                statusLine += Visitor.City + " defeated " + ReturnTeam(Games[jj].Home).City + ", " + Games[jj].VisitorScore + "-" + Games[jj].HomeScore;
                            }
                            else
                            {
                                statusLine += Visitor.City + " lost to " + ReturnTeam(Games[jj].Home).City + ", " + Games[jj].HomeScore + "-" + Games[jj].VisitorScore;
                            }

                            break;
                        }
                        else if (Games[jj].Visitor == Visitor.Abbreviation || Games[jj].Home == Visitor.Abbreviation)
                        {
                            if (Games[jj].Visitor == Visitor.Abbreviation && Games[jj].VisitorScore > Games[jj].HomeScore)
                            {
                                statusLine += Visitor.City + " defeated " + ReturnTeam(Games[jj].Home).City + ", " + Games[jj].VisitorScore + "-" + Games[jj].HomeScore + "\n";
                            }
                            else if (Games[jj].Visitor == Visitor.Abbreviation && Games[jj].VisitorScore < Games[jj].HomeScore)
                            {
                                statusLine += Visitor.City + " lost to " + ReturnTeam(Games[jj].Home).City + ", " + Games[jj].HomeScore + "-" + Games[jj].VisitorScore + "\n";
                            }
                            else if (Games[jj].Home == Visitor.Abbreviation && Games[jj].VisitorScore > Games[jj].HomeScore)
                            {
                                statusLine += Visitor.City + " defeated " + ReturnTeam(Games[jj].Home).City + ", " + Games[jj].VisitorScore + "-" + Games[jj].HomeScore + "\n";
                            }
                            else if (Games[jj].Home == Visitor.Abbreviation && Games[jj].VisitorScore < Games[jj].HomeScore)
                            {
                                statusLine += Visitor.City + " lost to " + Games[jj].Home + ", " + Games[jj].HomeScore + "-" + Games[jj].VisitorScore + "\n";
                            }

                            break;
                        }

                        else if (Games[jj].Visitor == Home.Abbreviation || Games[jj].Home == Home.Abbreviation)
                        {
                            if (Games[jj].Visitor == Home.Abbreviation && Games[jj].VisitorScore > Games[jj].HomeScore)
                            {
                                statusLine += Home.City + " lost to " + ReturnTeam(Games[jj].Visitor).City + ", " + Games[jj].VisitorScore + "-" + Games[jj].HomeScore + "\n";
                            }
                            else if (Games[jj].Visitor == Home.Abbreviation && Games[jj].VisitorScore < Games[jj].HomeScore)
                            {
                                statusLine += Home.City + " defeated " + ReturnTeam(Games[jj].Visitor).City + ", " + Games[jj].HomeScore + "-" + Games[jj].VisitorScore + "\n";
                            }
                            else if (Games[jj].Home == Visitor.Abbreviation && Games[jj].VisitorScore > Games[jj].HomeScore)
                            {
                                statusLine += Home.City + " lost to " + ReturnTeam(Games[jj].Visitor).City + ", " + Games[jj].VisitorScore + "-" + Games[jj].HomeScore + "\n";
                            }
                            else if (Games[jj].Home == Visitor.Abbreviation && Games[jj].VisitorScore < Games[jj].HomeScore)
                            {
                                statusLine += Home.City + " defeated " + ReturnTeam(Games[jj].Visitor).City + ", " + Games[jj].HomeScore + "-" + Games[jj].VisitorScore + "\n";
                            }

                            break;
                        }
                    }
                }
            }

            return statusLine;
        }

        /// <summary>
        /// Returns points for TeamToTrack's running balance of wins minus losses, each paired with
        /// the index of its date, for all games before CurrentGame. Points start at (0, 0), and
        /// every game adds a point. A date on which the team did not play adds a flat point
        /// carrying the previous balance. An empty list comes back at the first game of the season.
        /// </summary>
        public List<TotalVariables.ChartData> CreateChartData(Team TeamToTrack)
        {
            List<TotalVariables.ChartData> TheData = new List<TotalVariables.ChartData>();

            int wins = 0;
            int gameNumber = 0;
            int dateNumber = 0;
            string CurrentDate = "";
            bool dateResulted = false;

            if (CurrentGame > 0)  // can't be the first game of the season!
            {
                // The chart starts from the origin. The loop runs from the season's first game
                // and stops before the current game.
                TheData.Add(new TotalVariables.ChartData(0, 0, TeamToTrack.Abbreviation));
 
                for (int jj = 0; jj <= CurrentGame-1; jj++)
                {
                   // Games are grouped by consecutive equal Date strings, so dateNumber counts
                   // date changes in list order, starting at 1 for the first date.
                   if (CurrentDate != Games[jj].Date)
                   {
                        // A flat point is added for the date just ended only if the team played no
                        // game on it; the empty CurrentDate check skips this before the first
                        // date. The last date before CurrentGame never gets a flat point, because
                        // the loop ends first.
                        if (dateResulted == false && CurrentDate != "")
                        {
                            TheData.Add(new TotalVariables.ChartData (wins, dateNumber, TeamToTrack.Abbreviation));
                        }
                        dateNumber += 1;
                        CurrentDate = Games[jj].Date;
                        dateResulted = false;
                    }
                   
                    // Any result other than a win, a tie included, lowers the balance by one.
                    // Example: a win on date 1, no game on date 2 and a loss on date 3 give (0,0),
                    // (1,1), (1,2), (0,3).
                    if (Games[jj].Visitor == TeamToTrack.Abbreviation)
                    {
                        gameNumber += 1;
                        if (Games[jj].VisitorScore > Games[jj].HomeScore)
                        {
                            wins += 1;
                            dateResulted = true;
                        }
                        else
                        {
                            wins -= 1;
                            dateResulted = true;
                        }
                        TheData.Add(new TotalVariables.ChartData(wins, dateNumber, TeamToTrack.Abbreviation));

                    }
                    else if (Games[jj].Home == TeamToTrack.Abbreviation)
                    {
                        gameNumber += 1;
                        if (Games[jj].HomeScore > Games[jj].VisitorScore)
                        {
                            wins += 1;
                            dateResulted = true;
                        }
                        else
                        {
                            wins -= 1;
                            dateResulted = true;
                        }

                        TheData.Add(new TotalVariables.ChartData(wins, dateNumber, TeamToTrack.Abbreviation));
                    }


                }
            }
            return TheData;
        }

        /// <summary>
        /// Walks back from the game before CurrentGame, so entry n of the result list is the win
        /// fraction over the team's last n games. With more than four such games, the best fraction
        /// below 1 yields a won-sentence if it is above 0.6. The worst fraction above 0 yields a
        /// lost-sentence if it is below 0.4 and replaces the won-sentence when both qualify.
        /// Otherwise it returns an empty string.
        /// </summary>
        public string ReturnInterestingPastResults(Team TeamToTrack)
        {
            List<GameResult> result = new List<GameResult>();

            string overstatement = "";

            int won = 0;
            int played = 0;
            
            if (CurrentGame > 0)
            {
                for (int i = CurrentGame - 1; i >= 0; i--)
                {
                    if (Games[i].Visitor == TeamToTrack.Abbreviation)
                    {
                        played += 1;

                        if (Games[i].VisitorScore > Games[i].HomeScore)
                        {
                            won += 1;
                        }

                        result.Add(new GameResult(played, (float)won / played));
                    }
                    else if (Games[i].Home == TeamToTrack.Abbreviation)
                    {
                        played += 1;

                        if (Games[i].HomeScore > Games[i].VisitorScore)
                        {
                            won += 1;
                        }

                        result.Add(new GameResult(played, (float)won / played));
                    }
                }
            }


            if (played > 4)
            {
                // The filters exclude perfect and winless stretches, and because OrderBy is
                // stable, equal fractions resolve to the shortest stretch. Example: most recent
                // first W, W, L, W, W gives 1, 1, 0.667, 0.75, 0.8, so winningRun is 0.8 over 5
                // and losingRun is 0.667 over 3.
                GameResult winningRun = (from x in result orderby x.Percentage descending select x).Where(x => x.Percentage < 1).FirstOrDefault(); // must be accurate!
                GameResult losingRun = (from x in result orderby x.Percentage ascending select x).Where(x => x.Percentage > 0).FirstOrDefault(); // must be accurate!
                Console.WriteLine(winningRun);
                if (winningRun != null && winningRun.Percentage > .6)
                {
                    Console.WriteLine("I have found a worthwhile streak!");


                    // Rounding recovers the win count from the stored fraction: 0.8 * 5 = 4,
                    // giving has won 4 of their last 5.
                    int gamesWon = (int)Math.Round(winningRun.Percentage * winningRun.GameNumber);


                    overstatement = TeamToTrack.City + " has won " + gamesWon + " of their last " + winningRun.GameNumber;

                }

                if (losingRun != null && losingRun.Percentage < .4)
                {
                    // Losses are the stretch length less the rounded wins, so a fraction of 0.2
                    // over 5 games gives 5 - 1 = 4 lost.
                    int gamesLost = losingRun.GameNumber - (int)Math.Round(losingRun.Percentage * losingRun.GameNumber);

                    overstatement = TeamToTrack.City + " has lost " + gamesLost + " of their last " + losingRun.GameNumber;
                }
            }
            

            return overstatement;
        }
        
        /// <summary>
        /// Finds the same stretches as ReturnInterestingPastResults but returns numbers. A winning
        /// stretch gives (games won, stretch length) and a losing one gives (minus games lost,
        /// stretch length); the losing one takes precedence when both qualify. (0, 0) means four or
        /// fewer games were played, or no stretch passed the 0.6 or 0.4 threshold.
        /// </summary>
        public (int, int) ReturnInterestingPastResultsByNumber(Team TeamToTrack)
        {
            List<GameResult> result = new List<GameResult>();


            int won = 0;
            int played = 0;
            int streakCount = 0;
            int streakGames = 0;

            if (CurrentGame > 0)
            {
                for (int i = CurrentGame - 1; i >= 0; i--)
                {
                    if (Games[i].Visitor == TeamToTrack.Abbreviation)
                    {
                        played += 1;

                        if (Games[i].VisitorScore > Games[i].HomeScore)
                        {
                            won += 1;
                        }

                        result.Add(new GameResult(played, (float)won / played));
                    }
                    else if (Games[i].Home == TeamToTrack.Abbreviation)
                    {
                        played += 1;

                        if (Games[i].HomeScore > Games[i].VisitorScore)
                        {
                            won += 1;
                        }
                        
                        result.Add(new GameResult(played, (float)won / played));
                    }
                }
            }


            if (played > 4)
            {
                GameResult winningRun = (from x in result orderby x.Percentage descending select x).Where(x => x.Percentage < 1).FirstOrDefault(); // must be accurate!
                GameResult losingRun = (from x in result orderby x.Percentage ascending select x).Where(x => x.Percentage > 0).FirstOrDefault(); // must be accurate!
                Console.WriteLine(winningRun);

                if (winningRun != null)
                {

                    if (winningRun.Percentage > .6)
                    {
                        streakCount = (int)Math.Round(winningRun.Percentage * winningRun.GameNumber);
                        streakGames = winningRun.GameNumber;
                    }
                }

                if (losingRun != null)
                {
                    if (losingRun.Percentage < .4)
                    {
                        int gamesLost = losingRun.GameNumber - (int)Math.Round(losingRun.Percentage * losingRun.GameNumber);

                        // The negative sign marks a losing stretch, so 4 losses in the last 5
                        // games return (-4, 5).
                        streakCount = gamesLost * -1;
                        streakGames = losingRun.GameNumber;
                    }
                }
            }

            return (streakCount, streakGames);
        }
    }
}
