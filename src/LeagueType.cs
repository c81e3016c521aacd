/*
 * Holds a league and division name for binding, raising a notification on each change.
 */
namespace scoreboard_2019
{
    public class LeagueType : Notifier
    {
        string leaguename;       
        public string LeagueName
       {
            get { return leaguename; }
            set { leaguename = value; OnPropertyChanged("LeagueName"); }
        }

        string divisionname;

        public string DivisionName
        {
            get { return divisionname; }
            set { divisionname = value; OnPropertyChanged("DivisionName"); }
        }

        string fullname;

        public string FullName
        {
            get { return fullname; }
            set { fullname = value; OnPropertyChanged("FullName"); }
        }


        public LeagueType(string league, string division)
        {
            this.LeagueName = league;
            this.DivisionName = division;
            // FullName is built only here, e.g. "AL" and "East" give "AL East"; setting LeagueName
            // or DivisionName later does not update it.
            this.FullName = league + " " + division;
        }
    }
}
