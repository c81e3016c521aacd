using Dapper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using static Dapper.SqlMapper;

namespace scoreboard_2019
{
    [Serializable()]
    public partial class SeasonClass : Notifier
    {
        private string year, filename;
        private bool trackhits, asplayed, startingpitchers;
        private int currentgame;

        [NonSerialized]
        private string replaytype, replayteamtype, currentdate;

        public string Year { get => year; set { year = value; OnPropertyChanged("Year"); } }
        public bool TrackHits { get => trackhits; set { trackhits = value; OnPropertyChanged("TrackHits"); } }
        public bool AsPlayed { get => asplayed; set { asplayed = value; OnPropertyChanged("AsPlayed"); } }
        public int CurrentGame { get => currentgame; set { currentgame = value; OnPropertyChanged("CurrentGame"); } }
        public bool StartingPitchers { get => startingpitchers; set { startingpitchers = value; OnPropertyChanged("StartingPitchers"); } }
        public string FileName { get => filename; set { filename = value; OnPropertyChanged("FileName"); } }
        public string ReplayType { get => replaytype;
            set
            {
                if (value.Contains("AL Only")) { replaytype = "AL"; } else if (value.Contains("NL Only")) { replaytype = "NL"; } else if (value.Contains("Both")) { replaytype = "Both"; } else if (value.Contains("Team")) { replaytype = "Team"; } else { replaytype = ""; }
                OnPropertyChanged("ReplayType");
            }
        }

        public string ReplayTeamType { get => replayteamtype; set { if (value != null) { replayteamtype = value; } OnPropertyChanged("ReplayTeamType"); } }
        public string CurrentDate { get => currentdate;
            set
            {
                if(AsPlayed)
                {
                    DateTime dt = DateTime.ParseExact(value, "yyyyMMdd", null);
                    string date = dt.ToString("dddd MMMM d, yyyy");
                    currentdate = date;
                    OnPropertyChanged("CurrentDate");
                }
            }
        }

        public ObservableCollection<Player> Players { get; set; }
        public ObservableCollection<Team> Teams { get; set; }
        public ObservableCollection<Game> Games { get; set; }

        public SeasonClass()
        {
            Players = new ObservableCollection<Player>();
            Teams = new ObservableCollection<Team>();
            Games = new ObservableCollection<Game>();
        }

        public static (string First, string Last) CheckForParsingOddity(string retroSheetID)
        {
            if(retroSheetID == "millb102")
            {
                return ("Bob G.", "Miller");
            }
            else if (retroSheetID == "millb106")
            {
                return ("Bob L.", "Miller");
            }
            else if (retroSheetID == "grifk001")
            {
                return ("Ken", "Griffey Sr");
            }
            else if (retroSheetID == "grifk002")
            {
                return ("Ken", "Griffey Jr");
            }
            else if (retroSheetID == "raint001")
            {
                return ("Tim", "Raines Sr");
            }
            else if (retroSheetID == "raint002")
            {
                return ("Tim", "Raines Jr");
            }
            else
                return ("", "");
        }
        public Player ReturnPlayerName(string PlayerAbbr)
        {
            if (PlayerAbbr == "")
            {
                MessageBox.Show("Missing Player abbreviation.", "Return Player Name", MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            else
            {
                Player p = Players.Where(z => z.Abbreviation == PlayerAbbr).FirstOrDefault();
                return p;
            }
        }
        public string ChooseWeightedPlayer(string TeamToSearch, int Statistic)
        {
            List<Player> playersToSearch = Players.Where(z => z.Team == TeamToSearch).ToList();

            if (playersToSearch.Count() > 0)
            {
                Weighted_Randomizer.IWeightedRandomizer<string> randomizer = new Weighted_Randomizer.DynamicWeightedRandomizer<string>();
                for (int i = 0; i < playersToSearch.Count(); i++)
                {
                    if (Statistic == 1)
                    {
                        if (playersToSearch[i].WalkFactor != null)
                        {
                            randomizer.Add(playersToSearch[i].Abbreviation, (int)playersToSearch[i].WalkFactor);
                        }
                    }
                    else if (Statistic == 2)
                    {
                        if (playersToSearch[i].StrikeOutFactor != null)
                        {
                            randomizer.Add(playersToSearch[i].Abbreviation, (int)playersToSearch[i].StrikeOutFactor);
                        }
                    }
                }
                return randomizer.NextWithReplacement();
            }
            else
                return "";
        }
        public int ChooseFromWeightedPlayerList(List<int> weightedListToSearch)
        {
            if (weightedListToSearch.Count() > 0)
            {
                Weighted_Randomizer.IWeightedRandomizer<int> randomizer = new Weighted_Randomizer.DynamicWeightedRandomizer<int>();
                for (int i = 0; i < weightedListToSearch.Count(); i++)
                {
                    randomizer.Add(i, (int)weightedListToSearch[i]);
                }
                return randomizer.NextWithReplacement();
            }
            else
                return 0;
        }
        public string ChooseWeightedPlayerFromList(List<Player> playersToSearch, int Statistic)
        {
            if (playersToSearch.Count() > 0)
            {
                Weighted_Randomizer.IWeightedRandomizer<string> randomizer = new Weighted_Randomizer.DynamicWeightedRandomizer<string>();
                for (int i = 0; i < playersToSearch.Count(); i++)
                {
                    if (Statistic == 1)
                    {
                        if(playersToSearch[i].RunsFactor != null)
                        {
                            randomizer.Add(playersToSearch[i].Abbreviation, (int)playersToSearch[i].RunsFactor);
                        }
                    }
                }
                return randomizer.NextWithReplacement();
            }
            else
                return "";
        }

        public Player ReturnPlayer(string PlayerAbbr, string TeamAbbr)
        {
            if (PlayerAbbr == "" || TeamAbbr == "")
            {
                if(PlayerAbbr == "")
                {
                    MessageBox.Show("Missing Player abbreviation.", "Player Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                if (TeamAbbr == "")
                {
                    MessageBox.Show("Missing Team abbreviation.", "Player Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                return null;
            }
            else
            {
                Player p = Players.Where(z => (z.Abbreviation == PlayerAbbr && z.Team == TeamAbbr)).FirstOrDefault();
                return p;
            }
        }

        public Team ReturnTeam(string TeamAbbr)
        {
            if (TeamAbbr == "")
            {
                MessageBox.Show("Missing Team abbreviation.", "Team Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            else
            {
                Team t = Teams.Where(z => z.Abbreviation == TeamAbbr).Select(c => c).FirstOrDefault();
                return t;
            }
        }

        public int ReturnPlace(string TeamAbbr)
        {
            Team t = ReturnTeam(TeamAbbr);
            if(t != null)
            {
                string lg = t.League;
                string dv = t.Division;

                int p = 1;

                var sorted = Teams.Where(s => s.League == lg && s.Division == dv).OrderByDescending(s => s.PCT).ThenByDescending(s => s.Wins).ThenBy(s => s.Losses);
                if (sorted != null)
                {
                    foreach (var item in sorted)
                    {
                        if (item.Abbreviation == TeamAbbr)
                        {
                            return p == Enumerable.Count(sorted) ? 100 : p;
                        }
                        p++;
                    }
                    if (p == Enumerable.Count(sorted))
                    {
                        return 100;
                    }
                }
            }
            return 0;
        }

        public string PlaceString(int number)
        {
            //This is purely for color but I don't want it to be repetitive.
            int random = Helper.rnd.Next(10);
            if(number == 1)
            {
                if(random < 3)
                {
                    return Helper.ReturnRandomString(new string[] { " first-place ", " division-leading " });
                }
            }
            else if(number == 2)
            {
                if (random < 2)
                {
                    return Helper.ReturnRandomString(new string[] { " second-place " });
                }
            }
            else if(number == 100)
            {
                if (random < 2)
                {
                    return Helper.ReturnRandomString(new string[] { " last-place " });
                }
            }
            return "";
        }

        public string ReturnLeague(string TeamAbbr)
        {
            if (TeamAbbr == "")
            {
                MessageBox.Show("Missing Team abbreviation.", "Return League", MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            else
            {
                return ReturnTeam(TeamAbbr).League;
            }
        }

        public bool CreateTeams(string year, TotalVariables viewModel)
        {
            bool TeamSize = true;

            //Get the teams from the Currentnames file
            if ((viewModel.ImportFile("CurrentNames.csv", "") || File.Exists(viewModel.DataPath + "/CurrentNames.csv")))
            {
                string[] values = File.ReadAllLines(viewModel.DataPath + "/CurrentNames.csv");

                foreach (var value in values)
                {
                    string[] items = value.Split(',');

                    if (int.TryParse(year, out int year1))
                    {
                        string[] start = items[7].Split('/');

                        if (int.TryParse(start[2], out int start1))
                        {
                            if (items[8] != "")
                            {
                                string[] end = items[8].Split('/');

                                if (int.TryParse(end[2], out int end1))
                                {
                                    // only checks for year
                                    if (year1 >= start1 && year1 <= end1)
                                    {
                                        if (year1 == 1965 && items[4] == "Los Angeles" && items[5] == "Angels")
                                        {
                                            //Do not add the Los Angeles Angels for 1965
                                        }
                                        else
                                        {
                                            Teams.Add(new Team(items[1], items[4], items[5], 0, 0, items[2], items[3]));
                                            string result = Helper.FindImageFile(viewModel.DataPath + "/Images/", items[1], year);

                                            if (result != null)
                                            {
                                                Teams[Teams.Count - 1].Image = result;
                                            }
                                            else
                                            {
                                                Teams[Teams.Count - 1].Image = null;
                                            }

                                            TeamSize = false;
                                            Console.WriteLine("Found " + items[4] + " " + items[5] + " from the CurrentNames.csv file.");
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Could not convert " + items[8] + " to an integer.", "Parsing Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                            else
                            {
                                if (year1 >= start1 && year1 <= 3000)
                                {
                                    Teams.Add(new Team(items[1], items[4], items[5], 0, 0, items[2], items[3]));
                                    string result = Helper.FindImageFile(viewModel.DataPath + "/Images/", items[1], year);

                                    if (result != null)
                                    {
                                        Teams[Teams.Count - 1].Image = result;
                                    }
                                    else
                                    {
                                        Teams[Teams.Count - 1].Image = null;
                                    }

                                    TeamSize = false;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Could not convert " + items[7] + " to an integer.", "Parsing Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                            return false;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Could not convert " + year + " to an integer.", "Conversion Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return false;
                    }

                }
            }
            else
            {
                MessageBox.Show("Could not find currentnames.csv in your data path.  Please confirm you have downloaded this file from retrosheet.org.", "File Missing Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            if (TeamSize == false)
            {
                //This is taking care of duplicates, i.e. two teams from the same city
                //get the first letter of their league added to the name
                IEnumerable<Team> _filtered = Teams.GroupBy(c => c.FullTeamName).Where(g => g.Skip(1).Any()).SelectMany(c => c);
                foreach (var item in _filtered)
                {
                    item.FullTeamName = item.City + " " + item.League[0];
                }
                return true;
            }
            else
                return false;
        }
        public bool CreatePlayers(string year, TotalVariables viewModel)
        {
            string RosterFile = "";
            string Display = "";

            //downloads roster
            try
            {
                viewModel.ImportFile("rosters.zip", "");
            }
            catch

            {
                MessageBox.Show("Could not download " + year + " rosters from Retrosheet.org.", "Download Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            foreach (Team t in Teams)
            {
                RosterFile = t.Abbreviation + year + ".ROS";

                if (File.Exists(viewModel.DataPath + "/" + RosterFile) == true)
                {
                    Console.WriteLine("Found " + t.City + " " + t.NickName + " as " + t.Abbreviation + year + " roster (.ROS) file.");

                        string[] lines = File.ReadAllLines(viewModel.DataPath + "/" + RosterFile);

                        foreach (var line in lines)
                        {
                            if (line != "\x1a")
                            {
                                string[] values = line.Split(',');

                                var tuple = CheckForParsingOddity(values[0]);
                                string tfirst = tuple.First;
                                string tlast = tuple.Last;

                                if (tfirst == "" && tlast == "")
                                {
                                    Players.Add(new Player(values[0], values[5], values[2], values[1], values[6], values[1]));
                                }
                                else
                                {
                                    Players.Add(new Player(values[0], values[5], tfirst, tlast, values[6], tlast));
                                }

                                Display = values[5];
                            }
                        }

                        Players.Add(new Player("OTHERS", Display, "", "OTHERS", "DH", "OTHERS " + Display));
                        Players.Add(new Player("PITCHER", Display, "", "PITCHER", "DH", "PITCHER " + Display));
                }
                else
                {
                    MessageBox.Show("Could not find a roster for " + year + " " + t.City + " " + t.NickName, "Roster Missing (.ROS File)", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }

            //This bit of code is taking care of duplicate screen names by
            //using more letters of the first name on each of 3 passes
            string FixDupe = "";
            for (int i = 1; i <= 3; ++i)
            {
                var _filtered = from c in Players
                                join c2 in Players on c.ScreenName equals c2.ScreenName
                                where c != c2 && c.Abbreviation != c2.Abbreviation
                                select c;

                if (_filtered.Count() > 0)
                {
                    foreach (var item in _filtered)
                    {
                        if (i <= item.FirstName.Length)
                        {
                            string text = "";
                            FixDupe = "";
                            FixDupe = item.FirstName.Substring(0, i);
                            string LastName = item.ScreenName.Split('.').Last().Trim();
                            //This puts "J" instead of "J." if the abbreviation holds the whole first name
                            if (item.FirstName.Length == i)
                            {
                                text = FixDupe + " " + LastName;
                            }
                            else {
                                text = FixDupe + ". " + LastName;
                            }
                            item.ScreenName = text;
                            
                            //This is to keep track of abbreviations that needed to be changed.
                            Console.WriteLine("Changed " + item.Abbreviation + " to " + item.ScreenName);
                        }
                    }
                }
            }
            return true;
        }
        public void UpdateFromFile(TotalVariables viewModel)
        {
            if (File.Exists(viewModel.Statistics.FileName))
            {
                viewModel.Statistics = BinarySerialization.ReadFromBinaryFile<SeasonClass>(viewModel.Statistics.FileName);
            }
            else
            {
                MessageBox.Show("Could not find " + viewModel.Statistics.FileName, "File Missing!", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            Console.WriteLine(viewModel.Statistics.FileName);
        }  
        public void ClearStatistics()
        {
            Players.Clear();
            Teams.Clear();
        }
        public bool CheckForValidSchedule(string Year)
        {
            return true;
        }
        public bool CreateGames(string Year, TotalVariables viewModel)
        {
            if (File.Exists(viewModel.DataPath + "/" + "GL" + Year + ".txt") == true)
            {
                string datafilename = "GL" + Year + ".txt";

                string[] lines = File.ReadAllLines(viewModel.DataPath + "/" + datafilename);

                foreach (var line in lines)
                {
                    if (line != "\x1a")
                    {
                        var vals = Regex.Split(line, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");

                        //replay type
                        if (viewModel.Statistics.ReplayType == "AL" && (vals[4].Contains("AL") || vals[7].Contains("AL")))
                        {
                            Games.Add(new Game(vals[0], vals[3], vals[4], vals[6], vals[7], vals[17], vals[101], vals[103], vals[12], vals[16], vals[90], vals[92]));
                        }
                        else if (viewModel.Statistics.ReplayType == "NL" && (vals[4].Contains("NL") || vals[7].Contains("NL")))
                        {
                            Games.Add(new Game(vals[0], vals[3], vals[4], vals[6], vals[7], vals[17], vals[101], vals[103], vals[12], vals[16], vals[90], vals[92]));
                        }
                        else if (viewModel.Statistics.ReplayType == "Both")
                        {
                            Games.Add(new Game(vals[0], vals[3], vals[4], vals[6], vals[7], vals[17], vals[101], vals[103], vals[12], vals[16], vals[90], vals[92]));
                        }
                        else if (viewModel.Statistics.ReplayType == "Team")
                        {
                            if(vals[3].Contains(viewModel.Statistics.ReplayTeamType) || vals[6].Contains(viewModel.Statistics.ReplayTeamType))
                            {
                                Games.Add(new Game(vals[0], vals[3], vals[4], vals[6], vals[7], vals[17], vals[101], vals[103], vals[12], vals[16], vals[90], vals[92]));
                            }

                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Missing GL" + Year + " file.", "Import Failed", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            return true;
        }
        public bool ValidRetrosheetAtBats(string Year, TotalVariables viewModel)
        {
            foreach (var item in Teams)
            {
                string filename1 = viewModel.DataPath + "/" + Year + item.Abbreviation + ".EVA";
                string filename2 = viewModel.DataPath + "/" + Year + item.Abbreviation + ".EVN";

                if(!File.Exists(filename1) && item.League == "AL")
                {
                    return viewModel.ImportFile(Year.ToString(), "");
                }
                else if (!File.Exists(filename2) && item.League == "NL")
                {
                    return viewModel.ImportFile(Year.ToString(), "");
                }
            }

            return true;
        }
        public bool ReadRetroLine(string[] lines)
        {
            string VisitingTeam = "";
            string HomeTeam = "";

            foreach (string line in lines)
            {
                if (line != "\x1a")
                {
                    string[] values = line.Split(',');

                    if (values[0] == "info" && values[1] == "visteam")
                    {
                        VisitingTeam = values[2];
                    }
                    if (values[0] == "info" && values[1] == "hometeam")
                    {
                        HomeTeam = values[2];
                    }

                    if (values[0] == "play")
                    {
                        if ((values[5].Contains("X") && !values[6].Contains("SH") && !values[6].Contains("SF")) || values[6].Contains("K")
                            || ((values[4].Contains("??") || values[4] == "" || values[4] == "00" || values[4] == "01" || values[4] == "02" || values[4] == "10" || values[4] == "11" || values[4] == "12" || values[4] == "20" || values[4] == "21" || values[4] == "22" || values[4] == "30" || values[4] == "31" || values[4] == "32")
                                && !values[6].Contains("SH") && !values[6].Contains("SF") && !values[6].Contains("W") && !values[6].Contains("SB") && !values[6].Contains("CS") && !values[6].Contains("I") && !values[6].Contains("NP") && !values[6].Contains("PB") && !values[6].Contains("HP")))
                        {
                            //counts as an at bat
                            Player p = ReturnPlayer(values[3], HomeTeam);

                            if (p != null)
                            {
                                if (p.Position == "P")
                                {
                                    Player pitcher = ReturnPlayer("PITCHER", HomeTeam);
                                    if (pitcher != null)
                                    {
                                        pitcher.ABs += 1;
                                        if (!values[6].Contains("BK") && values[6].Contains("K"))
                                        {
                                            pitcher.StrikeOutFactor = pitcher.StrikeOutFactor + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    p.ABs += 1;
                                    if (!values[6].Contains("BK") && values[6].Contains("K"))
                                    {
                                        p.StrikeOutFactor = p.StrikeOutFactor + 1;
                                    }
                                }
                            }
                            else
                            {
                                Player p1 = ReturnPlayer(values[3], VisitingTeam);
                                if (p1 != null)
                                {
                                    if (p1.Position == "P")
                                    {
                                        Player pitcher = ReturnPlayer("PITCHER", VisitingTeam);
                                        if (pitcher != null)
                                        {
                                            pitcher.ABs += 1;
                                            if (!values[6].Contains("BK") && values[6].Contains("K"))
                                            {
                                                pitcher.StrikeOutFactor = pitcher.StrikeOutFactor + 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        p1.ABs += 1;
                                        if (!values[6].Contains("BK") && values[6].Contains("K"))
                                        {
                                            p1.StrikeOutFactor = p1.StrikeOutFactor + 1;
                                        }
                                    }
                                }

                            }
                        }
                        else if ((values[6].Contains("W") && !values[6].Contains("WP")) || values[6].Contains("W+") || values[6].Contains("I"))
                        {
                            //sports data sometimes adds the +1 base to walks
                            //WP = wild pitch does not count as a walk
                            Player p = ReturnPlayer(values[3], HomeTeam);

                            if (p != null)
                            {
                                if (p.Position == "P")
                                {
                                    Player pitcher = ReturnPlayer("PITCHER", HomeTeam);
                                    if (pitcher != null)
                                    {
                                        pitcher.WalkFactor = pitcher.WalkFactor + 1;
                                    }
                                }
                                else
                                {
                                    p.WalkFactor = p.WalkFactor + 1;
                                }
                            }
                            else
                            {
                                Player p1 = ReturnPlayer(values[3], VisitingTeam);
                                if (p1 != null)
                                {
                                    if (p1.Position == "P")
                                    {
                                        Player pitcher = ReturnPlayer("PITCHER", VisitingTeam);
                                        if (pitcher != null)
                                        {
                                            pitcher.WalkFactor += 1;
                                        }
                                    }
                                    else
                                    {
                                        p1.WalkFactor += 1;
                                    }
                                }
                            }
                        }
                    }

                }
            }

            return true;
        }
    }
}
