/*
 * Holds one replay season: its settings, teams, players and scheduled games, built from Retrosheet
 * data files in the view model's data path. CreateTeams picks the teams active in the year from
 * CurrentNames.csv, CreatePlayers reads each of those teams' .ROS roster and so needs Teams filled
 * first, and CreateGames keeps the game-log rows that match the replay type. ReadRetroLine walks
 * event-file lines and, with ReadRetroPlay, RetroHitter and CountRetroCompleteGames, adds counting
 * statistics to the Player objects, which the weighted-choice methods then use as weights. Lookups
 * match abbreviation strings and show a message box when an argument is empty. The object is
 * binary serialized, except for the replay settings and the current date.
 */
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
        /// <summary>
        /// These backing fields go into the serialized file along with the three collections, so a
        /// season saved to FileName keeps its year, flags and current game number.
        /// </summary>
        private string year, filename;
        private bool trackhits, asplayed, startingpitchers;
        private int currentgame;

        /// <summary>
        /// The attribute covers all three fields in the declaration, so a season read back by
        /// UpdateFromFile has them null until ReplayType, ReplayTeamType and CurrentDate are set
        /// again.
        /// </summary>
        [NonSerialized]
        private string replaytype, replayteamtype, currentdate;

        /// <summary>
        /// Each setter raises its change notification on every assignment, including when the new
        /// value equals the old one.
        /// </summary>
        public string Year { get => year; set { year = value; OnPropertyChanged("Year"); } }
        public bool TrackHits { get => trackhits; set { trackhits = value; OnPropertyChanged("TrackHits"); } }
        public bool AsPlayed { get => asplayed; set { asplayed = value; OnPropertyChanged("AsPlayed"); } }
        public int CurrentGame { get => currentgame; set { currentgame = value; OnPropertyChanged("CurrentGame"); } }
        public bool StartingPitchers { get => startingpitchers; set { startingpitchers = value; OnPropertyChanged("StartingPitchers"); } }
        public string FileName { get => filename; set { filename = value; OnPropertyChanged("FileName"); } }
        /// <summary>
        /// The setter stores a short code rather than the text it is given. The tests run in order,
        /// so "NL Only Replay" gives "NL", a text holding both "AL Only" and "Team" gives "AL", and
        /// a text matching none of the four gives "". CreateGames compares against these codes. The
        /// value must not be null, because Contains is called on it.
        /// </summary>
        public string ReplayType { get => replaytype;
            set
            {
                if (value.Contains("AL Only")) { replaytype = "AL"; } else if (value.Contains("NL Only")) { replaytype = "NL"; } else if (value.Contains("Both")) { replaytype = "Both"; } else if (value.Contains("Team")) { replaytype = "Team"; } else { replaytype = ""; }
                OnPropertyChanged("ReplayType");
            }
        }

        /// <summary>
        /// A null value leaves the previous team in place, but the change notification is still
        /// raised.
        /// </summary>
        public string ReplayTeamType { get => replayteamtype; set { if (value != null) { replayteamtype = value; } OnPropertyChanged("ReplayTeamType"); } }
        public string CurrentDate { get => currentdate;
            set
            {
                // Outside an as-played replay the value is dropped and no notification is raised.
                // The value must be in yyyyMMdd form or ParseExact throws a FormatException;
                // "19610415" is stored as "Saturday April 15, 1961", with day and month names from
                // the current culture.
                if(AsPlayed)
                {
                    DateTime dt = DateTime.ParseExact(value, "yyyyMMdd", null);
                    string date = dt.ToString("dddd MMMM d, yyyy");
                    currentdate = date;
                    OnPropertyChanged("CurrentDate");
                }
            }
        }

        /// <summary>
        /// The constructor starts these as empty collections. Binary deserialization fills them
        /// from the file without running the constructor.
        /// </summary>
        public ObservableCollection<Player> Players { get; set; }
        public ObservableCollection<Team> Teams { get; set; }
        public ObservableCollection<Game> Games { get; set; }

        public SeasonClass()
        {
            Players = new ObservableCollection<Player>();
            Teams = new ObservableCollection<Team>();
            Games = new ObservableCollection<Game>();
        }

        /// <summary>
        /// Gives a fixed first and last name for each of six Retrosheet ids and ("", "") for any
        /// other id. CreatePlayers takes an all-empty pair to mean the roster's own names should be
        /// used; otherwise it uses this pair, with the last name also passed as the player's screen
        /// name.
        /// </summary>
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
        /// <summary>
        /// Searches every team's players, so if one abbreviation is on two teams the first one in
        /// the collection is returned. An empty abbreviation shows a message and gives null, as
        /// does an abbreviation nobody has.
        /// </summary>
        public Player ReturnPlayerName(string PlayerAbbr)
        {
            if (PlayerAbbr == "")
            {
                MessageBox.Show("Missing Player abbreviation.", "Return Player Name", MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            else
            {
                return Players.Where(z => z.Abbreviation == PlayerAbbr).FirstOrDefault();
            }
        }
        /// <summary>
        /// Picks the abbreviation of one player from the given team, with odds in proportion to a
        /// statistic: 1 weights by WalkFactor, 2 by StrikeOutFactor, and any other value adds
        /// nobody. Players whose factor is null are left out. With walk factors of 3 and 1 for two
        /// players, the first is returned three times in four. The team's OTHERS and PITCHER
        /// entries take part like any other player. A team with no players gives "".
        /// </summary>
        public string ChooseWeightedPlayer(string TeamToSearch, int Statistic)
        {
            List<Player> playersToSearch = Players.Where(z => z.Team == TeamToSearch).ToList();

            if (playersToSearch.Count() > 0)
            {
                // A fresh randomizer is built on each call, so weights always reflect the players'
                // current counts.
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
        /// <summary>
        /// Returns an index into the list, chosen with odds in proportion to the value at that
        /// index; for [1, 3] index 1 comes back three times in four. An empty list gives 0, which
        /// is also a valid index, so a caller cannot tell the two cases apart by the result alone.
        /// </summary>
        public int ChooseFromWeightedPlayerList(List<int> weightedListToSearch)
        {
            if (weightedListToSearch.Count() > 0)
            {
                Weighted_Randomizer.IWeightedRandomizer<int> randomizer = new Weighted_Randomizer.DynamicWeightedRandomizer<int>();
                for (int i = 0; i < weightedListToSearch.Count(); i++)
                {
                    randomizer.Add(i, weightedListToSearch[i]);
                }
                return randomizer.NextWithReplacement();
            }
            else
                return 0;
        }
        /// <summary>
        /// Works like ChooseWeightedPlayer, but over a list the caller supplies. Only statistic 1,
        /// weighting by RunsFactor, adds players; players whose RunsFactor is null are left out. An
        /// empty list gives "".
        /// </summary>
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

        /// <summary>
        /// Both abbreviations must match, so the same Retrosheet id is resolved separately for each
        /// team. If both arguments are empty, two messages are shown before null is returned.
        /// ReadRetroLine and its helpers also use this method to find the OTHERS and PITCHER
        /// entries.
        /// </summary>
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
                return Players.Where(z => (z.Abbreviation == PlayerAbbr && z.Team == TeamAbbr)).FirstOrDefault();
            }
        }

        /// <summary>
        /// The first team with this abbreviation is returned; an empty abbreviation shows a message
        /// and gives null, and an unknown one gives null without a message.
        /// </summary>
        public Team ReturnTeam(string TeamAbbr)
        {
            if (TeamAbbr == "")
            {
                MessageBox.Show("Missing Team abbreviation.", "Team Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            else
            {
                return Teams.Where(z => z.Abbreviation == TeamAbbr).FirstOrDefault();
            }
        }

        /// <summary>
        /// Ranks the team within its own league and division by winning percentage, then by more
        /// wins, then by fewer losses, and returns its 1-based place. Last place is reported as 100
        /// instead of its number, so PlaceString can spot it whatever the division size. In a
        /// five-team division the third team gives 3 and the fifth gives 100; a team alone in its
        /// division gives 100, not 1. An unknown or empty abbreviation gives 0.
        /// </summary>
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
                            // Count runs the filter and sort again; p equals the count only when
                            // the team is the last item in the sorted order.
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

        /// <summary>
        /// Returns a place adjective with spaces on both sides, or "" so the caller can insert it
        /// between words. Helper.rnd.Next(10) gives 0 to 9, so place 1 gets a phrase three times in
        /// ten, and places 2 and 100 two times in ten. Every other place, including 0, always gives
        /// "".
        /// </summary>
        public string PlaceString(int number)
        {
            //This is purely for color but I don't want it to be repetitive.
            int random = Helper.rnd.Next(10);
            if(number == 1)
            {
                if(random < 3)
                {
                    // Helper.ReturnRandomString picks one of these choices.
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

        /// <summary>
        /// Reads the League of the team found by ReturnTeam. An empty abbreviation shows a message
        /// and gives null without a lookup.
        /// </summary>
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

        /// <summary>
        /// Fills Teams with every CurrentNames.csv row whose date range covers the season year, and
        /// returns true only if at least one team was added. In Retrosheet's layout, column 1 is
        /// the team id, 2 the league, 3 the division, 4 the city, 5 the nickname, and 7 and 8 the
        /// first and last dates. Only the year part of each date is compared. The method stops and
        /// returns false if the file is missing, if the year is not a number, or if a first date's
        /// year does not parse. An end date that does not parse only shows a message, and the scan
        /// goes on.
        /// </summary>
        public bool CreateTeams(string year, TotalVariables viewModel)
        {
            bool NoTeamsFound = true;

            //Get the teams from the Currentnames file
            if ((viewModel.ImportFile("CurrentNames.csv", "") || File.Exists(viewModel.DataPath + "/CurrentNames.csv")))
            {
                string[] values = File.ReadAllLines(viewModel.DataPath + "/CurrentNames.csv");

                foreach (var value in values)
                {
                    string[] items = value.Split(',');

                    // The year is parsed again for every row. An unparsable year fails on the
                    // first row, before any team has been added.
                    if (int.TryParse(year, out int seasonYear))
                    {
                        // The third part after splitting on '/' is taken as the year, so each row
                        // needs at least nine columns and a first date with two slashes; otherwise
                        // indexing throws.
                        string[] start = items[7].Split('/');

                        if (int.TryParse(start[2], out int startYear))
                        {
                            if (items[8] != "")
                            {
                                string[] end = items[8].Split('/');

                                if (int.TryParse(end[2], out int endYear))
                                {
                                    // only checks for year
                                    if (seasonYear >= startYear && seasonYear <= endYear)
                                    {
                                        if (seasonYear == 1965 && items[4] == "Los Angeles" && items[5] == "Angels")
                                        {
                                            //Do not add the Los Angeles Angels for 1965
                                        }
                                        else
                                        {
                                            Teams.Add(new Team(items[1], items[4], items[5], 0, 0, items[2], items[3]));
                                            // Helper.FindImageFile is given the images folder,
                                            // team id and year. Both branches below store its
                                            // result as it is, null included.
                                            string result = Helper.FindImageFile(viewModel.DataPath + "/Images/", items[1], year);

                                            if (result != null)
                                            {
                                                Teams[Teams.Count - 1].Image = result;
                                            }
                                            else
                                            {
                                                Teams[Teams.Count - 1].Image = null;
                                            }

                                            NoTeamsFound = false;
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
                                // An empty end date marks a row still running, so any season from
                                // the start year up to 3000 adds it.
                                if (seasonYear >= startYear && seasonYear <= 3000)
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

                                    NoTeamsFound = false;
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

            if (NoTeamsFound == false)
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
        /// <summary>
        /// Builds Players from one .ROS roster per team already in Teams, so CreateTeams must run
        /// first. Each roster adds its players plus an OTHERS and a PITCHER entry for the team;
        /// ReadRetroLine later credits pitchers' batting to PITCHER. The first team without a
        /// roster file shows a message and ends the method with false, keeping the players added so
        /// far. Screen names shared by different players are then made distinct where first names
        /// allow.
        /// </summary>
        public bool CreatePlayers(string year, TotalVariables viewModel)
        {
            string RosterFile = "";
            string rosterTeam = "";

            //downloads roster
            try
            {
                // The import's return value is not checked; only an exception thrown by ImportFile
                // stops the method here.
                viewModel.ImportFile("rosters.zip", "");
            }
            catch

            {
                MessageBox.Show("Could not download " + year + " rosters from Retrosheet.org.", "Download Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            foreach (Team t in Teams)
            {
                // A roster file is named by team id and year, as in NYA1961.ROS, and is looked for
                // directly in the data path.
                RosterFile = t.Abbreviation + year + ".ROS";

                if (File.Exists(viewModel.DataPath + "/" + RosterFile) == true)
                {
                    Console.WriteLine("Found " + t.City + " " + t.NickName + " as " + t.Abbreviation + year + " roster (.ROS) file.");

                        string[] lines = File.ReadAllLines(viewModel.DataPath + "/" + RosterFile);

                        foreach (var line in lines)
                        {
                            // A line holding only the Ctrl-Z (SUB) end-of-file character is
                            // skipped. Every other line must have at least seven comma-separated
                            // columns.
                            if (line != "\x1a")
                            {
                                string[] values = line.Split(',');

                                // The roster columns follow Retrosheet's order: 0 id, 1 last name,
                                // 2 first name, 5 team, 6 position. An override from
                                // CheckForParsingOddity replaces the first and last names.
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

                                // The placeholders below take the team column of the last roster
                                // line read, not the abbreviation used to open the file.
                                rosterTeam = values[5];
                            }
                        }

                        // The placeholders give each team fixed entries with position "DH":
                        // OTHERS, and PITCHER, which collects the batting and fielding of players
                        // whose position is "P".
                        Players.Add(new Player("OTHERS", rosterTeam, "", "OTHERS", "DH", "OTHERS " + rosterTeam));
                        Players.Add(new Player("PITCHER", rosterTeam, "", "PITCHER", "DH", "PITCHER " + rosterTeam));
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
            // Pass i uses the first i letters of the first name. For two players with the screen
            // name "Smith", named John and Jim, pass 1 gives "J. Smith" for both, and pass 2 gives
            // "Jo. Smith" and "Ji. Smith". A first name exactly i letters long drops the period,
            // so "Al" gives "Al Smith". Names still shared after the third pass are left as they
            // are.
            for (int i = 1; i <= 3; ++i)
            {
                // The query is lazy, so it runs again on each pass and sees the screen names
                // changed by earlier passes. A player is picked only when another entry with a
                // different abbreviation shares his screen name, so one player listed twice under
                // the same id is never renamed.
                var _filtered = from c in Players
                                join c2 in Players on c.ScreenName equals c2.ScreenName
                                where c != c2 && c.Abbreviation != c2.Abbreviation
                                select c;

                if (_filtered.Count() > 0)
                {
                    foreach (var item in _filtered)
                    {
                        // Players whose first name is shorter than i are skipped, so Substring
                        // stays in range. This also skips the placeholders, whose first name is
                        // "".
                        if (i <= item.FirstName.Length)
                        {
                            string text = "";
                            FixDupe = "";
                            FixDupe = item.FirstName.Substring(0, i);
                            // The last name is taken from the text after the final period, so a
                            // screen name already changed on an earlier pass keeps its last name
                            // when it gets a longer prefix.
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
        /// <summary>
        /// Replaces viewModel.Statistics with the season read from its own FileName. The object
        /// this runs on is not changed, so callers must use viewModel.Statistics afterwards. The
        /// loaded season's replay settings and current date start out null.
        /// </summary>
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

            // This prints the file name of whichever season the view model holds now: the loaded
            // one, or the old one if the file was missing.
            Console.WriteLine(viewModel.Statistics.FileName);
        }  
        /// <summary>
        /// Games and the season settings are left as they are; only players and teams are emptied.
        /// </summary>
        public void ClearStatistics()
        {
            Players.Clear();
            Teams.Clear();
        }
        public bool CheckForValidSchedule(string Year)
        {
            return true;
        }
        /// <summary>
        /// Appends to Games the rows of the GL game log for the year that match the replay type
        /// read from viewModel.Statistics, not from this object. "AL" and "NL" keep games where
        /// either team's league column contains that code, so games between the leagues are kept
        /// too. "Both" keeps every row, "Team" keeps games where either team column contains
        /// ReplayTeamType, and "" keeps none. The result is true whenever the file exists, even if
        /// no row matched.
        /// </summary>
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
                        // The pattern splits only at commas followed by an even number of quote
                        // characters up to the end of the line, so commas inside quoted fields do
                        // not split them. The quotes stay in each value, which is why team and
                        // league tests use Contains. Each line needs at least 104 columns. In
                        // Retrosheet's layout, column 3 is the visiting team, 4 its league, 6 the
                        // home team and 7 its league.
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
                            // Contains also matches when the team id is only part of the quoted
                            // field.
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
                return false;
            }

            return true;
        }
        /// <summary>
        /// Event files are named by year and team id, with .EVA for American League teams and .EVN
        /// for National League teams. At the first missing file the method returns whatever
        /// ImportFile gives for the year, without checking the remaining teams. Teams whose league
        /// is neither "AL" nor "NL" are not checked, and the result is true when no file is
        /// missing.
        /// </summary>
        public bool ValidRetrosheetAtBats(string Year, TotalVariables viewModel)
        {
            foreach (var item in Teams)
            {
                string teamEvaFile = viewModel.DataPath + "/" + Year + item.Abbreviation + ".EVA";
                string teamEvnFile = viewModel.DataPath + "/" + Year + item.Abbreviation + ".EVN";

                if(!File.Exists(teamEvaFile) && item.League == "AL")
                {
                    return viewModel.ImportFile(Year, "");
                }
                else if (!File.Exists(teamEvnFile) && item.League == "NL")
                {
                    return viewModel.ImportFile(Year, "");
                }
            }

            return true;
        }
        /// <summary>
        /// Counts one Retrosheet event file (all games of one team's park) into the players: the
        /// at-bats, walks (WalkFactor) and strikeouts (StrikeOutFactor) of every batter, his hits,
        /// home runs, doubles, triples, runs (RunsAsAHitter), RBIs and stolen bases, each
        /// fielder's errors (ErrorsFromRetro), and each pitcher's games, starts, complete games,
        /// decisions, outs, hits, runs, earned runs, walks and strikeouts allowed. A pitcher's
        /// batting and fielding count for his team's PITCHER player. Counts add up over the files
        /// of a season.
        /// </summary>
        public bool ReadRetroLine(string[] lines)
        {
            // These are set from the info lines and stay unchanged until the next game's info
            // lines replace them.
            string VisitingTeam = "";
            string HomeTeam = "";
            // For the visitor [0] and the home team [1]: who plays each position (1 the pitcher),
            // who bats in each lineup slot and the starting pitcher; the pitchers already counted
            // in this game; who is on first, second and third, and the pitcher who let him on.
            string[,] fielders = new string[2, 10];
            string[,] lineup = new string[2, 10];
            string[] starters = new string[2];
            // Entries are the side digit followed by the id, so a pitcher who leaves and comes
            // back into the same game is counted once.
            List<string> pitchersUsed = new List<string>();
            // Runner arrays are indexed by base number 1 to 3; index 0 is not used.
            string[] runners = new string[4];
            string[] responsible = new string[4];
            string[] placedRunners = new string[4];
            string halfInning = "";

            // Counting starts from 0, since null + 1 stays null; counts of an earlier file are kept.
            foreach (Player player in Players)
            {
                player.WalkFactor = player.WalkFactor ?? 0;
                player.StrikeOutFactor = player.StrikeOutFactor ?? 0;
                player.RunsAsAHitter = player.RunsAsAHitter ?? 0;
                player.HitsFactor = player.HitsFactor ?? 0;
                player.HomeRunFactor = player.HomeRunFactor ?? 0;
                player.ErrorsFromRetro = player.ErrorsFromRetro ?? 0;
                player.RetroDoubles = player.RetroDoubles ?? 0;
                player.RetroTriples = player.RetroTriples ?? 0;
                player.RetroRBIs = player.RetroRBIs ?? 0;
                player.RetroSBs = player.RetroSBs ?? 0;
                player.RetroWins = player.RetroWins ?? 0;
                player.RetroLosses = player.RetroLosses ?? 0;
                player.RetroSaves = player.RetroSaves ?? 0;
                player.RetroGames = player.RetroGames ?? 0;
                player.RetroStarts = player.RetroStarts ?? 0;
                player.RetroCGs = player.RetroCGs ?? 0;
                player.RetroOutsPitched = player.RetroOutsPitched ?? 0;
                player.RetroHitsAllowed = player.RetroHitsAllowed ?? 0;
                player.RetroRunsAllowed = player.RetroRunsAllowed ?? 0;
                player.RetroEarnedRunsAllowed = player.RetroEarnedRunsAllowed ?? 0;
                player.RetroWalksAllowed = player.RetroWalksAllowed ?? 0;
                player.RetroStrikeOutsAllowed = player.RetroStrikeOutsAllowed ?? 0;
            }

            foreach (string line in lines)
            {
                if (line != "\x1a")
                {
                    string[] values = line.Split(',');

                    // A new game: the last one's complete games are counted and its lineups dropped.
                    if (values[0] == "id")
                    {
                        // At the first id line no starter is set yet, so nothing is counted. The
                        // call after the loop counts the file's last game.
                        CountRetroCompleteGames(starters, fielders, VisitingTeam, HomeTeam);
                        fielders = new string[2, 10];
                        lineup = new string[2, 10];
                        starters = new string[2];
                        pitchersUsed.Clear();
                        halfInning = "";
                    }

                    if (values[0] == "info" && values[1] == "visteam")
                    {
                        VisitingTeam = values[2];
                    }
                    if (values[0] == "info" && values[1] == "hometeam")
                    {
                        HomeTeam = values[2];
                    }
                    // The decisions, e.g. "info,wp,fordt001"; a game without a save has "info,save,".
                    if (values[0] == "info" && (values[1] == "wp" || values[1] == "lp" || values[1] == "save") && values.Length > 2 && values[2] != "")
                    {
                        // The home roster is tried first, and a pitcher on neither roster is
                        // ignored.
                        Player pitcher = ReturnPlayer(values[2], HomeTeam) ?? ReturnPlayer(values[2], VisitingTeam);
                        if (pitcher != null)
                        {
                            if (values[1] == "wp")
                            {
                                pitcher.RetroWins += 1;
                            }
                            else if (values[1] == "lp")
                            {
                                pitcher.RetroLosses += 1;
                            }
                            else
                            {
                                pitcher.RetroSaves += 1;
                            }
                        }
                    }
                    // "start" or "sub",id,"name",side,lineup slot,position (1 the pitcher, 12 a
                    // pinch runner); read from the end, since a name may hold a comma.
                    if (values[0] == "start" || values[0] == "sub")
                    {
                        // "1" is the home team; any other value is taken as the visitor.
                        int side = values[values.Length - 3] == "1" ? 1 : 0;
                        // A value that does not parse leaves 0. Slot 0 is the one Retrosheet gives
                        // a pitcher who does not bat, which is why the lineup arrays have ten
                        // entries.
                        int.TryParse(values[values.Length - 2], out int slot);
                        int.TryParse(values[values.Length - 1], out int position);
                        // A pinch runner takes the base of the player whose slot he takes.
                        for (int b = 1; b <= 3; b++)
                        {
                            // The replaced player is read from the lineup here, before the lineup
                            // is updated below; any substitute entering the slot of a player on
                            // base takes over his base.
                            if (runners[b] != null && runners[b] == lineup[side, slot])
                            {
                                runners[b] = values[1];
                            }
                            if (placedRunners[b] != null && placedRunners[b] == lineup[side, slot])
                            {
                                placedRunners[b] = values[1];
                            }
                        }
                        lineup[side, slot] = values[1];
                        // Positions 10 and up, such as a designated hitter or pinch runner, take a
                        // lineup slot but no fielding position.
                        if (position >= 1 && position <= 9)
                        {
                            fielders[side, position] = values[1];
                        }
                        if (position == 1)
                        {
                            if (values[0] == "start")
                            {
                                starters[side] = values[1];
                            }
                            if (!pitchersUsed.Contains(side + values[1]))
                            {
                                pitchersUsed.Add(side + values[1]);
                                // The pitcher is looked up on the team of the side he plays for;
                                // RetroGames grows once per game for each pitcher used.
                                Player pitcher = ReturnPlayer(values[1], side == 1 ? HomeTeam : VisitingTeam);
                                if (pitcher != null)
                                {
                                    pitcher.RetroGames += 1;
                                    if (values[0] == "start")
                                    {
                                        pitcher.RetroStarts += 1;
                                    }
                                }
                            }
                        }
                    }
                    // A runner put on base before the half inning's first play, e.g. "radj,bakem001,2"
                    // in an extra inning.
                    if (values[0] == "radj" && values.Length > 2 && int.TryParse(values[2], out int placedBase) && placedBase >= 1 && placedBase <= 3)
                    {
                        // A placed runner goes onto the bases when the next half inning begins.
                        placedRunners[placedBase] = values[1];
                    }
                    // The earned runs of each pitcher, e.g. "data,er,fordt001,2", after each game.
                    if (values[0] == "data" && values[1] == "er" && values.Length > 3)
                    {
                        // Earned runs are added as given, and a line whose count does not parse is
                        // skipped.
                        Player pitcher = ReturnPlayer(values[2], HomeTeam) ?? ReturnPlayer(values[2], VisitingTeam);
                        if (pitcher != null && int.TryParse(values[3], out int earnedRuns))
                        {
                            pitcher.RetroEarnedRunsAllowed += earnedRuns;
                        }
                    }

                    if (values[0] == "play")
                    {
                        // A play counts as an at-bat when its pitches hold an X and its event is
                        // not SH or SF, when its event holds a K, or when its count is unknown,
                        // empty or a valid ball-strike count and its event holds none of the
                        // listed codes. Tracing "play,3,0,id,12,CBX,S7": the X sends it here. For
                        // "play,3,0,id,32,BBCBB,W": there is no X and no K, and the W fails the
                        // third test, so the walk branch below takes it.
                        if ((values[5].Contains("X") && !values[6].Contains("SH") && !values[6].Contains("SF")) || values[6].Contains("K")
                            || ((values[4].Contains("??") || values[4] == "" || values[4] == "00" || values[4] == "01" || values[4] == "02" || values[4] == "10" || values[4] == "11" || values[4] == "12" || values[4] == "20" || values[4] == "21" || values[4] == "22" || values[4] == "30" || values[4] == "31" || values[4] == "32")
                                && !values[6].Contains("SH") && !values[6].Contains("SF") && !values[6].Contains("W") && !values[6].Contains("SB") && !values[6].Contains("CS") && !values[6].Contains("I") && !values[6].Contains("NP") && !values[6].Contains("PB") && !values[6].Contains("HP")))
                        {
                            //counts as an at bat
                            Player homeBatter = ReturnPlayer(values[3], HomeTeam);

                            if (homeBatter != null)
                            {
                                // A roster pitcher's at-bats and strikeouts go to the team's
                                // PITCHER entry, not to him.
                                if (homeBatter.Position == "P")
                                {
                                    Player pitcher = ReturnPlayer("PITCHER", HomeTeam);
                                    if (pitcher != null)
                                    {
                                        pitcher.ABs += 1;
                                        // A balk event also holds a K, so it is excluded from
                                        // strikeouts.
                                        if (!values[6].Contains("BK") && values[6].Contains("K"))
                                        {
                                            pitcher.StrikeOutFactor = pitcher.StrikeOutFactor + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    homeBatter.ABs += 1;
                                    if (!values[6].Contains("BK") && values[6].Contains("K"))
                                    {
                                        homeBatter.StrikeOutFactor = homeBatter.StrikeOutFactor + 1;
                                    }
                                }
                            }
                            else
                            {
                                Player visitingBatter = ReturnPlayer(values[3], VisitingTeam);
                                if (visitingBatter != null)
                                {
                                    if (visitingBatter.Position == "P")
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
                                        visitingBatter.ABs += 1;
                                        if (!values[6].Contains("BK") && values[6].Contains("K"))
                                        {
                                            visitingBatter.StrikeOutFactor = visitingBatter.StrikeOutFactor + 1;
                                        }
                                    }
                                }

                            }
                        }
                        else if ((values[6].Contains("W") && !values[6].Contains("WP")) || values[6].Contains("W+") || values[6].Contains("I"))
                        {
                            //sports data sometimes adds the +1 base to walks
                            //WP = wild pitch does not count as a walk
                            Player homeBatter = ReturnPlayer(values[3], HomeTeam);

                            if (homeBatter != null)
                            {
                                if (homeBatter.Position == "P")
                                {
                                    Player pitcher = ReturnPlayer("PITCHER", HomeTeam);
                                    if (pitcher != null)
                                    {
                                        pitcher.WalkFactor = pitcher.WalkFactor + 1;
                                    }
                                }
                                else
                                {
                                    homeBatter.WalkFactor = homeBatter.WalkFactor + 1;
                                }
                            }
                            else
                            {
                                Player visitingBatter = ReturnPlayer(values[3], VisitingTeam);
                                if (visitingBatter != null)
                                {
                                    if (visitingBatter.Position == "P")
                                    {
                                        Player pitcher = ReturnPlayer("PITCHER", VisitingTeam);
                                        if (pitcher != null)
                                        {
                                            pitcher.WalkFactor += 1;
                                        }
                                    }
                                    else
                                    {
                                        visitingBatter.WalkFactor += 1;
                                    }
                                }
                            }
                        }

                        // The bases are empty at the start of each half inning, but for a runner
                        // put there.
                        if (values[1] + "," + values[2] != halfInning)
                        {
                            // The key is inning and side, e.g. "7,1". Since halfInning is cleared
                            // at each id line, the first play of a new game always resets the
                            // bases, even if the previous game ended in the same half inning.
                            halfInning = values[1] + "," + values[2];
                            Array.Copy(placedRunners, runners, 4);
                            Array.Clear(placedRunners, 0, 4);
                            Array.Clear(responsible, 0, 4);
                        }
                        // ReadRetroPlay changes runners and responsible in place, so the next play
                        // line sees the bases this one left.
                        ReadRetroPlay(values, VisitingTeam, HomeTeam, fielders, runners, responsible);
                    }

                }
            }
            CountRetroCompleteGames(starters, fielders, VisitingTeam, HomeTeam);

            // The result is true whenever the method returns normally, whatever the lines held.
            return true;
        }

        /// <summary>
        /// Counts what one play line ("play,inning,side,batter,count,pitches,event", side 0 the
        /// visitor batting) gives besides the at-bats, walks and strikeouts: the batter's hits and
        /// RBIs, the runners' runs and stolen bases, the fielders' errors and the pitcher's hits,
        /// walks, strikeouts, outs and runs allowed (a run to the pitcher who let that runner on),
        /// and moves runners and responsible on for the next play. The event: "S7" single, "D8" or
        /// "DGR" double, "T9" triple, "HR" or "H" home run, "W", "IW" walk, "HP", "C", "FC5" and
        /// "E6" put the batter on first, "K" strikeout, "63" or "64(1)3" outs (a base in brackets
        /// is a runner out; when the outs end on one, as in the force "64(1)", the batter is on
        /// first), "SB2", "CS3(25)", "POCS2(14)", "PO1(13)", "WP" and the like for the runners,
        /// "+" joins two of them; after a "/" its details, after a "." the advances, such as
        /// "B-2;1-3;2-H" ("X" out, unless an error in its brackets; "(NR)" a run without RBI,
        /// "(RBI)" one with it).
        /// </summary>
        private void ReadRetroPlay(string[] values, string VisitingTeam, string HomeTeam, string[,] fielders, string[] runners, string[] responsible)
        {
            // Side is the batting team here, so the fielding team's arrays are read with 1 - side.
            int side = values[2] == "1" ? 1 : 0;
            string battingTeam = side == 1 ? HomeTeam : VisitingTeam;
            string fieldingTeam = side == 1 ? VisitingTeam : HomeTeam;
            // The pitcher is whoever last took position 1 for the fielding side, or null before
            // any such line.
            string pitcherId = fielders[1 - side, 1];
            Player pitcher = pitcherId != null ? ReturnPlayer(pitcherId, fieldingTeam) : null;
            // RetroHitter routes a batting pitcher's hits, doubles, RBIs and runs to his team's
            // PITCHER entry.
            Player batter = RetroHitter(values[3], battingTeam);

            // "!", "#" and "?" only remark on the play.
            string play = values[6].Replace("!", "").Replace("#", "").Replace("?", "");
            // Only the first period splits the event from its advances, which are separated by
            // semicolons.
            int dot = play.IndexOf('.');
            string basic = dot < 0 ? play : play.Substring(0, dot);
            string[] advances = dot < 0 ? new string[0] : play.Substring(dot + 1).Split(';');
            int depth = 0;
            int cut = basic.Length;
            // The loop stops at the first slash outside brackets, so "64(1)3/GDP" gives main
            // "64(1)3", while a slash inside brackets does not cut. If there is no such slash, cut
            // stays at the full length.
            for (int i = 0; i < basic.Length && cut == basic.Length; i++)
            {
                if (basic[i] == '(') { depth++; }
                else if (basic[i] == ')') { depth--; }
                else if (basic[i] == '/' && depth == 0) { cut = i; }
            }
            string main = basic.Substring(0, cut);
            // "W+SB2" gives batter event "W" and runner events "SB2"; without a plus, runnerEvents
            // is empty.
            string batterEvent = main.Split('+')[0];
            string runnerEvents = main.Contains("+") ? main.Substring(main.IndexOf('+') + 1) : "";

            // Where the batter goes: -1 he is still at bat, 0 out, 1 to 3 a base, 4 home.
            int batterTo = -1;
            bool rbiPlay = false;
            // The patterns need a fielder digit, the end of the text, or "GR" after the letter, so
            // "HP", "SB2", "SH" and "DI" are not taken as hits, while "H", "HR9", "DGR" and "S"
            // are.
            if (Regex.IsMatch(batterEvent, @"^HR?(\d|$)"))
            {
                batterTo = 4;
                if (batter != null) { batter.HomeRunFactor += 1; }
            }
            else if (Regex.IsMatch(batterEvent, @"^T(\d|$)"))
            {
                batterTo = 3;
                if (batter != null) { batter.RetroTriples += 1; }
            }
            else if (Regex.IsMatch(batterEvent, @"^D(\d|$|GR)"))
            {
                batterTo = 2;
                if (batter != null) { batter.RetroDoubles += 1; }
            }
            else if (Regex.IsMatch(batterEvent, @"^S(\d|$)"))
            {
                batterTo = 1;
            }

            // Any hit sets rbiPlay, so runners who score on it get the batter an RBI unless their
            // note says otherwise.
            if (batterTo != -1)
            {
                rbiPlay = true;
                if (batter != null) { batter.HitsFactor += 1; }
                if (pitcher != null) { pitcher.RetroHitsAllowed += 1; }
            }
            else if (batterEvent == "W" || batterEvent == "IW" || batterEvent == "I")
            {
                batterTo = 1;
                rbiPlay = true;
                if (pitcher != null) { pitcher.RetroWalksAllowed += 1; }
            }
            else if (batterEvent == "HP" || batterEvent == "C" || batterEvent.StartsWith("FC"))
            {
                batterTo = 1;
                rbiPlay = true;
            }
            else if (Regex.IsMatch(batterEvent, @"^E\d"))
            {
                batterTo = 1;
            }
            else if (batterEvent.StartsWith("K"))
            {
                batterTo = 0;
                if (pitcher != null) { pitcher.RetroStrikeOutsAllowed += 1; }
            }
            else if (!Regex.IsMatch(batterEvent, @"^\d"))
            {
                runnerEvents = main;
            }

            // Where each one goes: [0] the batter, [1] to [3] the runner on that base; -1 stays.
            int[] moveTo = { -1, -1, -1, -1 };
            string[] notes = { "", "", "", "" };
            if (Regex.IsMatch(batterEvent, @"^\d"))
            {
                // A fielded out ending in a bracketed runner without "(B)", like the force
                // "64(1)", leaves the batter on first; "64(1)3" ends in a digit, so he is out.
                // Every play except a GDP may give RBIs, so the runner scoring on "8.3-H" gives
                // one.
                batterTo = batterEvent.EndsWith(")") && !batterEvent.Contains("(B)") ? 1 : 0;
                rbiPlay = !basic.Contains("GDP");
                // Each bracketed base in the batter event marks that runner out, e.g. runner 1 in
                // "64(1)3".
                foreach (Match runnerOut in Regex.Matches(batterEvent, @"\(([123])\)"))
                {
                    moveTo[int.Parse(runnerOut.Groups[1].Value)] = 0;
                }
            }
            foreach (string advance in advances)
            {
                // An advance overrides anything set earlier for that runner. "1-3" moves the
                // runner from first to third, "2XH(92)" is an out at home, and "2XH(E2)" counts as
                // scoring, because an error in its brackets cancels the out. Whatever follows the
                // base is kept as the note that the RBI test reads.
                Match move = Regex.Match(advance, @"^([B123])([-X])([123H])(.*)$");
                if (move.Success)
                {
                    int from = move.Groups[1].Value == "B" ? 0 : int.Parse(move.Groups[1].Value);
                    bool safe = move.Groups[2].Value == "-" || Regex.IsMatch(move.Groups[4].Value, @"E\d");
                    moveTo[from] = !safe ? 0 : move.Groups[3].Value == "H" ? 4 : int.Parse(move.Groups[3].Value);
                    notes[from] = move.Groups[4].Value;
                }
            }
            foreach (string runnerEvent in runnerEvents.Split(';'))
            {
                // "SB2" moves the runner from first to second, and "SBH" from third to home.
                // "CS3(25)" and "POCS2(14)" put out the runner from the base before, while
                // "PO1(13)" puts out the runner on the base named. An error in the brackets keeps
                // him from being marked out, and an advance already given for the runner is not
                // overridden.
                Match steal = Regex.Match(runnerEvent, @"^(SB|CS|POCS|PO)([123H])(.*)$");
                if (steal.Success)
                {
                    int to = steal.Groups[2].Value == "H" ? 4 : int.Parse(steal.Groups[2].Value);
                    int from = steal.Groups[1].Value == "PO" ? to : to - 1;
                    if (steal.Groups[1].Value == "SB")
                    {
                        // A steal is credited even when an advance also names the runner; with no
                        // runner recorded on that base, RetroHitter gives null and nothing is
                        // credited.
                        Player runner = RetroHitter(runners[from], battingTeam);
                        if (runner != null) { runner.RetroSBs += 1; }
                        if (moveTo[from] == -1) { moveTo[from] = to; }
                    }
                    else if (moveTo[from] == -1 && !Regex.IsMatch(steal.Groups[3].Value, @"E\d"))
                    {
                        moveTo[from] = 0;
                    }
                }
            }
            // The batter's result counts only when no advance named him.
            if (moveTo[0] == -1)
            {
                moveTo[0] = batterTo;
            }
            // The batter on first forces on the runners ahead of him that no advance names.
            for (int b = 1; b <= 3 && moveTo[b - 1] == b && runners[b] != null && moveTo[b] == -1; b++)
            {
                moveTo[b] = b + 1;
            }

            int outs = 0;
            // Everyone who moves is cleared from his old base before anyone is placed, so a runner
            // moving onto a base just vacated is not erased. Reads use the old arrays and writes
            // the copies.
            string[] nextRunners = (string[])runners.Clone();
            string[] nextResponsible = (string[])responsible.Clone();
            for (int from = 1; from <= 3; from++)
            {
                if (moveTo[from] != -1)
                {
                    nextRunners[from] = null;
                    nextResponsible[from] = null;
                }
            }
            for (int from = 0; from <= 3; from++)
            {
                string runnerId = from == 0 ? values[3] : runners[from];
                // A runner without a recorded pitcher, such as one placed by radj, is charged to
                // the current pitcher.
                string runnerPitcher = from == 0 ? pitcherId : responsible[from] ?? pitcherId;
                if (moveTo[from] == 0)
                {
                    outs++;
                }
                else if (moveTo[from] == 4)
                {
                    // The run goes through RetroHitter, but the charged pitcher is found with
                    // ReturnPlayer, so the run allowed goes to the pitcher himself. Tracing
                    // "HR/F7.2-H;1-H": the batter's move comes from batterTo 4, three runs score,
                    // and each gives the batter an RBI because a hit set rbiPlay and no note has
                    // NR.
                    Player scorer = RetroHitter(runnerId, battingTeam);
                    if (scorer != null) { scorer.RunsAsAHitter += 1; }
                    Player charged = runnerPitcher != null ? ReturnPlayer(runnerPitcher, fieldingTeam) : null;
                    if (charged != null) { charged.RetroRunsAllowed += 1; }
                    if (batter != null && ((rbiPlay && !notes[from].Contains("NR") && !notes[from].Contains("NORBI")) || notes[from].Contains("(RBI)")))
                    {
                        batter.RetroRBIs += 1;
                    }
                }
                else if (moveTo[from] > 0)
                {
                    nextRunners[moveTo[from]] = runnerId;
                    nextResponsible[moveTo[from]] = runnerPitcher;
                }
            }
            // Copying into the caller's arrays, rather than replacing them, keeps ReadRetroLine's
            // references pointing at the new bases.
            Array.Copy(nextRunners, runners, 4);
            Array.Copy(nextResponsible, responsible, 4);
            // Outs count only when the fielding side has a pitcher; the batter and each runner
            // moved out add one each.
            if (pitcher != null) { pitcher.RetroOutsPitched += outs; }

            // Each "E" and fielder number is an error by the fielder at that position.
            foreach (Match error in Regex.Matches(play, @"E(\d)"))
            {
                // The whole play is searched, advance notes included, so "2XH(E2)" charges the
                // catcher. An E1 goes to the PITCHER entry through RetroHitter, and a position
                // nobody was recorded at gives null and counts nothing.
                Player fielder = RetroHitter(fielders[1 - side, int.Parse(error.Groups[1].Value)], fieldingTeam);
                if (fielder != null) { fielder.ErrorsFromRetro += 1; }
            }
        }

        /// <summary>
        /// The player a Retrosheet id stands for when he bats, runs or fields: a pitcher counts for
        /// his team's PITCHER player, as his at-bats do. Null for an empty id or an unknown player.
        /// </summary>
        private Player RetroHitter(string retroId, string team)
        {
            if (retroId == null)
            {
                return null;
            }
            Player p = ReturnPlayer(retroId, team);
            // Position "P" is the roster's position column stored by CreatePlayers.
            if (p != null && p.Position == "P")
            {
                p = ReturnPlayer("PITCHER", team);
            }
            return p;
        }

        /// <summary>
        /// A starting pitcher still pitching when his game ends has a complete game.
        /// </summary>
        private void CountRetroCompleteGames(string[] starters, string[,] fielders, string VisitingTeam, string HomeTeam)
        {
            for (int side = 0; side < 2; side++)
            {
                // The starter is compared with the last player recorded at position 1 for that
                // side. A side with no starting pitcher in its start lines is skipped.
                if (starters[side] != null && starters[side] == fielders[side, 1])
                {
                    Player pitcher = ReturnPlayer(starters[side], side == 1 ? HomeTeam : VisitingTeam);
                    if (pitcher != null)
                    {
                        pitcher.RetroCGs += 1;
                    }
                }
            }
        }
    }
}
