/*
 * Builds, opens and saves baseball seasons from Retrosheet data, and drives the game in progress
 * through the shared Statistics, TempTeams, DataPath, CurrentSeason and ConnectionString state.
 * CreateNewSeason first fetches CurrentNames.csv through ImportFile, then fills Statistics in a
 * fixed order and copies rawdb.db in as the season's database. SaveSeason writes Statistics to the
 * .scd file whose existence makes CreateNewSeason refuse a name, and OpenSeason reads it back and
 * rebuilds Leagues. FillNextGame puts the first uncompleted scheduled game into the main window
 * and TempTeams, and CheckGameComplete decides from TempTeams whether that game is over, adding
 * entries to both teams on a tie.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Input;
using static scoreboard_2019.BinarySerialization;
using static System.Windows.Application;
using static System.Windows.MessageBox;
using static scoreboard_2019.SeasonClass;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Returns true only when the game has ended; returns false while entries are blank or
        /// after extending both teams on a tie, so callers can keep calling it after each score is
        /// entered.
        /// </summary>
        public bool CheckGameComplete()
        {
            //check for a complete game after data has been filled...
            // game is complete if the visitor pitchers all runs have runs...
            for (int c = 0; c <= 8; c++)
            {
                // Indexes 0 to 8 of TempTeams[1].Pitchers must all have Runs, so the list needs at
                // least nine entries before this is called.
                if (TempTeams[1].Pitchers[c].Runs == null)  // some runs for visitor are blank
                { return false; }
            }
            // or if the home team is winning...
            if (TempTeams[1].TotalRuns > TempTeams[0].TotalRuns)
            {
                // With TempTeams[1]'s first nine entries filled and its total ahead, the game ends
                // without TempTeams[0]'s entries being checked.
                return true;
            }
            else if (TempTeams[0].Pitchers[TempTeams[1].Pitchers.Count - 1].Runs != null)
            {
                // Reached only when TempTeams[0] also has Runs at the last index of TempTeams[1]'s
                // list; a lower total ends the game, and since the greater case already returned,
                // getting past this test means the totals are tied.
                if (TempTeams[1].TotalRuns < TempTeams[0].TotalRuns)
                { return true; }
                // Tie: each team gets one new entry numbered two past the last index, e.g. with
                // nine entries inningIdx is 8 and both new items get 10, and the next call then
                // looks at index 9 of TempTeams[0].
                int inningIdx = TempTeams[1].Pitchers.Count() - 1;
                // tied after the last inning: add an extra inning for both teams
                TempTeams[0].Pitchers.Add(new PitchingLineItem("", inningIdx + 2));
                TempTeams[1].Pitchers.Add(new PitchingLineItem("", inningIdx + 2));

                // Both ExtraInningScore values are cleared whenever entries are added, and false
                // is returned so play carries on into the new entry.
                TempTeams[0].ExtraInningScore = null;
                TempTeams[1].ExtraInningScore = null;
            }
            return false;
        }
        /// <summary>
        /// Cuts the excess off the end of Name so Name plus RestOfString fits Padding - 2; e.g.
        /// Padding 20 gives a limit of 18, and TotalLength 22 removes 4 characters, so "Abcdefghij"
        /// becomes "Abcdef". At exactly the limit zero characters are removed.
        /// </summary>
        public string TrimLength(string Name, string RestOfString, int TotalLength, int Padding)
        {
            int MaxNameLength = Padding - 2;
            // The excess (TotalLength - MaxNameLength) must not be larger than Name.Length, or
            // String.Remove throws ArgumentOutOfRangeException.
            if (TotalLength >= MaxNameLength)
            {
                //limit playername to
                string TrimmedName = Name.Remove(Name.Length - (TotalLength - MaxNameLength), TotalLength - MaxNameLength);
                return TrimmedName + RestOfString;
            }
            else
            { return Name + RestOfString; }
        }
        /// <summary>
        /// Resolves where an archive entry would land under baseFolder and throws IOException when
        /// the resolved path leaves that folder, e.g. an entry named with "../" segments.
        /// </summary>
        private static string ExtractionTarget(string baseFolder, ZipArchiveEntry entry)
        {
            // The trailing separator keeps a sibling folder whose name only starts with
            // baseFolder's name from passing the prefix test below.
            string root = Path.GetFullPath(baseFolder + "/");
            string target = Path.GetFullPath(baseFolder + "/" + entry.FullName);
            // Ordinal, case-insensitive comparison, matching how Windows paths compare after
            // GetFullPath has normalised them.
            if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("The archive entry " + entry.FullName + " lies outside " + root + ".");
            }
            return target;
        }
        /// <summary>
        /// Downloads from retrosheet.org into DataPath and unzips the archives, returning true only
        /// when the download, and for archives every entry's extraction, finished; each failure is
        /// reported in a message box instead of being thrown.
        /// </summary>
        public bool ImportFile(string fileName, string optionalYear = "")  // this can download and unzip the retrosheet files
        {
            bool WasUnZipped = false;


            // One WebClient serves whichever branch runs and is disposed when the method leaves
            // this block.
            using (var webClient = new WebClient())
            {
                if (fileName == "CurrentNames.csv")
                {
                    try
                    {
                        // No extraction step here: a finished download alone counts as success.
                        webClient.DownloadFile("https://retrosheet.org/CurrentNames.csv", DataPath + "\\CurrentNames.csv");
                        WasUnZipped = true;
                    }
                    catch (Exception Error)
                    {
                        Show("There was a problem attempting to download currentnames.csv from the retrosheet.org site.\n\n" + Error.Message +
                            "\n\nInner Exception: " + Error.InnerException, "Download Error");
                    }
                }
                else if (fileName == "rosters.zip")
                {
                    try
                    {
                        webClient.DownloadFile("https://retrosheet.org/Rosters.zip", DataPath + "/rosters.zip");
                        try
                        {
                            using (ZipArchive archive = ZipFile.OpenRead(DataPath + "/rosters.zip"))
                            {
                                foreach (ZipArchiveEntry entry in archive.Entries)
                                {
                                    // An entry outside DataPath throws here, lands in the bare
                                    // catch below, and leaves WasUnZipped false; entries already
                                    // extracted stay on disk.
                                    string target = ExtractionTarget(DataPath, entry);
                                    // Existing files are replaced, so importing again refreshes
                                    // earlier copies.
                                    if (!File.Exists(target))
                                    { entry.ExtractToFile(target); }
                                    else

                                    { entry.ExtractToFile(target, true); }
                                }
                            }
                            // Set only after the last entry is written.
                            WasUnZipped = true;
                        }
                        catch
                        {
                            Show("There was a problem attempting to unzip rosters.zip.", "Extraction Error");
                        }
                    }
                    catch (Exception Error)
                    {
                        Show("There was a problem attempting to download rosters.zip from the retrosheet.org site.\n\n" + Error.Message, "Download Error");
                    }
                }
                else
                {
                    // An empty optionalYear picks the event archive; any other value picks the
                    // game-log archive, both named from fileName.
                    if (optionalYear == "")
                    {
                        try
                        {
                            // The archive name is fileName plus "eve.zip", e.g. fileName "X"
                            // downloads and unzips "Xeve.zip".
                            webClient.DownloadFile("https://retrosheet.org/events/" + fileName + "eve.zip", DataPath + "/" + fileName + "eve.zip");
                            try
                            {
                                using (ZipArchive archive = ZipFile.OpenRead(DataPath + "/" + fileName + "eve.zip"))
                                {
                                    foreach (ZipArchiveEntry entry in archive.Entries)
                                    {
                                        string target = ExtractionTarget(DataPath, entry);
                                        if (!File.Exists(target))
                                        { entry.ExtractToFile(target); }
                                        else

                                        { entry.ExtractToFile(target, true); }
                                    }
                                }
                                WasUnZipped = true;
                            }
                            catch
                            {
                                Show("There was a problem attempting to unzip " + fileName + "eve.zip.", "Extraction Error");
                            }
                        }
                        catch (Exception Error)
                        {
                            Show("There was a problem attempting to download " + fileName + "eve.zip." + "from the retrosheet.org site.\n\n" + Error.Message, "Download Error");
                        }
                    }
                    else
                    {
                        //as played games from retrosheet....
                        try
                        {
                            // The game-log archive is "gl" plus fileName plus ".zip", saved under
                            // the same name in DataPath.
                            webClient.DownloadFile("https://retrosheet.org/gamelogs/gl" + fileName + ".zip", DataPath + "/gl" + fileName + ".zip");
                            try
                            {
                                using (ZipArchive archive = ZipFile.OpenRead(DataPath + "/gl" + fileName + ".zip"))
                                {
                                    foreach (ZipArchiveEntry entry in archive.Entries)
                                    {
                                        string target = ExtractionTarget(DataPath, entry);
                                        if (!File.Exists(target))
                                        { entry.ExtractToFile(target); }
                                        else

                                        { entry.ExtractToFile(target, true); }
                                    }
                                }
                                WasUnZipped = true;
                            }
                            catch
                            {
                                Show("There was a problem attempting to unzip gl" + fileName + ".zip.", "Extraction Error");
                            }
                        }
                        catch (Exception Error)
                        {
                            Show("There was a problem attempting to download gl" + fileName + ".zip." + "from the retrosheet.org site.\n\n" + Error.Message, "Download Error");
                        }
                    }
                }
            }
            // False when any download, open or extraction step failed in the chosen branch.
            return WasUnZipped;
        }

        /// <summary>
        /// Builds Statistics for ProposedSeason in order: teams, players, at-bat data and factors
        /// if TrackHits, games if AsPlayed, then copies rawdb.db in as the season database. The
        /// first failing step shows a message and returns false.
        /// </summary>
        public bool CreateNewSeason()
        {
            bool success = false;
            // clear out teams and players lists
            Statistics.Teams.Clear();
            // Teams and players are cleared before any check, so even the early returns below
            // leave both lists empty.
            Statistics.Players.Clear();

            // The wait cursor is set through the application dispatcher, and each return path
            // below clears it the same way before showing its message.
            Current.Dispatcher.Invoke(new Action(() =>
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                }));

            // The same .scd path SaveSeason writes, so a name already saved is refused.
            if (File.Exists(DataPath + "/" + Statistics.FileName + ".scd"))
            {
                Current.Dispatcher.Invoke(new Action(() =>
                {
                    Mouse.OverrideCursor = null;
                }));
                Show("The filename " + Statistics.FileName + " has already been used.  Please choose another.", "File Error");
                return false;
            }
            // A download is tried first; if it fails (after its own error message), an existing
            // local copy still lets creation go ahead.
            if (ImportFile("CurrentNames.csv") || File.Exists(DataPath + "/CurrentNames.csv"))  // we can pull in the current team names from this file...
            {
                // Each step runs only if the one before it succeeded.
                success = Statistics.CreateTeams(ProposedSeason, this);
                if (success)
                {
                    success = Statistics.CreatePlayers(ProposedSeason, this);
                    if (success)
                    {
                        // At-bat data is read and the factors are built only when hit tracking is
                        // on. A parsing or factor failure stops the whole creation.
                        if (Statistics.TrackHits)
                        {
                            success = Statistics.ReadRetrosheetAtbats(ProposedSeason, this);
                            if (success)
                            {
                                success = Statistics.CreateABFactors(this);
                            }
                            if (!success)
                            {
                                Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        Mouse.OverrideCursor = null;
                                    }));
                                Show("Unable to generate atbat data due to parsing error.", "Failed Import",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                return false;
                            }
                        }
                        // With AsPlayed the schedule comes from CreateGames; without it no games
                        // are created and only the database is prepared.
                        if (Statistics.AsPlayed)
                        {
                            success = Statistics.CreateGames(ProposedSeason, this);
                            if (success)
                            {
                                // CurrentSeason is set before the database copy. If rawdb.db is
                                // missing below, the season is still marked current even though
                                // false is returned, until CreateSeason_Click restores the old one.
                                CurrentSeason = ProposedSeason;
                                Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    Mouse.OverrideCursor = null;
                                }));
                                //put in the raw database that has the tables
                                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                                // CodeBase is a file URI, so GetDirectoryName yields something
                                // like "file:\C:\App", and dropping the first six characters
                                // leaves "C:\App".
                                path = path.Substring(6);
                                string SourcePath = path + "\\rawdb.db";
                                string DestinationPath = DataPath + "\\" + Statistics.FileName + ".db";
                                if (File.Exists(SourcePath))
                                {
                                    //removethe previous database before we add in this one
                                    if (File.Exists(DataPath + "/" + Statistics.FileName + ".db"))
                                    {
                                        File.Delete(DataPath + "/" + Statistics.FileName + ".db");
                                    }
                                    File.Copy(SourcePath, DestinationPath, true);
                                    // Later database access goes to the copied file through this
                                    // connection string.
                                    ConnectionString = "Data Source = " + DestinationPath + "; Version = 3;";
                                }
                                else
                                {
                                    Show("The database: " + SourcePath + " does not exist.", "Failed Database Creation",
                                          System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                    return false;
                                }
                                Show(CurrentSeason + " import successful.\n\nPlease note: " +
                                    "You must play a game and 'Save Statistics' before you can 'Open' this season file.",
                                    "Finished creating season", System.Windows.MessageBoxButton.OK,
                                    System.Windows.MessageBoxImage.Asterisk);
                                // Runs only after the database copy and success message.
                                CurrentSeriesTeamInsights(0);
                                return true;
                            }
                            else
                            {
                                Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    Mouse.OverrideCursor = null;
                                }));
                                System.Windows.MessageBox.Show("Unable to load As-played game data.", "Failed Import",
                                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                return false;
                            }
                        }
                        else // if it doesn't have any schedule...
                        {
                            // CurrentSeason is set here, before the database checks below that can
                            // still return false.
                            CurrentSeason = ProposedSeason;
                            Current.Dispatcher.Invoke(new Action(() =>
                            {
                                Mouse.OverrideCursor = null;
                            }));
                            if (File.Exists(DataPath + "/" + Statistics.FileName + ".db"))
                            {
                                // An existing database is overwritten only on Yes; No ends
                                // creation with false.
                                if (System.Windows.MessageBox.Show("There is already a database file for this season.  Do you wish to overwrite the existing database?", "Already a database for this season!", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                                {
                                    //remove the previous database before we add in this one
                                    string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                                    path = path.Substring(6);
                                    string SourcePath = path + "\\rawdb.db";
                                    string DestinationPath = DataPath + "\\" + Statistics.FileName + ".db";
                                    if (File.Exists(SourcePath))
                                    {
                                        File.Copy(SourcePath, DestinationPath, true);
                                        ConnectionString = "Data Source = " + DestinationPath + "; Version = 3;";
                                    }
                                    else
                                    {
                                        Show("The database: " + SourcePath + " does not exist.", "Failed Database Creation",
                                              System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                        return false;
                                    }
                                }
                                else
                                {
                                    Show("Please create a season that does not have an existing database.", "Already a database for this season!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                    return false;
                                }

                            }
                            else
                            {
                                // No database yet for this name, so rawdb.db is copied in
                                // directly.
                                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                                path = path.Substring(6);
                                string SourcePath = path + "\\rawdb.db";
                                string DestinationPath = DataPath + "\\" + Statistics.FileName + ".db";
                                if (File.Exists(SourcePath))
                                {
                                    File.Copy(SourcePath, DestinationPath, true);
                                    ConnectionString = "Data Source = " + DestinationPath + "; Version = 3;";
                                }
                                else
                                {
                                    Show("The database: " + SourcePath + " does not exist.", "Failed Database Creation",
                                          System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                    return false;
                                }
                            }
                            Show("Import Successful", "Finished creating season.", System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Asterisk);
                            return true;
                        }

                    }
                    else
                    {
                        // Reached when CreatePlayers returns false.
                        Current.Dispatcher.Invoke(new Action(() =>
                        {
                            Mouse.OverrideCursor = null;
                        }));
                        Show("I found CurrentNames.csv in " + DataPath + ", but could find no teams for that year.\n" +
                        "Please make sure you download the .ROS files from retrosheet.org.", "Missing Files", System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Hand);
                        return false;
                    }
                }
                else
                {
                    // Reached when CreateTeams returns false.
                    Current.Dispatcher.Invoke(new Action(() =>
                    {
                        Mouse.OverrideCursor = null;
                    }));
                    Show("I found CurrentNames.csv in " + DataPath + ", but could find no teams for that year.\n" +
                    "Please make sure you download the .ROS files from retrosheet.org.", "Missing Files", System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Hand);
                    return false;
                }
            }
            else
            {
                // Reached when the download failed and no local CurrentNames.csv exists.
                Current.Dispatcher.Invoke(new Action(() =>
                {
                    Mouse.OverrideCursor = null;
                }));
                Show("Could not locate CurrentNames.csv file in " + DataPath + ". Please make sure to download these files from retrosheet.org.",
                    "File not found!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return false;
            }
        }

        /// <summary>
        /// Opens the season file whose full path is in Statistics.FileName, then restores what
        /// the file does not carry: the current season, the connection to the season's database
        /// (as CreateNewSeason writes it) and the leagues. False when the file could not be read;
        /// UpdateFromFile then keeps the Statistics that was open.
        /// </summary>
        public bool OpenSeason()
        {
            SeasonClass previous = Statistics;
            Statistics.UpdateFromFile(this);
            // UpdateFromFile is judged by reference: a different Statistics object means the file
            // was read.
            if (Statistics == previous)
            {
                return false;
            }
            CurrentSeason = Statistics.Year;
            ConnectionString = "Data Source = " + DataPath + "\\" + Statistics.FileName + ".db; Version = 3;";
            // Leagues depend on the newly loaded teams, so they are rebuilt after each open.
            FillLeagues();
            return true;
        }

        /// <summary>
        /// One LeagueType per league and division of the season's teams, in the order the teams
        /// come; the statistics window's chart lists them.
        /// </summary>
        public void FillLeagues()
        {
            Leagues.Clear();
            foreach (Team team in Statistics.Teams)
            {
                // Linear search keeps one entry per League and Division pair; two teams in the
                // same league but different divisions give two entries.
                if (!Leagues.Any(league => league.LeagueName == team.League && league.DivisionName == team.Division))
                {
                    Leagues.Add(new LeagueType(team.League, team.Division));
                }
            }
        }

        /// <summary>
        /// Finds the first game in Statistics.Games that is not Completed, marks it Current,
        /// selects its teams in the main window and, when Pitchers is true, fills the starting
        /// pitchers; returns that game's index in the list.
        /// </summary>
        public int FillNextGame(bool Pitchers)
        {
            bool foundGame = false;
            int StartIndex = 0;
            //find the next game..
            foreach (Game Game in Statistics.Games)
            {
                if (!Game.Completed)
                {
                    foundGame = true;
                    Game.Current = true;
                    // FirstOrDefault gives null when no MainWindow is open, and the team lookups
                    // give null for an abbreviation with no team, so each must match.
                    MainWindow MainWindow = Current.Windows.Cast<System.Windows.Window>().FirstOrDefault(window => window is MainWindow) as MainWindow;
                    Team VisitingTeam = Statistics.Teams.Where(awayTeam => awayTeam.Abbreviation == Game.Visitor).FirstOrDefault();
                    Team HomeTeam = Statistics.Teams.Where(homeTeam => homeTeam.Abbreviation == Game.Home).FirstOrDefault();
                    // Each combo box is first given the other team's name, so the final
                    // assignments below change the selection whenever the two teams differ, even
                    // if a box already showed its final team.
                    MainWindow.comboBoxVisitor.SelectedValue = HomeTeam.FullTeamName;
                    MainWindow.comboBoxHome.SelectedValue = VisitingTeam.FullTeamName;
                    MainWindow.comboBoxVisitor.SelectedValue = VisitingTeam.FullTeamName;
                    MainWindow.comboBoxHome.SelectedValue = HomeTeam.FullTeamName;
                    if (Pitchers)
                    {
                        // Starters are matched on both abbreviation and team, and nothing is
                        // written unless both are found.
                        var VisitStart = Statistics.Players.Where(S => S.Abbreviation == Game.VisitorStarter && S.Team == Game.Visitor).FirstOrDefault();
                        var HomeStart = Statistics.Players.Where(S => S.Abbreviation == Game.HomeStarter && S.Team == Game.Home).FirstOrDefault();
                        if (VisitStart != null && HomeStart != null)
                        {
                            // The home starter goes into TempTeams[1] and the visiting starter
                            // into TempTeams[0], each in their first Pitchers entry.
                            TempTeams[1].Pitchers[0].Abbreviation = HomeStart.Abbreviation;
                            TempTeams[1].Pitchers[0].Name = HomeStart.ScreenName;
                            TempTeams[0].Pitchers[0].Name = VisitStart.ScreenName;
                            TempTeams[0].Pitchers[0].Abbreviation = VisitStart.Abbreviation;
                        }
                    }
                    // Zero-based position among all games, counting completed ones before it.
                    return StartIndex;
                }
                StartIndex++;
            }
            if (!foundGame)
            {
                Show("I wasn't able to find an uncompleted game on the schedule.", "End of Season", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
            }
            // The same value as when the first game is next, so the message box is what tells the
            // user nothing was found.
            return 0;
        }

        /// <summary>
        /// Writes Statistics to DataPath plus FileName plus ".scd" and returns true whenever
        /// WriteToBinaryFile returns without throwing.
        /// </summary>
        public bool SaveSeason()
        {
            // Year is copied in before writing, since OpenSeason restores CurrentSeason from
            // Statistics.Year.
            Statistics.Year = CurrentSeason;
            WriteToBinaryFile(DataPath + "/" + Statistics.FileName + ".scd", Statistics);  // we don't encrypt the season file so people can take a peek inside
            return true;
        }
    }
}
