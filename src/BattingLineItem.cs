namespace scoreboard_2019
{
    /// <summary>
    /// One batter's line in the game being played (an element of TeamItem.Hitters).
    /// </summary>
    public class BattingLineItem : Notifier
    {
        private string name, abbreviation;
        public string Name { get => name; set { name = value; OnPropertyChanged("Name"); } }
        public string Abbreviation { get => abbreviation; set { abbreviation = value; OnPropertyChanged("Abbreviation"); } }

        // Entered on the main window's hitter grid.
        private int hits, doubles, triples, hrs, rbis, sbs;
        public int Hits { get => hits; set { hits = value; OnPropertyChanged("Hits"); } }
        public int Doubles { get => doubles; set { doubles = value; OnPropertyChanged("Doubles"); } }
        public int Triples { get => triples; set { triples = value; OnPropertyChanged("Triples"); } }
        public int HRs { get => hrs; set { hrs = value; OnPropertyChanged("HRs"); } }
        public int RBIs { get => rbis; set { rbis = value; OnPropertyChanged("RBIs"); } }
        public int SBs { get => sbs; set { sbs = value; OnPropertyChanged("SBs"); } }

        // Handed out by SaveStatistics when hits are tracked.
        private int batterwalks, batterstrikeouts, batterruns, battererrors;
        public int batterWalks { get => batterwalks; set { batterwalks = value; OnPropertyChanged("batterWalks"); } }
        public int batterStrikeOuts { get => batterstrikeouts; set { batterstrikeouts = value; OnPropertyChanged("batterStrikeOuts"); } }
        public int batterRuns { get => batterruns; set { batterruns = value; OnPropertyChanged("batterRuns"); } }
        public int batterErrors { get => battererrors; set { battererrors = value; OnPropertyChanged("batterErrors"); } }

        /// <summary>
        /// Team (0 visitor, 1 home) is accepted but not kept. The abbreviation starts empty, which
        /// the tooltips read as a blank row, and errors start at 0.
        /// </summary>
        public BattingLineItem(int Team, string Name, int Hits, int Doubles, int Triples, int HRs, int RBIs, int SBs, int batterWalks, int batterStrikeOuts, int batterRuns)
        {
            this.Name = Name;
            this.Abbreviation = "";
            this.Hits = Hits;
            this.Doubles = Doubles;
            this.Triples = Triples;
            this.HRs = HRs;
            this.RBIs = RBIs;
            this.SBs = SBs;
            this.batterWalks = batterWalks;
            this.batterStrikeOuts = batterStrikeOuts;
            this.batterRuns = batterRuns;
            this.batterErrors = 0;
        }
    }
}
