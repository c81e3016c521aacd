/*
 * Holds the scoreboard's shared state as properties that raise change notifications, and does the
 * game arithmetic on two teams' lists of Pitchers entries, which FindInning reads one per inning.
 * The constructor clears the texts, creates a data folder under the user's personal folder, and
 * sets up two 10-second repeating timers left stopped. The headline timer loads or reloads lines
 * from a headlines file and rotates one of them into HeadlineString, while the scoreboard timer
 * refreshes ScoreboardString. UpdatePull2 sets each entry's Pull, the opponent's run and hit
 * totals and the team's errors, then either marks the game complete or records the win expectancy
 * change through FindInning, CurrentTeamAtbat and UpdateWinExp. UpdateBatterGrid and
 * UpdateHitsandRBIs total the batter lines and subtract them from those team totals.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Timers;
namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        //variables
        //normal variables
        public string testVariable { get; set; }
         /// <summary>
         /// Folder for saved data; the constructor points it at a Scoreboard_Data folder inside the
         /// user's personal folder, and the headline timer reads its headlines file from here.
         /// </summary>
         private string datapath;
        /// <summary>
        /// Each setter in this class stores the field and then raises OnPropertyChanged with the
        /// property's name, so bound views refresh on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string DataPath { get => datapath; set { datapath = value; OnPropertyChanged("DataPath"); } }
        
        private bool autoerror;
        public bool AutoError { get => autoerror; set { autoerror = value; OnPropertyChanged("AutoError"); } }
        private bool swapwk;
        public bool SwapWK { get => swapwk; set { swapwk = value; OnPropertyChanged("SwapWK"); } }
        private bool popups;
        public bool PopUps { get => popups; set { popups = value; OnPropertyChanged("PopUps"); } }

        private bool statisticswindowoption;
        public bool StatisticsWindowOption { get => statisticswindowoption; set { statisticswindowoption = value; OnPropertyChanged("StatisticsWindowOption"); } }
        /// <summary>
        /// Set by UpdatePull2 once CheckGameComplete reports true; while it is true, later calls
        /// skip both the completion check and the win expectancy update, so the completion message
        /// appears once.
        /// </summary>
        public bool gamecomplete { get; set; }
        /// <summary>
        /// Both times take the moment this object is built; UpdatePull2 overwrites GameEndTime when
        /// the game completes.
        /// </summary>
        public System.DateTime GameEndTime = System.DateTime.Now;
        public System.DateTime GameStartTime = System.DateTime.Now;


        /// <summary>
        /// Both timers are configured in the constructor but left stopped; once enabled they fire
        /// every 10 seconds, and their Elapsed handlers run on a thread pool thread, so the
        /// properties they set raise notifications from that thread.
        /// </summary>
        public System.Timers.Timer scoreboardTimer;
        public System.Timers.Timer headlineTimer;
        private string scoreboardstring;
        public string ScoreboardString { get => scoreboardstring; set { scoreboardstring = value; OnPropertyChanged("ScoreboardString"); } }
        private string headlinestring;
        public string HeadlineString { get => headlinestring; set { headlinestring = value; OnPropertyChanged("HeadlineString"); } }
        /// <summary>
        /// One-based position of the headline now shown; HeadlineUpdateEvent advances it and wraps
        /// it back to 1.
        /// </summary>
        public int HeadlineStringNumber;
        /// <summary>
        /// Cached lines of the headlines file, or a single default headline when that file does not
        /// exist.
        /// </summary>
        public List<string> HeadlineStrings = new List<string>();
        private int whovalue;
        public int WhoValue { get => whovalue; set { whovalue = value; OnPropertyChanged("WhoValue"); } }
        private int scorevalue;
        public int ScoreValue { get => scorevalue; set { scorevalue = value; OnPropertyChanged("ScoreValue"); } }
        private int wherevalue;
        public int WhereValue { get => wherevalue; set { wherevalue = value; OnPropertyChanged("WhereValue"); } }
        private int hitvalue;
        public int HitValue { get => hitvalue; set { hitvalue = value; OnPropertyChanged("HitValue"); } }
        private int walkvalue;
        public int WalkValue { get => walkvalue; set { walkvalue = value; OnPropertyChanged("WalkValue"); } }
        private int kvalue;
        public int KValue { get => kvalue; set { kvalue = value; OnPropertyChanged("KValue"); } }
        private int runsscored1value;
        public int RunsScored1Value { get => runsscored1value; set { runsscored1value = value; OnPropertyChanged("RunsScored1Value"); } }
        private int runsscored2value;
        public int RunsScored2Value { get => runsscored2value; set { runsscored2value = value; OnPropertyChanged("RunsScored2Value"); } }
        /// <summary>
        /// When this is 1, UpdatePull2 does not count a line with runs but zero earned runs as a
        /// team error.
        /// </summary>
        private int unearnedrunsvalue;
        public int UnearnedRunsValue { get => unearnedrunsvalue; set { unearnedrunsvalue = value; OnPropertyChanged("UnearnedRunsValue"); } }
        private int startreliefvalue;
        public int StartReliefValue { get => startreliefvalue; set { startreliefvalue = value; OnPropertyChanged("StartReliefValue"); } }


        //these variables are used to easily pass information via datacontext

        public System.Collections.ObjectModel.ObservableCollection<TeamItem> TempTeams { get; set; }

        public List<LeagueType> Leagues { get; set; }
        public StatisticsWindow StatsWindow;
        private SeasonClass statistics;
        public SeasonClass Statistics { get => statistics; set { statistics = value; OnPropertyChanged("Statistics"); } }
        private string[] fileentries;
        public string[] FileEntries { get => fileentries; set { fileentries = value; OnPropertyChanged("FileEntries"); } }
        private string currentseason;
        public string CurrentSeason { get => currentseason; set { currentseason = value; OnPropertyChanged("CurrentSeason"); } }
        private string proposedseason;
        public string ProposedSeason { get => proposedseason; set { proposedseason = value; OnPropertyChanged("ProposedSeason"); } }
        private string boxscorestring;
        public string BoxScoreString { get => boxscorestring; set { boxscorestring = value; OnPropertyChanged("BoxScoreString"); } }
        private string oldboxscorestring;
        public string OldBoxScoreString { get => oldboxscorestring; set { oldboxscorestring = value; OnPropertyChanged("OldBoxScoreString"); } }
        private string recapString;
        public string RecapString { get => recapString; set { recapString = value; OnPropertyChanged("RecapString"); } }
        private string firstRecapString;
        public string FirstRecapString { get => firstRecapString; set { firstRecapString = value; OnPropertyChanged("FirstRecapString"); } }
        private string firstBoxscoreRecapString;
        public string FirstBoxscoreRecapString { get => firstBoxscoreRecapString; set { firstBoxscoreRecapString = value; OnPropertyChanged("FirstBoxscoreRecapString"); } }

        private string boxscoreStringHtml;
        public string BoxScoreStringHTML { get => boxscoreStringHtml; set { boxscoreStringHtml = value; OnPropertyChanged("BoxScoreStringHTML"); } }
        private string oldBoxscoreStringHtml;
        public string OldBoxScoreStringHTML { get => oldBoxscoreStringHtml; set { oldBoxscoreStringHtml = value; OnPropertyChanged("OldBoxScoreStringHTML"); } }
        private string statisticsstring;
        public string StatisticsString { get => statisticsstring; set { statisticsstring = value; OnPropertyChanged("StatisticsString"); } }
        private bool savedstats;
        public bool SavedStats { get => savedstats; set { savedstats = value; OnPropertyChanged("SavedStats"); } }
        private bool alreadyshown;
        public bool AlreadyShown { get => alreadyshown; set { alreadyshown = value; OnPropertyChanged("AlreadyShown"); } }

        string connectionstring;
        public string ConnectionString { get => connectionstring; set { connectionstring = value; OnPropertyChanged("ConnectionString"); } }
        public List<StandingsOverTimeEntry> StandingsOverTime = new List<StandingsOverTimeEntry>();

        /// <summary>
        /// Sets the text properties to empty (the two HTML texts to a single space), builds the
        /// data folder path, creates it with an Images subfolder, and prepares both timers without
        /// starting them.
        /// </summary>
        public TotalVariables()
        {
            
            BoxScoreString = "";
            RecapString = "";
            BoxScoreStringHTML = " ";
            FirstRecapString = "";
            FirstBoxscoreRecapString = "";
            OldBoxScoreString = "";
            OldBoxScoreStringHTML = " ";
            DataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Path.Combine inserts the separator between the personal folder and Scoreboard_Data.
            DataPath = Path.Combine(DataPath, "Scoreboard_Data");
            TempTeams = new ObservableCollection<TeamItem>();
            Statistics = new SeasonClass();
            Leagues = new List<LeagueType>();
            scoreboardTimer = new System.Timers.Timer();
            scoreboardTimer.Interval = 10000;
            scoreboardTimer.Elapsed += ScoreboardUpdateEvent;
            // Enabled false leaves the timer stopped; AutoReset true makes it fire repeatedly
            // rather than once after it is enabled.
            scoreboardTimer.Enabled = false;
            scoreboardTimer.AutoReset = true;
            headlineTimer = new System.Timers.Timer();
            headlineTimer.Interval = 10000;
            headlineTimer.Elapsed += HeadlineUpdateEvent;
            headlineTimer.Enabled = false;
            headlineTimer.AutoReset = true;
            // Directory.CreateDirectory does nothing when the folder already exists, so building
            // this object again leaves existing data in place.
            Directory.CreateDirectory(DataPath);
            Directory.CreateDirectory(datapath + "\\Images");
        }
       
        void ScoreboardUpdateEvent(object sender, ElapsedEventArgs e)
        {
          
            // UpdateScoreboard is called with two zero arguments, and its result replaces the
            // bound scoreboard text on every tick.
            ScoreboardString = UpdateScoreboard(0, 0);
           
        } //UpdateScoreboard


        void HeadlineUpdateEvent(object sender, System.Timers.ElapsedEventArgs e)

        {

            int timestrings;


            // The file name is the season's FileName followed by headlines.txt inside DataPath; a
            // FileName of Spring gives DataPath\Springheadlines.txt.
            string fileloc = DataPath + "\\" + Statistics.FileName + "headlines.txt";
           
            // With zero or one cached line, the file's lines are appended to the cache; when no
            // file exists, the fallback headline is added instead.
            if (HeadlineStrings.Count() <= 1)
            {

                if (System.IO.File.Exists(fileloc))
                {
                    System.Collections.Generic.IEnumerable<string> datafile = System.IO.File.ReadLines(fileloc);
                    foreach (string str in datafile)
                    {
                       
                        HeadlineStrings.Add(str);
                    }
                }
                else
                {
                    HeadlineStrings.Add("Today's Headlines");
                }

            }

            if (HeadlineStrings.Count() != 0)

            {

              
                // When the file has at least two lines and its second line differs from the cached
                // second line, the whole cache is replaced, so edits to the file are picked up on
                // the next tick.
                if(File.Exists(fileloc))
                {
                    var datafile = System.IO.File.ReadLines(fileloc);
                    if (datafile.Count() > 1)
                    {
                  
                        var testresult = datafile.ElementAt(1);
                        if (testresult != HeadlineStrings[1])
                        {
                      
                            HeadlineStrings.Clear();
                            foreach (string temp in datafile)
                            {
                                HeadlineStrings.Add(temp);
                            }
                            
                        }
                      
                    }

                    
                }
           

                timestrings = HeadlineStrings.Count();


                // Rotation example: with 3 headlines and HeadlineStringNumber at 3, it becomes 4,
                // exceeds 3, resets to 1, and index 0 is shown; starting from 0, the first tick
                // shows the first line.
                HeadlineStringNumber = HeadlineStringNumber + 1;
                if (HeadlineStringNumber > timestrings)
                {
                    HeadlineStringNumber = 1;
                }

                HeadlineString = HeadlineStrings[HeadlineStringNumber - 1];
            }
            else
            {
                // No headlines at all leaves the banner text blank.
                HeadlineString = "";
            }
        }


        /// <summary>
        /// Passes Helper.WinState a half flag, the inning from FindInning and the
        /// home-minus-visitor run difference; when either TotalRuns is null the difference is null
        /// and 0.5 is returned instead. UpdatePull2 multiplies the result by 100 and rounds it.
        /// </summary>
        public Double UpdateWinExp(TeamItem Visitor, TeamItem Home)
        {
               
            int? runsdiff = Home.TotalRuns - Visitor.TotalRuns;
            int inningvalue = FindInning(Visitor, Home);
            int halfvalue = 0;
            // Example: visitor runs entered for innings 1–4, home for 1–3, home 2 runs and visitor
            // 5 gives inning 5, half 0 (home entry 5 still null) and a difference of -3.
            if (Home.Pitchers[inningvalue - 1].Runs == null)
            {
                halfvalue = 0;
            }
            else
            {
                halfvalue = 1;
            }
            if (runsdiff != null)
            {
                return Helper.WinState(halfvalue, inningvalue, (int)runsdiff);
            }
            else
            {
                return .5;
            }

        }

        /// <summary>
        /// Returns the one-based number of the first inning whose visitor entry has null runs; both
        /// branches give the same number, so the home entry does not change the result. Visitor
        /// runs for innings 1–4 give 5. The loop is bounded by the home list's count, and the
        /// result is 0 when every visitor entry up to that count is filled.
        /// </summary>
        public int FindInning(TeamItem Visitor, TeamItem Home)
        {
            int returnvalue = 0;
            for (int x = 0; x < Home.Pitchers.Count(); x++)
            {
                if (Visitor.Pitchers[x].Runs == null)
                {
                    if (Home.Pitchers[x].Runs == null)
                    {
                        returnvalue = x + 1;
                        break;
                    }

                    else
                    {
                        returnvalue = x + 1;
                        break;
                    }
                }

            }
            return returnvalue;
        }

        /// <summary>
        /// Mirrors FindInning but returns who bats: 0 when neither team has runs for that inning,
        /// and 1 when only the home line is filled. If every visitor inning is filled, the result
        /// stays 0.
        /// </summary>
        public int CurrentTeamAtbat(TeamItem Visitor, TeamItem Home)
        {
            int returnvalue = 0;
            for (int x = 0; x < Home.Pitchers.Count(); x++)
            {
                if (Visitor.Pitchers[x].Runs == null)
                {
                    if (Home.Pitchers[x].Runs == null)
                    {
                        returnvalue = 0;
                        break;
                    }

                    else
                    {
                        returnvalue = 1;
                        break;
                    }
                }

            }
            return returnvalue;
        }

        /// <summary>
        /// Walks the pitching team's entries to fill each Pull, totals the runs and hits they
        /// allowed into the opponent, sets the team's errors, then either checks completion or
        /// records the win expectancy change; returns gamecomplete.
        /// </summary>
        public Boolean UpdatePull2(TeamItem Team, TeamItem Opponent)
        {
           

            int? currentbatters = 0;

            bool noStatEntered = true;
            int? opponentRuns = 0;
            int? opponentHits = 0;
            int? teamErrors = 0;
          
          
            double tempWinExp = 0.0;
            for (int x = 0; x < Team.Pitchers.Count(); x++)
            {
                // For a named entry, Pull is hits + runs + walks + 1, skipping null stats; 5 hits,
                // 2 runs and 1 walk give 9, and an entry with no stats gets 1.
                if (Team.Pitchers[x].Name != "")
                {
                    currentbatters = 0;
                   

                    if(Team.Pitchers[x].Hits != null)
                    {
                        currentbatters = Team.Pitchers[x].Hits;
                        opponentHits = opponentHits + Team.Pitchers[x].Hits;
                    }
                    if (Team.Pitchers[x].Runs != null)
                    {
                        currentbatters = currentbatters + Team.Pitchers[x].Runs;
                        opponentRuns = opponentRuns + Team.Pitchers[x].Runs;

                        // check for unearned run


                        if (Team.Pitchers[x].Runs != 0 && Team.Pitchers[x].EarnedRuns == 0)

                        {
                            // A line with runs but zero earned runs adds one error, however many
                            // runs it has, unless UnearnedRunsValue is 1; 2 runs with 0 earned
                            // counts as one error.
                            if(UnearnedRunsValue != 1)
                            {
                                teamErrors = teamErrors + 1;
                            }
                        }
                    }
                    if (Team.Pitchers[x].Walks != null)
                    {
                        currentbatters = currentbatters + Team.Pitchers[x].Walks;
                    }

                    currentbatters = currentbatters + 1;
                    Team.Pitchers[x].Pull = currentbatters;

                               
                }
                else
                {
                   
                    // For an unnamed entry, noStatEntered becomes false as soon as hits, runs,
                    // walks, strikeouts or earned runs is non-null, and only then is Pull written;
                    // a fully empty entry keeps its previous Pull.
                    noStatEntered = true;
                    if (Team.Pitchers[x].Hits != null)
                    {
                        currentbatters = currentbatters + Team.Pitchers[x].Hits;
                        opponentHits = opponentHits + Team.Pitchers[x].Hits;
                        noStatEntered = false;
                    }
                     
                    if (Team.Pitchers[x].Runs != null)
                    {
                        currentbatters = currentbatters + Team.Pitchers[x].Runs;
                        opponentRuns = opponentRuns + Team.Pitchers[x].Runs;
                        noStatEntered = false;


                        // check for unearned runs

                        if (Team.Pitchers[x].Runs != 0 && Team.Pitchers[x].EarnedRuns == 0)

                        {
                            if (UnearnedRunsValue != 1)
                            {
                                teamErrors = teamErrors + 1;
                            }
                        }

                    }
                    if (Team.Pitchers[x].Walks != null)
                    {
                        currentbatters = currentbatters + Team.Pitchers[x].Walks;
                        noStatEntered = false;
                    }

                    // Strikeouts and earned runs add nothing to the count but still mark the entry
                    // as entered.
                    if(Team.Pitchers[x].StrikeOuts != null || Team.Pitchers[x].EarnedRuns != null)
                    {
                       
                        noStatEntered = false;

                    }

                    if(noStatEntered != true)
                    { 
                    currentbatters = currentbatters + 1;

                    Team.Pitchers[x].Pull = currentbatters;
                    }
                }

                // Entries from index 9 on copy their runs into ExtraInningScore, so the last such
                // entry's runs, null included, remain there.
                if(x > 8)
                {
                    Team.ExtraInningScore = Team.Pitchers[x].Runs;
                }
            }


            // The runs and hits allowed across this team's entries overwrite the opponent's
            // totals.
            Opponent.TotalRuns = opponentRuns;
            Opponent.TotalHits = opponentHits;
            if (teamErrors != null || Team.FakeErrors != 0)
            {
                // Errors are the counted unearned-run lines plus the team's FakeErrors.
                Team.TotalErrors = teamErrors.Value + Team.FakeErrors;
            }
            
            //check for game completion
            if (gamecomplete != true)
                {
                    // CheckGameComplete runs only until it first reports true; after that,
                    // gamecomplete stays true and this block is skipped.
                    gamecomplete = CheckGameComplete();

                    if (gamecomplete == true)
                    {
                        MessageBox.Show("Game is complete.  This message will only be shown once.", "Complete Game", MessageBoxButton.OK, MessageBoxImage.Information);
                        GameEndTime = System.DateTime.Now;
                    
                    // When a season name is set, the finished game's stats are marked as not yet
                    // saved.
                    if(currentseason != "")
                        {
                            SavedStats = false;
                        }

                    }
                    else
                    {
                        // The previous percentage is kept only when nonzero; zero counts as no
                        // earlier value, so the first calculation records no change.
                        if (Team.WinExp != 0.0)
                        {
                            tempWinExp = Team.WinExp;
                        }
                        //Recalculate Win Expectancy here
                        Team.WinExp = Math.Round(UpdateWinExp(TempTeams[0], TempTeams[1]) * 100);
                        Opponent.WinExp = Team.WinExp;
                    if (Team.WinExp != tempWinExp && tempWinExp != 0)
                    {
                        // Example: 55 before and 62 now give tempres 7.
                        var tempres = Team.WinExp - tempWinExp;
                        if (tempres != 0.0)
                        {
                            // Opponent is passed as visitor and Team as home; 1 means the home
                            // entry for the current inning is filled while the visitor's is not.
                            var currentbatting = CurrentTeamAtbat(Opponent, Team);
                            if (currentbatting == 1) //is opponent batting.  need to update opponent win probability
                            {
                                // If the opponent's last event still has a change of 0, the change
                                // is written onto it; otherwise a new unnamed event is added for
                                // the current inning. This branch flips the sign, so the 7-point
                                // example is stored as -7.
                                if (Opponent.HitterEventsList.Count() > 0 && Opponent.HitterEventsList[Opponent.HitterEventsList.Count() - 1].ExpectancyChange == 0)
                                {

                                    Opponent.HitterEventsList[Opponent.HitterEventsList.Count() - 1].ExpectancyChange = tempres * -1;


                                }
                                else
                                {

                                    var tempinning = FindInning(Opponent, Team);
                                    Opponent.HitterEventsList.Add(new HitterEventList("", tempinning, tempres * -1, 0));


                                }
                            }
                            else
                            {
                                if (Opponent.HitterEventsList.Count() > 0 && Opponent.HitterEventsList[Opponent.HitterEventsList.Count() - 1].ExpectancyChange == 0)
                                {

                                    Opponent.HitterEventsList[Opponent.HitterEventsList.Count() - 1].ExpectancyChange = tempres;





                                }
                                else
                                {
                                    // In this branch the change keeps its sign, so 7 stays 7, and
                                    // a new event is placed one inning before FindInning's result.
                                    var tempinning = FindInning(Opponent, Team) - 1;
                                    Opponent.HitterEventsList.Add(new HitterEventList("", tempinning, tempres, 0));
                                }

                            }




                        }


                    }
                }

            }
           

            return gamecomplete;
        }

        /// <summary>
        /// Each needed value is the gap between a team total and the batter sum; 8 team hits with 6
        /// credited to batters leaves 2. It reads the TotalHits and TotalRuns that UpdatePull2
        /// writes for the opponent and the sums from UpdateBatterGrid, so the result is stale
        /// unless those ran first.
        /// </summary>
        public void UpdateHitsandRBIs(TeamItem Team)
        {
            Team.TotalHitsNeeded = Team.TotalHits - Team.TotalBatterHits;
            Team.TotalRBIsNeeded = Team.TotalRuns - Team.TotalBatterRBIs;

        }

        /// <summary>
        /// Sums Hits and RBIs over every hitter; an empty list gives 0 for both, and skipping zero
        /// values leaves the sums unchanged.
        /// </summary>
        public void UpdateBatterGrid(TeamItem Team)
        {
            int hitcalc = 0;
            int RBIcalc = 0;
            if (Team.Hitters.Count() > 0)
            {
                for (int x = 0; x < Team.Hitters.Count(); x++)
                {
                
                    if (Team.Hitters[x].Hits != 0)
                    {
                        hitcalc = hitcalc + Team.Hitters[x].Hits;
                    }
                    if (Team.Hitters[x].RBIs != 0)
                    {
                       RBIcalc = RBIcalc + Team.Hitters[x].RBIs;
                    }
                }
            }
            //Add total hits and runs so they can be compared against totalhits and totalruns
            Team.TotalBatterRBIs = RBIcalc;
            Team.TotalBatterHits = hitcalc;
        }



    }
}
