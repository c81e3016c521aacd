/*
 * Ranks players for one team, and finds the single leading value across a league. Both methods
 * filter the season's Players through ReturnTeam, then sort with LINQ on the field chosen by an
 * integer statistic code. TeamLeader returns up to ListLength players, while LeagueLeader returns
 * only the top number. The two methods number some statistics differently: code 17 ranks
 * RunsAsAHitter in TeamLeader but Wins in LeagueLeader, and 18 exists only in LeagueLeader.
 */
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019
{
    public partial class SeasonClass : Notifier
    {
        /// <summary>
        /// Returns at most ListLength players of TeamToReport, ordered by the statistic code. A
        /// code outside 1–17 leaves Output as the empty list. A team with fewer players simply
        /// gives a shorter list, because Take stops at the end. Ties keep the order of Players,
        /// since OrderByDescending is a stable sort.
        /// </summary>
        public List<Player> TeamLeader(int Statistic, Team TeamToReport, int ListLength)
        {

            List<Player> TempCheck = new List<Player>();
           
            List<Player> Output = new List<Player>();

            foreach (Player G in this.Players)
            {
                // A player belongs to the team that ReturnTeam resolves from the player's Team
                // field.
                if (ReturnTeam(G.Team) == TeamToReport)
                {
                    TempCheck.Add(G);
                }
            }


            switch (Statistic)
            {
                case 1:
                    Output = TempCheck.OrderByDescending(s => s.HomeRuns).Take(ListLength).ToList();
                    break;
                case 2:
                    Output = TempCheck.OrderByDescending(s => s.RBIs).Take(ListLength).ToList();
                    break;
                case 3:
                    Output = TempCheck.OrderByDescending(s => s.SBs).Take(ListLength).ToList();
                    break;
                case 4:
                    Output = TempCheck.OrderByDescending(s => s.Doubles).Take(ListLength).ToList();
                    break;
                case 5:
                    Output = TempCheck.OrderByDescending(s => s.Triples).Take(ListLength).ToList();
                    break;
                case 6:
                    Output = TempCheck.OrderByDescending(s => s.BattingHits).Take(ListLength).ToList();
                    break;
                case 7:
                    foreach (Player P in TempCheck)
                    {
                        // Batting average counts only players with at least 2.7 at-bats per team
                        // game. For example, TeamGames of 100 needs 270 ABs, so a player with 269
                        // is left out before ranking.
                        if (P.ABs >= ReturnTeam(P.Team).TeamGames * 2.7)
                        {
                            Output.Add(P);
                        }
                    }
                    Output = Output.OrderByDescending(s => s.AVG).Take(ListLength).ToList();
                    break;
                case 8:
                    // Ranks by the plain sum of home runs, RBIs and stolen bases. For example, 30
                    // + 90 + 10 scores 130.
                    Output = TempCheck.OrderByDescending(item => (item.HomeRuns + item.RBIs + item.SBs)).Take(ListLength).ToList();
                    break;
                case 9:
                    // Ranks starters by games started, with innings pitched breaking ties.
                    Output = TempCheck.OrderByDescending(item => item.GamesStarted).ThenByDescending(item => item.IP).Take(ListLength).ToList();
                    break;
                case 10:
                    // Ranks relievers by saves, then by relief appearances (Games minus
                    // GamesStarted), then by holds.
                    Output = TempCheck.OrderByDescending(item => item.Saves).ThenByDescending(item => (item.Games - item.GamesStarted)).ThenByDescending(item => item.Holds).Take(ListLength).ToList();
                    break;
                case 11:
                    foreach (Player P in TempCheck)
                    {
                        // Slugging uses the same 2.7 at-bats-per-team-game threshold as batting
                        // average.
                        if (P.ABs >= ReturnTeam(P.Team).TeamGames * 2.7)
                        {
                            Output.Add(P);
                        }
                    }
                    Output = Output.OrderByDescending(s => s.SLG).Take(ListLength).ToList();
                    break;
                case 12:
                    Output = TempCheck.OrderByDescending(item => item.ABs).Take(ListLength).ToList();
                    break;
                case 13:
                    Output = TempCheck.OrderByDescending(item => item.WalksAsAHitter).Take(ListLength).ToList();
                    break;
                case 14:
                    // On-base percentage has no at-bat threshold, so a player with few at-bats can
                    // lead.
                    Output = TempCheck.OrderByDescending(item => (item.OBP)).Take(ListLength).ToList();
                    break;
                case 15:
                    Output = TempCheck.OrderByDescending(item => item.longestHittingStreak).Take(ListLength).ToList();
                    break;
                case 16:
                    Output = TempCheck.OrderByDescending(item => item.Strikeouts).Take(ListLength).ToList();
                    break;
                case 17:
                    Output = TempCheck.OrderByDescending(item => item.RunsAsAHitter).Take(ListLength).ToList();
                    break;
            }

            return Output;
        }

        /// <summary>
        /// Returns the leader's value, not the player. League 1 keeps AL players, 2 keeps NL
        /// players, and any other value keeps everyone.
        /// </summary>
        public int LeagueLeader(int Statistic, int League)
        {
            var TempPlayers = new List<Player>();

            int output = 0;


            List<Player> Report = new List<Player>();

            if (League == 1)
            {
                foreach(Player P in Players)
                {
                    if(ReturnTeam(P.Team).League == "AL")
                    {
                        TempPlayers.Add(P);
                    }
                }
            }
            else if (League == 2)
            {
                foreach (Player P in Players)
                {
                    if (ReturnTeam(P.Team).League == "NL")
                    {
                        TempPlayers.Add(P);
                    }
                }
            }
            else
            {
                // Copies Players into a new list, so later sorting works on a list separate from
                // Players.
                TempPlayers = new List<Player>(Players);
            }


            switch (Statistic)
            {
                case 1:
                    Report = TempPlayers.OrderByDescending(s => s.HomeRuns).Take(1).ToList();
                    // If the filtered pool is empty, Take(1) yields an empty Report and Report[0]
                    // throws. Every branch that reads Report[0] depends on at least one player
                    // being present.
                    output = Report[0].HomeRuns;
                    break;
                    case 2:
                    break;
                    case 3:
                    Report = TempPlayers.OrderByDescending(s => s.SBs).Take(1).ToList();
                    output = Report[0].SBs;
                    break;
                case 4:
                    Report = TempPlayers.OrderByDescending(s => s.Doubles).Take(1).ToList();
                    output = Report[0].Doubles;
                    break;
                case 17:
                    Report = TempPlayers.OrderByDescending(s => s.Wins).Take(1).ToList();
                    output = Report[0].Wins;
                    break;
                case 18:
                    Report = TempPlayers.OrderByDescending(s => s.Saves).Take(1).ToList();
                    output = Report[0].Saves;
                    break;
                    // Any code not listed returns 0, so a result of 0 cannot be told apart from a
                    // true leading value of 0.
                    default:
                    output = 0;
                    break;
                }
            
            


            return output;
        }
    }
   
}
