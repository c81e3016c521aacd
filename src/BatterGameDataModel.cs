/*
 * Holds one batter's results from one team game as plain auto-properties. Each record is
 * identified by player, team and opponent abbreviations, league, division, team game number and a
 * date kept as text. No property validates or computes anything, so callers fill and read each
 * value directly.
 */
namespace scoreboard_2019
{
    public class BatterGameDataModel
    {
        public int id
        {
            get;
            set;
        }
        public string playerAbbr
        {
            get;
            set;
        }
        public string teamAbbr
        {
            get;
            set;
        }
        public string oppAbbr
        {
            get;
            set;
        }
        public string league
        {
            get;
            set;
        }
        public string division
        {
            get;
            set;
        }
        public int teamGameNumber
        {
            get;
            set;
        }
        public string gameDate
        {
            get;
            set;
        }
        public int battingHits
        {
            get;
            set;
        }
        public int battingDoubles
        {
            get;
            set;
        }
        public int battingTriples
        {
            get;
            set;
        }
        public int battingHomeRuns
        {
            get;
            set;
        }
        public int battingRBIs
        {
            get;
            set;
        }
        public int battingSBs
        {
            get;
            set;
        }
        public int battingWalks
        {
            get;
            set;
        }
        public int battingStrikeOuts
        {
            get;
            set;
        }
        public int battingRuns
        {
            get;
            set;
        }
        /// <summary>
        /// The only non-integer stat; it is stored as given, and nothing here derives it from the
        /// other counts.
        /// </summary>
        public float battingABFactor
        {
            get;
            set;
        }

    }
}
