/*
 * Holds the live state of one side of the game being scored: names, line-score totals,
 * batting-line checks and the grids the window binds to. Each property raises OnPropertyChanged on
 * assignment, and the grids are ObservableCollections, so adds and removes also notify.
 * SetGameTeam replaces a side with a fresh instance and fills Hitters and BatterNamesList with one
 * entry per player. RecordHit, FillPitchingStats and the recap code then read and fill the other
 * lists.
 */
using System.Collections.ObjectModel;

namespace scoreboard_2019
{
    /// <summary>
    /// One side of the game being played (TempTeams[0] visitor, [1] home): the per-inning line
    /// score in Pitchers, the pitchers used in PitchingList and the batting lines in Hitters.
    /// </summary>
    public class TeamItem : Notifier
    {
        private string abbr, name, nickname;
        public string Abbr { get => abbr; set { abbr = value; OnPropertyChanged("Abbr"); } }
        public string Name { get => name; set { name = value; OnPropertyChanged("Name"); } }
        public string NickName { get => nickname; set { nickname = value; OnPropertyChanged("NickName"); } }

        // Line score and game state.
        private int? totalruns, totalhits, extrainningscore;
        private int totalerrors, fakeerrors, lob, currentinning;
        private double winexp;
        /// <summary>
        /// Nullable; the constructor starts it at 0. Arithmetic on it, such as Winner.TotalRuns -
        /// Loser.TotalRuns in the insurance-run phrase, yields null rather than a number if either
        /// side is null.
        /// </summary>
        public int? TotalRuns { get => totalruns; set { totalruns = value; OnPropertyChanged("TotalRuns"); } }
        public int? TotalHits { get => totalhits; set { totalhits = value; OnPropertyChanged("TotalHits"); } }
        public int TotalErrors { get => totalerrors; set { totalerrors = value; OnPropertyChanged("TotalErrors"); } }
        public int FakeErrors { get => fakeerrors; set { fakeerrors = value; OnPropertyChanged("FakeErrors"); } }
        public int LOB { get => lob; set { lob = value; OnPropertyChanged("LOB"); } }
        public int CurrentInning { get => currentinning; set { currentinning = value; OnPropertyChanged("CurrentInning"); } }
        public int? ExtraInningScore { get => extrainningscore; set { extrainningscore = value; OnPropertyChanged("ExtraInningScore"); } }
        public double WinExp { get => winexp; set { winexp = value; OnPropertyChanged("WinExp"); } }

        // Batting line totals against the line score.
        private int totalbatterhits, totalbatterrbis;
        private int? totalhitsneeded, totalrbisneeded;
        public int TotalBatterHits { get => totalbatterhits; set { totalbatterhits = value; OnPropertyChanged("TotalBatterHits"); } }
        public int TotalBatterRBIs { get => totalbatterrbis; set { totalbatterrbis = value; OnPropertyChanged("TotalBatterRBIs"); } }
        public int? TotalHitsNeeded { get => totalhitsneeded; set { totalhitsneeded = value; OnPropertyChanged("TotalHitsNeeded"); } }
        public int? TotalRBIsNeeded { get => totalrbisneeded; set { totalrbisneeded = value; OnPropertyChanged("TotalRBIsNeeded"); } }

        // Grids.
        private ObservableCollection<BattingLineItem> hitters;
        /// <summary>
        /// Pitchers line i holds what the opposing side scored in inning i + 1. RecordHit finds the
        /// batting side's inning from the opponent's lines, and DecisiveInning adds a team's runs
        /// from Opponent.Pitchers.
        /// </summary>
        private ObservableCollection<PitchingLineItem> pitchers;
        /// <summary>
        /// Derived, not entered: FillPitchingStats clears and rebuilds it from Pitchers on each
        /// call, so edits made to it directly are lost at the next rebuild.
        /// </summary>
        private ObservableCollection<PitchingListItem> pitchinglist;
        private ObservableCollection<BatterNameList> batternameslist;
        /// <summary>
        /// Filled by RecordHit; ReturnHittingEvent returns the first entry for an inning that names
        /// a hitter.
        /// </summary>
        private ObservableCollection<HitterEventList> hittereventslist;
        public ObservableCollection<BattingLineItem> Hitters { get => hitters; set { hitters = value; OnPropertyChanged("Hitters"); } }
        public ObservableCollection<PitchingLineItem> Pitchers { get => pitchers; set { pitchers = value; OnPropertyChanged("Pitchers"); } }
        public ObservableCollection<PitchingListItem> PitchingList { get => pitchinglist; set { pitchinglist = value; OnPropertyChanged("PitchingList"); } }
        public ObservableCollection<BatterNameList> BatterNamesList { get => batternameslist; set { batternameslist = value; OnPropertyChanged("BatterNamesList"); } }
        public ObservableCollection<HitterEventList> HitterEventsList { get => hittereventslist; set { hittereventslist = value; OnPropertyChanged("HitterEventsList"); } }

        /// <summary>
        /// Starts with nine blank innings, numbered from 1; CheckGameComplete adds inning 10 and
        /// on. Runs and hits start at 0, the totals UpdatePull2 gives a line score with no runs.
        /// </summary>
        public TeamItem()
        {
            // Empty strings rather than null, so a side not yet chosen reads as blank.
            Abbr = "";
            Name = "";
            NickName = "";
            TotalRuns = 0;
            TotalHits = 0;
            Hitters = new ObservableCollection<BattingLineItem>();
            Pitchers = new ObservableCollection<PitchingLineItem>();
            for (int inning = 1; inning <= 9; inning++)
            {
                // Each blank line has an empty Name, so FillPitchingStats credits these innings to
                // no pitcher until a line names one; inning 1 sits at index 0.
                Pitchers.Add(new PitchingLineItem("", inning));
            }
            PitchingList = new ObservableCollection<PitchingListItem>();
            BatterNamesList = new ObservableCollection<BatterNameList>();
            HitterEventsList = new ObservableCollection<HitterEventList>();
        }
    }
}
