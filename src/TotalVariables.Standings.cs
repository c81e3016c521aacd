using System;
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Adds the standings as of GameDate (yyyyMMdd) to StandingsOverTime, one entry per team:
        /// its record, its place and games behind within its division, and the opponent and both
        /// scores of its last completed game that day (no opponent and 0-0 when it did not play).
        /// The records are the teams' own, so it runs once that day's games are saved. A date that
        /// already has its entries keeps them.
        /// </summary>
        public void UpdateStandingsOverTime(string GameDate)
        {
            DateTime dateOfEntry = DateTime.ParseExact(GameDate, "yyyyMMdd", null);
            if (StandingsOverTime.Any(s => s.dateOfEntry == dateOfEntry))
            {
                return;
            }

            foreach (SeasonClass.Team team in Statistics.Teams)
            {
                // The same order as SeasonClass.ReturnPlace: percentage, then wins, then fewer
                // losses.
                List<SeasonClass.Team> division = Statistics.Teams.Where(s => s.League == team.League && s.Division == team.Division).OrderByDescending(s => s.PCT).ThenByDescending(s => s.Wins).ThenBy(s => s.Losses).ToList();
                int place = division.IndexOf(team) + 1;

                // Games behind the best other team of the division. For the leader that is the
                // second-place team, so its lead is stored as a negative value.
                float gamesBehind = 0;
                SeasonClass.Team best = division.FirstOrDefault(s => s != team);
                if (best != null)
                {
                    gamesBehind = ((best.Wins - team.Wins) + (team.Losses - best.Losses)) / 2f;
                }

                string oppAbbr = null;
                int score = 0;
                int oppScore = 0;
                foreach (SeasonClass.Game game in Statistics.Games.Where(g => g.Date == GameDate && g.Completed))
                {
                    if (game.Visitor == team.Abbreviation)
                    {
                        oppAbbr = game.Home;
                        score = game.VisitorScore;
                        oppScore = game.HomeScore;
                    }
                    else if (game.Home == team.Abbreviation)
                    {
                        oppAbbr = game.Visitor;
                        score = game.HomeScore;
                        oppScore = game.VisitorScore;
                    }
                }

                StandingsOverTime.Add(new StandingsOverTimeEntry(team.Abbreviation, oppAbbr, place, gamesBehind, team.Wins, team.Losses, score, oppScore, team.League, team.Division, dateOfEntry));
            }
        }

        /// <summary>
        /// The entry of TeamAbbr for Date (yyyyMMdd), or null when StandingsOverTime has none.
        /// </summary>
        public StandingsOverTimeEntry SpecificEntry(string Date, string TeamAbbr)
        {
            DateTime dateOfEntry = DateTime.ParseExact(Date, "yyyyMMdd", null);
            return StandingsOverTime.Where(s => s.dateOfEntry == dateOfEntry && s.teamAbbr == TeamAbbr).FirstOrDefault();
        }
    }
}
