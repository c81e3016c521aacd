/*
 * Holds one game of the season's schedule. The constructor takes the game-log fields and strips
 * their quote characters. The result fields stay false or 0 until they are set after the game.
 * Every setter raises PropertyChanged through Notifier, and the Serializable attribute lets the
 * game be serialised with the season while Notifier's event field is left out.
 */
using System;

namespace scoreboard_2019
{
    public partial class SeasonClass
    {
        /// <summary>
        /// One scheduled game from the Retrosheet game log, with its result once played.
        /// </summary>
        [Serializable]
        public class Game : Notifier
        {
            /// <summary>
            /// All eleven text fields are kept as strings, Date and Attendance included, so any
            /// ordering of them is string ordering. The season methods match a game to a team by
            /// comparing Visitor and Home with team abbreviations.
            /// </summary>
            private string date, visitor, home, homeleague, attendance, visitorstarter, homestarter, dayornight, parkid, visitormgr, homemgr;
            public string Date { get => date; set { date = value; OnPropertyChanged("Date"); } }
            public string Visitor { get => visitor; set { visitor = value; OnPropertyChanged("Visitor"); } }
            public string Home { get => home; set { home = value; OnPropertyChanged("Home"); } }
            public string HomeLeague { get => homeleague; set { homeleague = value; OnPropertyChanged("HomeLeague"); } }
            public string Attendance { get => attendance; set { attendance = value; OnPropertyChanged("Attendance"); } }
            public string VisitorStarter { get => visitorstarter; set { visitorstarter = value; OnPropertyChanged("VisitorStarter"); } }
            public string HomeStarter { get => homestarter; set { homestarter = value; OnPropertyChanged("HomeStarter"); } }
            public string DayorNight { get => dayornight; set { dayornight = value; OnPropertyChanged("DayorNight"); } }
            public string parkID { get => parkid; set { parkid = value; OnPropertyChanged("parkID"); } }
            public string visitorMgr { get => visitormgr; set { visitormgr = value; OnPropertyChanged("visitorMgr"); } }
            public string homeMgr { get => homemgr; set { homemgr = value; OnPropertyChanged("homeMgr"); } }

            // Result, filled in once the game has been played.
            private bool completed, current;
            /// <summary>
            /// VisitorScore and HomeScore start at 0, so an unplayed game reads as a 0-0 tie.
            /// CurrentSeriesStatus credits neither side for it, and ReturnRunsScoredOverStreak
            /// skips it by checking Completed.
            /// </summary>
            private int visitorscore, homescore, innings;
            public bool Completed { get => completed; set { completed = value; OnPropertyChanged("Completed"); } }
            public bool Current { get => current; set { current = value; OnPropertyChanged("Current"); } }
            public int VisitorScore { get => visitorscore; set { visitorscore = value; OnPropertyChanged("VisitorScore"); } }
            public int HomeScore { get => homescore; set { homescore = value; OnPropertyChanged("HomeScore"); } }
            public int Innings { get => innings; set { innings = value; OnPropertyChanged("Innings"); } }

            /// <summary>
            /// The game-log fields keep their quote characters (the date arrives as "20310401" with
            /// the quotes), so each is stripped of them. The visiting league is accepted but not kept.
            /// </summary>
            public Game(string Date, string Visitor, string VisitorLeague, string Home, string HomeLeague, string Attendance, string VisitorStarter, string HomeStarter, string DayorNight, string parkID, string visitorMgr, string homeMgr)
            {
                // Each field goes through its property setter, but no listener can be attached yet
                // inside the constructor, so these notifications reach no one.
                this.Date = StripQuotes(Date);
                this.Visitor = StripQuotes(Visitor);
                this.Home = StripQuotes(Home);
                this.HomeLeague = StripQuotes(HomeLeague);
                this.Attendance = StripQuotes(Attendance);
                this.VisitorStarter = StripQuotes(VisitorStarter);
                this.HomeStarter = StripQuotes(HomeStarter);
                this.DayorNight = StripQuotes(DayorNight);
                this.parkID = StripQuotes(parkID);
                this.visitorMgr = StripQuotes(visitorMgr);
                this.homeMgr = StripQuotes(homeMgr);
            }

            private static string StripQuotes(string value)
            {
                // A null field passes through as null instead of throwing. Replace removes every
                // double-quote character, not just a surrounding pair, so a quote inside a field
                // is dropped too.
                return value?.Replace("\"", "");
            }
        }
    }
}
