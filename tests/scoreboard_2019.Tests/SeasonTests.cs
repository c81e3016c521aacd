/*
 * Checks season persistence and lookups against real files. Each test builds a TotalVariables in a
 * fresh temporary folder; the database tests also get a copy of rawdb.db with a connection string
 * pointing at it. The tests then drive SaveSeason, SqliteDataAccess.SaveData and the query
 * methods, CreateABFactors or Helper.FindImageFile, and compare what comes back with the rows or
 * files they wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace scoreboard_2019.Tests
{
    public class SeasonTests
    {
        /// <summary>
        /// A view model whose DataPath is a fresh temporary folder.
        /// </summary>
        static TotalVariables ViewModelInTempFolder()
        {
            TotalVariables viewModel = new TotalVariables();
            // A new Guid per call gives each test a directory no other test writes into, so saved
            // seasons and databases never meet.
            viewModel.DataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(viewModel.DataPath);
            return viewModel;
        }

        /// <summary>
        /// A view model in a fresh temporary folder whose connection string points at a copy of
        /// rawdb.db, as CreateNewSeason makes them.
        /// </summary>
        static TotalVariables ViewModelWithSeasonDatabase()
        {
            TotalVariables viewModel = ViewModelInTempFolder();
            string database = Path.Combine(viewModel.DataPath, "Test2031.db");
            // The copy overwrites any existing file and comes from the test output folder, so
            // rawdb.db has to be deployed beside the test assembly for the database tests to run.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "rawdb.db"), database, true);
            // SaveData and the query methods reach the database through this SQLite connection
            // string on the view model, so it must be set before any of them is called.
            viewModel.ConnectionString = "Data Source = " + database + "; Version = 3;";
            return viewModel;
        }

        [Fact]
        public void SavedSeasonReadsBackWithTeamsPlayersAndGames()
        {
            TotalVariables viewModel = ViewModelInTempFolder();
            viewModel.CurrentSeason = "2031";
            // FileName names the saved file: SaveSeason writes DataPath/Test2031.scd, which the
            // test then reads back directly.
            viewModel.Statistics.FileName = "Test2031";
            viewModel.Statistics.AsPlayed = true;
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("AUR", "Aurora", "Comets", 0, 0, "AL", "E"));
            // One true result in Last10, so Peek after the round trip shows the queue itself was
            // saved and not just its length.
            viewModel.Statistics.Teams[0].Last10.Enqueue(true);
            // Only WalkFactor and RetroDoubles are set, so the later null check on HitsFactor
            // shows an unset factor reads back as null.
            viewModel.Statistics.Players.Add(new SeasonClass.Player("bakem001", "AUR", "Mike", "Baker", "CF", "Baker") { WalkFactor = 20, RetroDoubles = 7 });
            // The text fields carry surrounding quotes; reading back Date as 20310401 and
            // HomeStarter as cruzr001 shows the constructor strips them.
            viewModel.Statistics.Games.Add(new SeasonClass.Game("\"20310401\"", "\"BAY\"", "\"AL\"", "\"AUR\"", "\"AL\"", "30123", "\"fordt001\"", "\"cruzr001\"", "\"N\"", "\"AUR01\"", "\"Bob Manager\"", "\"Al Skipper\"") { Completed = true, VisitorScore = 1, HomeScore = 4 });

            // SaveSeason reports success as true; the binary file is then read straight through
            // BinarySerialization rather than a season loader.
            Assert.True(viewModel.SaveSeason());
            SeasonClass season = BinarySerialization.ReadFromBinaryFile<SeasonClass>(Path.Combine(viewModel.DataPath, "Test2031.scd"));

            // The year comes from CurrentSeason; the file does not carry it otherwise.
            Assert.Equal("2031", season.Year);
            Assert.Equal("Test2031", season.FileName);
            Assert.True(season.AsPlayed);
            SeasonClass.Team team = Assert.Single(season.Teams);
            Assert.Equal("Aurora", team.FullTeamName);
            Assert.Equal("E", team.Division);
            Assert.True(team.Last10.Peek());
            SeasonClass.Player player = Assert.Single(season.Players);
            Assert.Equal("bakem001", player.Abbreviation);
            Assert.Equal(20, player.WalkFactor);
            Assert.Equal(7, player.RetroDoubles);
            Assert.Null(player.HitsFactor);
            SeasonClass.Game game = Assert.Single(season.Games);
            Assert.Equal("20310401", game.Date);
            Assert.Equal("cruzr001", game.HomeStarter);
            Assert.True(game.Completed);
            Assert.Equal(4, game.HomeScore);
        }

        [Fact]
        public void RowsSavedIntoSeasonDatabaseComeBackThroughQueries()
        {
            TotalVariables viewModel = ViewModelWithSeasonDatabase();
            string sql = "insert into TeamGameData (teamAbbr, oppAbbr, league, division, teamGameNumber, gameDate, teamScore, oppScore) " +
                "values (@teamAbbr, @oppAbbr, @league, @division, @teamGameNumber, @gameDate, @teamScore, @oppScore)";
            string[][] rows =
            {
                new[] { "AUR", "BAY", "20310401" },
                new[] { "BAY", "AUR", "20310401" },
                new[] { "AUR", "CDF", "20310402" },
                new[] { "AUR", "BAY", "20310404" },
                new[] { "BAY", "CDF", "20310405" },
            };
            // Game numbers run 1 to 5 over all inserted rows, whichever team each row belongs to.
            int gameNumber = 1;
            foreach (string[] row in rows)
            {
                DataAccess.SqliteDataAccess.SaveData(viewModel, sql, new Dictionary<string, object>
                {
                    { "@teamAbbr", row[0] }, { "@oppAbbr", row[1] }, { "@league", "AL" }, { "@division", "E" },
                    { "@teamGameNumber", gameNumber++ }, { "@gameDate", row[2] }, { "@teamScore", 3 }, { "@oppScore", 1 }
                }, "Default");
            }

            // Aurora's rows are dated April 1, 2 and 4, so one game back is the latest (0404) and
            // three back is the earliest (0401); Bayview's latest is 0405.
            Assert.Equal("20310404", viewModel.SQLDateStringInThePastByGame("AUR", 1));
            Assert.Equal("20310401", viewModel.SQLDateStringInThePastByGame("AUR", 3));
            Assert.Equal("20310405", viewModel.SQLDateStringInThePastByGame("BAY", 1));
            // Zero games back yields an empty string instead of a date.
            Assert.Equal("", viewModel.SQLDateStringInThePastByGame("AUR", 0));
        }

        [Fact]
        public void GameLogByBatterIsThatBattersLogOverTheTeamsGamesOfTheLastDays()
        {
            TotalVariables viewModel = ViewModelWithSeasonDatabase();
            viewModel.Statistics.AsPlayed = true;
            // GameLogByBatter counts its days back from CurrentDate, here April 10.
            viewModel.Statistics.CurrentDate = "20310410";
            foreach (string date in new[] { "20310401", "20310405", "20310408", "20310409" })
            {
                // These team rows decide which games appear in a batter's log; the player rows
                // only fill them in.
                DataAccess.SqliteDataAccess.SaveData(viewModel, "insert into TeamGameData (teamAbbr, gameDate) values ('AUR', @gameDate)", new Dictionary<string, object> { { "@gameDate", date } });
            }
            // bakem001 has rows on April 1 and 8; the Cedar Falls row on April 9 belongs to
            // another team and player and must not show up.
            string[][] rows = { new[] { "bakem001", "AUR", "AL", "20310401", "2" }, new[] { "bakem001", "AUR", "AL", "20310408", "1" }, new[] { "hollj001", "CDF", "NL", "20310409", "0" } };
            foreach (string[] row in rows)
            {
                DataAccess.SqliteDataAccess.SaveData(viewModel, "insert into PlayerGameData (playerAbbr, teamAbbr, league, gameDate, battingHits) values (@p, @t, @l, @d, @h)",
                    new Dictionary<string, object> { { "@p", row[0] }, { "@t", row[1] }, { "@l", row[2] }, { "@d", row[3] }, { "@h", int.Parse(row[4]) } });
            }

            // Five days back from April 10: Aurora's games from April 5, a blank where he has no row.
            List<BatterGameDataModel> log = viewModel.GameLogByBatter("AUR", "bakem001", 5);
            Assert.Equal(new[] { "20310405", "20310408", "20310409" }, log.ConvertAll(g => g.gameDate));
            Assert.Equal(new[] { null, "bakem001", null }, log.ConvertAll(g => g.playerAbbr));
            Assert.Equal(1, log[1].battingHits);
            // A day count of 0 takes all four of Aurora's games, including April 1.
            Assert.Equal(4, viewModel.GameLogByBatter("AUR", "bakem001", 0).Count);
            // A player with no game rows yet has an empty log.
            Assert.Empty(viewModel.GameLogByBatter("AUR", "cruzr001", 0));
        }

        [Fact]
        public void AtBatFactorsArePerGameOverTheSeason()
        {
            TotalVariables viewModel = ViewModelInTempFolder();
            // 486 at-bats, which CreateABFactors turns into a per-game factor.
            viewModel.Statistics.Players.Add(new SeasonClass.Player("bakem001", "AUR", "Mike", "Baker", "CF", "Baker") { ABs = 486 });

            // 486 / 3.0 = 162, so the factor is at-bats per game over 162 games; the at-bats also
            // move to RetroABs and ABs is reset to 0.
            Assert.True(viewModel.Statistics.CreateABFactors(viewModel));

            SeasonClass.Player hitter = viewModel.Statistics.Players[0];
            Assert.Equal(3.0, hitter.ABFactor, 6);
            Assert.Equal(486, hitter.RetroABs);
            Assert.Equal(0, hitter.ABs);
        }

        [Fact]
        public void TeamLogoForTheSeasonComesBeforeTheUsualOne()
        {
            // The folder ends in a slash because the expected paths are the folder and file name
            // joined by plain concatenation.
            string images = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Images") + "/";
            Directory.CreateDirectory(images);

            Assert.Null(Helper.FindImageFile(images, "AUR", "2031"));

            File.WriteAllBytes(images + "AUR.png", new byte[] { 1 });
            Assert.Equal(images + "AUR.png", Helper.FindImageFile(images, "AUR", "2031"));

            // Once a season file AUR2031.png exists it wins for 2031, while 2030 has none and
            // falls back to AUR.png.
            File.WriteAllBytes(images + "AUR2031.png", new byte[] { 1 });
            Assert.Equal(images + "AUR2031.png", Helper.FindImageFile(images, "AUR", "2031"));
            Assert.Equal(images + "AUR.png", Helper.FindImageFile(images, "AUR", "2030"));
        }
    }
}
