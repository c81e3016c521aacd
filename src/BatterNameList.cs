namespace scoreboard_2019
{
    /// <summary>
    /// One batter in a side's batting order (an element of TeamItem.BatterNamesList).
    /// </summary>
    public class BatterNameList : Notifier
    {
        private string abbreviation;
        public string Abbreviation { get => abbreviation; set { abbreviation = value; OnPropertyChanged("Abbreviation"); } }
    }
}
