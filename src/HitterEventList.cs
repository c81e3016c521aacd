/*
 * Holds one side's hitting event and the win-expectancy change it caused, and each property setter
 * raises PropertyChanged through Notifier so bound grids refresh when a value changes.
 */
namespace scoreboard_2019
{
    /// <summary>
    /// One hitting event of a side with the swing in win expectancy it caused (an element of
    /// TeamItem.HitterEventsList).
    /// </summary>
    public class HitterEventList : Notifier
    {
        private string abbreviation;
        private int inning, hittype;
        private double expectancychange;
        public string Abbreviation { get => abbreviation; set { abbreviation = value; OnPropertyChanged("Abbreviation"); } }
        public int Inning { get => inning; set { inning = value; OnPropertyChanged("Inning"); } }
        public double ExpectancyChange { get => expectancychange; set { expectancychange = value; OnPropertyChanged("ExpectancyChange"); } }
        public int HitType { get => hittype; set { hittype = value; OnPropertyChanged("HitType"); } }

        public HitterEventList(string Abbreviation, int Inning, double ExpectancyChange, int HitType)
        {
            // These assignments go through the properties, so each one raises PropertyChanged, but
            // a new object has no listeners yet, so nothing is notified.
            this.Abbreviation = Abbreviation;
            this.Inning = Inning;
            this.ExpectancyChange = ExpectancyChange;
            this.HitType = HitType;
        }
    }
}
