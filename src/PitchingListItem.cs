/*
 * Holds one pitcher's appearance for a side in the game being played: his name, the line-score
 * inning he entered, his totals over the innings he pitched and his decision flags. Every setter
 * raises PropertyChanged through Notifier, so a bound view refreshes whenever a value is assigned.
 */
namespace scoreboard_2019
{
    /// <summary>
    /// One pitcher used by a side in the game being played (an element of TeamItem.PitchingList);
    /// StartInning is the index of the line-score inning in which he entered.
    /// </summary>
    public class PitchingListItem : Notifier
    {
        /// <summary>
        /// No constructor is declared, so Name starts null, StartInning and every total start at 0,
        /// and every decision flag starts false until a caller sets it.
        /// </summary>
        private string name;
        private int startinning;
        public string Name { get => name; set { name = value; OnPropertyChanged("Name"); } }
        /// <summary>
        /// Each setter raises PropertyChanged even when the new value equals the old one, so every
        /// assignment refreshes the bindings.
        /// </summary>
        public int StartInning { get => startinning; set { startinning = value; OnPropertyChanged("StartInning"); } }

        // Totals over the innings he pitched.
        private int innings, runsallowed, earnedrunsallowed, hitsallowed, walksallowed, strikeoutsallowed, homerunsallowed;
        /// <summary>
        /// Innings is an int, so a fraction of an inning cannot be held here.
        /// </summary>
        public int Innings { get => innings; set { innings = value; OnPropertyChanged("Innings"); } }
        public int RunsAllowed { get => runsallowed; set { runsallowed = value; OnPropertyChanged("RunsAllowed"); } }
        public int EarnedRunsAllowed { get => earnedrunsallowed; set { earnedrunsallowed = value; OnPropertyChanged("EarnedRunsAllowed"); } }
        public int HitsAllowed { get => hitsallowed; set { hitsallowed = value; OnPropertyChanged("HitsAllowed"); } }
        public int WalksAllowed { get => walksallowed; set { walksallowed = value; OnPropertyChanged("WalksAllowed"); } }
        public int StrikeOutsAllowed { get => strikeoutsallowed; set { strikeoutsallowed = value; OnPropertyChanged("StrikeOutsAllowed"); } }
        public int HomeRunsAllowed { get => homerunsallowed; set { homerunsallowed = value; OnPropertyChanged("HomeRunsAllowed"); } }

        // Decisions, set by PitchingStateDecisions.
        private bool win, loss, save, hold, blownsave, savesituation;
        public bool Win { get => win; set { win = value; OnPropertyChanged("Win"); } }
        public bool Loss { get => loss; set { loss = value; OnPropertyChanged("Loss"); } }
        public bool Save { get => save; set { save = value; OnPropertyChanged("Save"); } }
        public bool Hold { get => hold; set { hold = value; OnPropertyChanged("Hold"); } }
        public bool BlownSave { get => blownsave; set { blownsave = value; OnPropertyChanged("BlownSave"); } }
        public bool SaveSituation { get => savesituation; set { savesituation = value; OnPropertyChanged("SaveSituation"); } }
    }
}
