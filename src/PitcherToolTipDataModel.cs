/*
 * Turns a season player's pitching numbers into display strings for a tooltip. There is one
 * constructor each for the replay's own totals, for stored historical totals where a missing value
 * shows "-", and for replay totals scaled to a full season. Each computes ERA as earned runs times
 * nine over innings and shows "---" when there are no innings to divide by.
 */
namespace scoreboard_2019
{
    public class PitcherToolTipDataModel
    {
        public string PlayerName
        {
            get;
            set;
        }

        public string Wins
        {
            get;
            set;
        }

        public string Losses
        {
            get;
            set;
        }

        public string Saves
        {
            get;
            set;
        }

        public string Games
        {
            get;
            set;
        }

        public string Starts
        {
            get;
            set;
        }

        public string CompleteGames
        {
            get;
            set;
        }

        public string InningsPitched
        {
            get;
            set;
        }

        public string HitsAllowed
        {
            get;
            set;
        }

        public string RunsAllowed
        {
            get;
            set;
        }

        public string EarnedRunsAllowed
        {
            get;
            set;
        }
         
        public string WalksAllowed
        {
            get;
            set;
        }

        public string StrikeOuts
        {
            get;
            set;
        }

        public string ERA
        {
            get;
            set;
        }

        //For Added Tooltip for pitchers
        public PitcherToolTipDataModel(int TeamGames, SeasonClass.Player player)
        { 
            // Replay stats are shown exactly as accumulated, under the label "Replay".
            PlayerName = "Replay";            
            Wins = player.Wins.ToString();
            Losses = player.Losses.ToString();
            Saves = player.Saves.ToString();
            Games = player.Games.ToString();
            Starts = player.GamesStarted.ToString();
            CompleteGames = player.CompleteGames.ToString();
            InningsPitched = player.IP.ToString();
            HitsAllowed = player.PitchingHits.ToString();
            RunsAllowed = player.RunsAllowed.ToString();
            EarnedRunsAllowed = player.EarnedRunsAllowed.ToString();
            WalksAllowed = player.Walks.ToString();
            StrikeOuts = player.Strikeouts.ToString();
            // The 9d literal forces floating division: 20 earned runs over 60 innings give 180 /
            // 60 = "3.00".
            if (player.IP > 0)
                ERA = ((player.EarnedRunsAllowed * 9d) / player.IP).ToString("0.00");
            else
                ERA = "---";
        }

        //For stats from Retrosheet
        public PitcherToolTipDataModel(string title, string year, SeasonClass.Player player)
        {           
            var iyear = System.Convert.ToInt32(year);
            var replaylen = iyear > 1961 ? 162 : 154;
            PlayerName = title;
            // Every stored stat is nullable and shows "-" when absent.
            Wins = (player.RetroWins == null) ? "-" : player.RetroWins.Value.ToString();
            Losses = (player.RetroLosses == null) ? "-" : player.RetroLosses.Value.ToString();
            Saves = (player.RetroSaves == null) ? "-" : player.RetroSaves.Value.ToString();
            Games = (player.RetroGames == null) ? "-" : player.RetroGames.Value.ToString();
            CompleteGames = (player.RetroCGs == null) ? "-" : player.RetroCGs.Value.ToString();
            Starts = (player.RetroStarts == null) ? "-" : player.RetroStarts.Value.ToString();
            // Innings come from outs by integer division, so 200 outs give 66 and the two
            // remaining outs are dropped; missing outs count as 0, which forces the "---" ERA.
            int ip;
            if (player.RetroOutsPitched != null)
                ip = player.RetroOutsPitched.Value / 3;
            else
                ip = 0;
            // The displayed innings use the same truncated value.
            InningsPitched = (player.RetroOutsPitched == null) ? "-" : (player.RetroOutsPitched.Value / 3).ToString();
            HitsAllowed = (player.RetroHitsAllowed == null) ? "-" : player.RetroHitsAllowed.Value.ToString();
            RunsAllowed = (player.RetroRunsAllowed == null) ? "-" : player.RetroRunsAllowed.Value.ToString();
            EarnedRunsAllowed = (player.RetroEarnedRunsAllowed == null) ? "-" : player.RetroEarnedRunsAllowed.Value.ToString();
            WalksAllowed = (player.RetroWalksAllowed == null) ? "-" : player.RetroWalksAllowed.Value.ToString();
            StrikeOuts = (player.RetroStrikeOutsAllowed == null) ? "-" : player.RetroStrikeOutsAllowed.Value.ToString();
            // With innings present, ERA still needs stored earned runs; e.g. 22 earned runs over
            // 66 innings give 198 / 66 = "3.00".
            if (ip > 0)
                ERA = player.RetroEarnedRunsAllowed != null ? ((player.RetroEarnedRunsAllowed.Value * 9d) / ip).ToString("0.00") : "---";
            else
                ERA = "---";
        }

        //For Regular Prorated
        public PitcherToolTipDataModel(int TeamGames, string year, SeasonClass.Player player, bool proRate)
        {
            var iyear = System.Convert.ToInt32(year);
            int replaylen = 0;
            if (iyear > 1961)
                replaylen = 162;
            else
                replaylen = 154;

            // The scale factor is season length over team games played, e.g. 154 / 77 = 2.0; zero
            // games leave it 0 and every scaled count 0. The year must parse as an integer, and
            // 1961 and earlier mean 154 games.
            double proRateFactor = 0f;
            if (TeamGames > 0)
                proRateFactor = System.Convert.ToDouble(replaylen) / (TeamGames);

            PlayerName = "Pro-rated";            
            // Each count is scaled and then truncated by the int cast, so 3 wins at 2.5 give 7.5,
            // shown as "7".
            Wins = ((int)(player.Wins * proRateFactor)).ToString();
            Losses = ((int)(player.Losses * proRateFactor)).ToString();
            Saves = ((int)(player.Saves * proRateFactor)).ToString();
            InningsPitched = ((int)(player.IP * proRateFactor)).ToString();
            Games = ((int)(player.Games * proRateFactor)).ToString();
            Starts = ((int)(player.GamesStarted * proRateFactor)).ToString();
            CompleteGames = ((int)(player.CompleteGames * proRateFactor)).ToString();
            HitsAllowed = ((int)(player.PitchingHits * proRateFactor)).ToString();
            RunsAllowed = ((int)(player.RunsAllowed * proRateFactor)).ToString();
            EarnedRunsAllowed = ((int)(player.EarnedRunsAllowed * proRateFactor)).ToString();
            WalksAllowed = ((int)(player.Walks * proRateFactor)).ToString();
            StrikeOuts = ((int)(player.Strikeouts * proRateFactor)).ToString();
            // ERA uses the unscaled totals: scaling earned runs and innings by the same factor
            // leaves the ratio unchanged, and this avoids the truncation applied above.
            if (player.IP > 0)
                ERA = ((player.EarnedRunsAllowed * 9d) / player.IP).ToString("0.00");
            else
                ERA = "---";
        }
    }
}
