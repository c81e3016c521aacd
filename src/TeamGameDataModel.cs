namespace scoreboard_2019
{
    /// <summary>
    /// One row read from TeamGameData; the lowercase names match the selected columns and aliases
    /// (teamGameNumber also receives a COUNT(*)) for Dapper mapping.
    /// </summary>
    public class TeamGameDataModel
    {
        public string gameDate
        {
            get;
            set;
        }
        public int teamGameNumber
        {
            get;
            set;
        }
        public string teamAbbr
        {
            get;
            set;
        }
        public int teamScore
        {
            get;
            set;
        }
        public int teamHits
        {
            get;
            set;
        }
        public int teamErrors
        {
            get;
            set;
        }
        public int teamHRs
        {
            get;
            set;
        }
        public int teamSBs
        {
            get;
            set;
        }
    }
}
