using System;
using System.Linq;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Makes Team the visitor (Side 0) or the home team (Side 1) of a new game, as the main
        /// window's team boxes do: TempTeams[Side] becomes a new TeamItem with the team's
        /// abbreviation, city and nickname, nine blank innings, and a batting line and a
        /// batting-order entry for each of its players (Abbreviation the player's id, Name the
        /// ScreenName). The game starts over: not complete, not saved, started now.
        /// </summary>
        public void SetGameTeam(int Side, SeasonClass.Team Team)
        {
            TeamItem GameTeam = new TeamItem();
            GameTeam.Abbr = Team.Abbreviation;
            GameTeam.Name = Team.City;
            GameTeam.NickName = Team.NickName;
            foreach (SeasonClass.Player Player in Statistics.Players.Where(p => p.Team == Team.Abbreviation))
            {
                BattingLineItem Hitter = new BattingLineItem(Side, Player.ScreenName, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                Hitter.Abbreviation = Player.Abbreviation;
                GameTeam.Hitters.Add(Hitter);
                GameTeam.BatterNamesList.Add(new BatterNameList() { Abbreviation = Player.Abbreviation });
            }
            TempTeams[Side] = GameTeam;
            gamecomplete = false;
            SavedStats = false;
            GameStartTime = DateTime.Now;
        }

        /// <summary>
        /// Records a hit by Hitter of side Side (0 visitor, 1 home) as a hitting event of the inning
        /// that side is batting in, the first of the opponent's inning lines still without runs.
        /// HitType 1 is a single, 2 a double, 3 a triple and 4 a home run. A hit counted in the
        /// Hits column and then named a double (or the reverse) is one event: an extra-base hit
        /// turns the hitter's single of that inning into it, and a single is added only while the
        /// hitter has fewer events than hits. The recap names these events, and UpdatePull2 writes
        /// the inning's swing in win expectancy onto the last of them.
        /// </summary>
        public void RecordHit(int Side, BattingLineItem Hitter, int HitType)
        {
            TeamItem Team = TempTeams[Side];
            int Inning = TempTeams[1 - Side].Pitchers.TakeWhile(p => p.Runs != null).Count() + 1;
            HitterEventList Single = Team.HitterEventsList.LastOrDefault(h => h.Abbreviation == Hitter.Abbreviation && h.Inning == Inning && h.HitType == 1);
            if (HitType > 1 && Single != null)
            {
                Single.HitType = HitType;
            }
            else if (HitType > 1 || Team.HitterEventsList.Count(h => h.Abbreviation == Hitter.Abbreviation) < Hitter.Hits)
            {
                Team.HitterEventsList.Add(new HitterEventList(Hitter.Abbreviation, Inning, 0.0, HitType));
            }
        }
    }
}
