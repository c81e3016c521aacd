/*
 * Turns a season player's batting numbers into display strings for a tooltip, with one constructor
 * per source: the replay's own totals, stored historical totals, or replay totals scaled to a full
 * season. Every property is a string, so missing nullable stats become placeholders such as "-",
 * "---" or ".000" instead of numbers. The historical and scaled versions take the season length
 * from the year, 162 games after 1961 and 154 otherwise, and need that year text to parse as an
 * integer.
 */
namespace scoreboard_2019
{
    public class BatterToolTipDataModel
    {
        public string PlayerName
        {
            get;
            set;
        }

        public string Hits
        {
            get;
            set;
        }
        public string Runs
        {
            get;
            set;
        }
        public string Doubles
        {
            get;
            set;
        }
        public string Triples
        {
            get;
            set;
        }
        public string HomeRuns
        {
            get;
            set;
        }

        public string Walks
        {
            get;
            set;
        }

        public string StrikeOuts
        {
            get;
            set;
        }
        public string RBIS
        {
            get;
            set;
        }
        public string SBS
        {
            get;
            set;
        }
        public string AVG
        {
            get;
            set;
        }
        public string OBP
        {
            get;
            set;
        }
        public string AtBats
        {
            get;
            set;
        }

        public string Errors
        {
            get;
            set;
        }


        //For Added Tooltip for batters
        public BatterToolTipDataModel(int TeamGames, SeasonClass.Player player)
        {
            PlayerName = "Replay";
            // At-bats are rebuilt from the per-game factor times games played, then rounded by
            // Math.Round, which sends midpoints to the even integer; for example a factor of 3.5
            // over 40 games gives 140.
            AtBats = ((int)System.Math.Round(player.ABFactor * TeamGames)).ToString();
            Hits = player.BattingHits.ToString();

            if (player.RunsAsAHitter == null) { Runs = "-"; }
            else
                Runs = player.RunsAsAHitter.Value.ToString();

            Doubles = player.Doubles.ToString();
            Triples = player.Triples.ToString();
            HomeRuns = player.HomeRuns.ToString();

            if (player.WalksAsAHitter == null) { Walks = "-"; }
            else
                Walks = player.WalksAsAHitter.Value.ToString();

            if (player.StrikeOutsAsAHitter == null) { StrikeOuts = "-"; }
            else
                StrikeOuts = player.StrikeOutsAsAHitter.Value.ToString();
            
            RBIS = player.RBIs.ToString();
            SBS = player.SBs.ToString();
            // The custom format drops the leading zero and keeps three places, so 0.2857 shows as
            // ".286" and 1.0 as "1.000".
            AVG = player.AVG.ToString(".000");

            // A missing OBP is shown as ".000", unlike the other missing stats here, which show
            // "-".
            if (player.OBP == null) { OBP = ".000"; }
            else
                OBP = ((float)player.OBP).ToString(".000");

            if (player.ErrorsAsAHitter == null) { Errors = "-"; }
            else
                Errors = player.ErrorsAsAHitter.Value.ToString();
        }

        //For stats from Retrosheet
        public BatterToolTipDataModel(string title, string year, SeasonClass.Player player)
        {
            // Convert.ToInt32 throws a FormatException if the year text is not numeric; 1961 and
            // earlier map to 154 games.
            var iyear = System.Convert.ToInt32(year);
            int replaylen = 0;
            if (iyear > 1961)
                replaylen = 162;
            else
                replaylen = 154;
            PlayerName = title;
            // Stored at-bats are used when present; otherwise the per-game factor is projected
            // over the full season, e.g. 3.2 times 162 is 518.4, shown as "518".
            if (player.RetroABs == null)
            {
                AtBats = ((int)System.Math.Round(player.ABFactor * replaylen)).ToString();
            }
            else
            {
                AtBats = player.RetroABs.Value.ToString();
            }
            if (player.HitsFactor == null) { Hits = "-"; }
            else
                Hits = player.HitsFactor.Value.ToString();

            if (player.HitsFactor != null)
            {
                // AtBats is parsed back from the string set above; with no at-bats the average
                // shows ".000".
                AVG = AtBats == "0" ? ".000" : (((double)player.HitsFactor.Value / System.Convert.ToInt32(AtBats)).ToString(".000"));
            }
            else
                AVG = "---";

            // OBP here is (hits + walks) / (at-bats + walks): 150 hits, 50 walks and 500 at-bats
            // give 200 / 550 = ".364". The zero case avoids dividing zero by zero, while zero
            // at-bats with some walks gives "1.000".
            if (player.HitsFactor == null || player.RetroWalks == null) { OBP = "---"; }
            else if (AtBats == "0" && player.RetroWalks.Value == 0) { OBP = ".000"; }
            else
                OBP = (((double)(player.HitsFactor.Value + player.RetroWalks.Value) / (System.Convert.ToInt32(AtBats) + player.RetroWalks.Value)).ToString(".000"));

            if (player.RetroWalks == null) { Walks = "-"; }
            else
                Walks = player.RetroWalks.Value.ToString();

            if (player.RetroStrikeOuts == null) { StrikeOuts = "-"; }
            else
                StrikeOuts = player.RetroStrikeOuts.Value.ToString();

            if (player.HomeRunFactor == null) { HomeRuns = "-"; }
            else
                HomeRuns = player.HomeRunFactor.Value.ToString();

            if (player.RetroDoubles == null) { Doubles = "-"; }
            else
                Doubles = player.RetroDoubles.Value.ToString();

            if (player.RetroTriples == null) { Triples = "-"; }
            else
                Triples = player.RetroTriples.Value.ToString();

            if (player.RetroSBs == null) { SBS = "-"; }
            else
                SBS = player.RetroSBs.Value.ToString();

            if (player.ErrorsFromRetro == null) { Errors = "-"; }
            else
                Errors = player.ErrorsFromRetro.Value.ToString();

            if (player.RetroRuns == null) { Runs = "-"; }
            else
                Runs = player.RetroRuns.Value.ToString();

            if (player.RetroRBIs == null) { RBIS = "-"; }
            else
                RBIS = player.RetroRBIs.Value.ToString();
        }

        //For Regular Prorated
        public BatterToolTipDataModel(int TeamGames, string year, SeasonClass.Player player, bool proRate)
        {
            var iyear = System.Convert.ToInt32(year);
            int replaylen = 0;
            if (iyear > 1961)
                replaylen = 162;
            else
                replaylen = 154;

            // The scale factor is season length over team games played, e.g. 162 / 54 = 3.0; with
            // no games played it stays 0, so every scaled count below becomes 0.
            double proRateFactor = 0f;
            if(TeamGames > 0)
                proRateFactor = System.Convert.ToDouble(replaylen) / (TeamGames);
            
            PlayerName = "Pro-rated";
            // At-bats are not multiplied by the scale factor but projected straight from the
            // per-game factor over the full season.
            if (player.ABs > 0)
            {
                AtBats = ((int)System.Math.Round(player.ABFactor * replaylen)).ToString();
            }
                
            else
                AtBats = "0";

            // The int cast truncates rather than rounds: 7 hits at a factor of 2.9 give 20.3,
            // shown as "20".
            Hits = ((int)(player.BattingHits * proRateFactor)).ToString();

            // The average divides the unrounded scaled hits by the rounded projected at-bats, so
            // it can differ slightly from the shown Hits over AtBats; no at-bats gives ".000".
            if (player.ABs == 0)
            {
                AVG = (".000");
            }
            else
                AVG = ((player.BattingHits * proRateFactor) / System.Math.Round(player.ABFactor * replaylen)).ToString(".000");

            // OBP is a rate, so it is copied without scaling.
            if (player.OBP == null) { OBP = ".000"; }
            else
                OBP = ((float)player.OBP).ToString(".000");

            // A nullable count times the factor stays nullable; the null check keeps a null from
            // reaching the int cast, which would throw.
            if (player.RunsAsAHitter == null) { Runs = "-"; }
            else
                Runs = ((int)(player.RunsAsAHitter * proRateFactor)).ToString();

            Doubles = ((int)(player.Doubles * proRateFactor)).ToString();
            Triples = ((int)(player.Triples * proRateFactor)).ToString();
            HomeRuns = ((int)(player.HomeRuns * proRateFactor)).ToString();
            RBIS = ((int)(player.RBIs * proRateFactor)).ToString();

            if (player.WalksAsAHitter == null) { Walks = "-"; }
            else
                Walks = ((int)(player.WalksAsAHitter * proRateFactor)).ToString();

            if (player.StrikeOutsAsAHitter == null) { StrikeOuts = "-"; }
            else
                StrikeOuts = ((int)(player.StrikeOutsAsAHitter * proRateFactor)).ToString();

            SBS = ((int)(player.SBs * proRateFactor)).ToString();

            // Errors are shown as recorded, without scaling.
            if (player.ErrorsAsAHitter == null) { Errors = "-"; }
            else
                Errors = player.ErrorsAsAHitter.Value.ToString();
        }
    }
}
