namespace scoreboard_2019
{
    /// <summary>
    /// One inning of a side's line score (an element of TeamItem.Pitchers), with the pitcher who
    /// began it when there was a change.
    /// </summary>
    public class PitchingLineItem : Notifier
    {
        private int inning;
        private string name, abbreviation;
        public int Inning { get => inning; set { inning = value; OnPropertyChanged("Inning"); } }
        public string Name { get => name; set { name = value; OnPropertyChanged("Name"); } }
        public string Abbreviation { get => abbreviation; set { abbreviation = value; OnPropertyChanged("Abbreviation"); } }

        // Entered on the main window's inning grid; null Runs means the inning has not been played.
        private int? runs, hits, walks, strikeouts, earnedruns;
        public int? Runs { get => runs; set { runs = value; OnPropertyChanged("Runs"); } }
        public int? Hits { get => hits; set { hits = value; OnPropertyChanged("Hits"); } }
        public int? Walks { get => walks; set { walks = value; OnPropertyChanged("Walks"); } }
        public int? StrikeOuts { get => strikeouts; set { strikeouts = value; OnPropertyChanged("StrikeOuts"); } }
        public int? EarnedRuns { get => earnedruns; set { earnedruns = value; OnPropertyChanged("EarnedRuns"); } }

        // Derived: Pull by UpdatePull2, the pitch counts estimated for the box score.
        private int? pull;
        private int pitchesthrown, strikesthrown;
        public int? Pull { get => pull; set { pull = value; OnPropertyChanged("Pull"); } }
        public int PitchesThrown { get => pitchesthrown; set { pitchesthrown = value; OnPropertyChanged("PitchesThrown"); } }
        public int StrikesThrown { get => strikesthrown; set { strikesthrown = value; OnPropertyChanged("StrikesThrown"); } }

        /// <summary>
        /// Innings are numbered from 1. The stats stay null until entered, and the abbreviation
        /// starts empty.
        /// </summary>
        public PitchingLineItem(string Name, int Inning)
        {
            this.Name = Name;
            this.Inning = Inning;
            this.Abbreviation = "";
        }
    }
}
