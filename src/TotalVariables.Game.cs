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
    }
}
