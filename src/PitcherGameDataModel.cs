/*
 * Holds one pitcher's results from one team game as plain auto-properties. Each record is
 * identified the same way as the batter game record: player, team and opponent abbreviations,
 * league, division, team game number and a date kept as text. Nothing is validated or derived, and
 * every pitching count is an int.
 */
namespace scoreboard_2019
{
    public class PitcherGameDataModel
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
        public int pitchingStrikeOuts
        {
            get;
            set;
        }
        public int pitchingWins
        {
            get;
            set;
        }
        public int pitchingLosses
        {
            get;
            set;
        }
        public int pitchingEarnedRuns
        {
            get;
            set;
        }
        /// <summary>
        /// Innings are whole numbers here, so a fraction of an inning cannot be stored.
        /// </summary>
        public int pitchingInnings
        {
            get;
            set;
        }
        public int pitchingWalks
        {
            get;
            set;
        }
        public int pitchingHits
        {
            get;
            set;
        }
        public int pitchingSaves
        {
            get;
            set;
        }

    }
}
