/*
 * Pairs a game number with a percentage and raises a change notification through the Notifier base
 * whenever either is set, including during construction, since the constructor assigns through the
 * properties.
 */
namespace scoreboard_2019
{
    public class GameResult : Notifier
    {
        int gamenumber;
        public int GameNumber
        {
            get { return gamenumber; }
            set { gamenumber = value; OnPropertyChanged("GameNumber"); }
        }

        float percentage;
        public float Percentage
        {
            get { return percentage; }
            set { percentage = value; OnPropertyChanged("Percentage"); }
        }

        public GameResult (int GameNumber, float Percentage)
        {
            this.GameNumber = GameNumber;
            this.Percentage = Percentage;
        }

    }
}
