using System;
using System.Collections.Generic;
using System.IO;
using scoreboard_2019.DataAccess;
using Xunit;

namespace scoreboard_2019.Tests
{
    /// <summary>
    /// Playing a game on the main window's sheet: the team set-up, the inning-by-inning state and
    /// totals, and the ticker's facts. UpdatePull2 and UpdateScoreboard reach MessageBox, so they
    /// are not run here.
    /// </summary>
    public class PlayGameTests
    {
        static TotalVariables NewGame()
        {
            TotalVariables viewModel = new TotalVariables();
            viewModel.TempTeams.Add(new TeamItem());
            viewModel.TempTeams.Add(new TeamItem());
            return viewModel;
        }

        /// <summary>
        /// Innings 1 to n - 1 done by both sides: TempTeams[1].Pitchers holds the visitor's
        /// batting (the top halves), TempTeams[0].Pitchers the home team's (the bottom halves).
        /// </summary>
        static void PlayInnings(TotalVariables viewModel, int innings)
        {
            for (int i = 0; i < innings; i++)
            {
                viewModel.TempTeams[1].Pitchers[i].Runs = 0;
                viewModel.TempTeams[0].Pitchers[i].Runs = 0;
            }
        }

        [Fact]
        public void WinExpectancyFollowsTheGameInProgress()
        {
            TotalVariables viewModel = NewGame();
            TeamItem visitor = viewModel.TempTeams[0];
            TeamItem home = viewModel.TempTeams[1];

            double start = viewModel.UpdateWinExp(visitor, home);
            Assert.InRange(start, 0.5, 0.55);

            // Top of the 1st: the visitor scores twice; the bottom half is next.
            home.Pitchers[0].Runs = 2;
            visitor.TotalRuns = 2;
            double bottomFirst = viewModel.UpdateWinExp(visitor, home);
            Assert.InRange(bottomFirst, 0.3, 0.4);

            // Nothing in the bottom half: the home team has a half-inning less to catch up.
            visitor.Pitchers[0].Runs = 0;
            Assert.True(viewModel.UpdateWinExp(visitor, home) < bottomFirst);

            // Three runs up going into the top of the 9th.
            PlayInnings(viewModel, 8);
            visitor.TotalRuns = 0;
            home.TotalRuns = 3;
            Assert.True(viewModel.UpdateWinExp(visitor, home) > 0.95);
        }

        [Fact]
        public void InningAndTeamAtBatInEachHalfAndWithEveryInningFilled()
        {
            TotalVariables viewModel = NewGame();
            TeamItem visitor = viewModel.TempTeams[0];
            TeamItem home = viewModel.TempTeams[1];
            PlayInnings(viewModel, 2);

            // Top of the 3rd: the visitor bats.
            Assert.Equal(3, viewModel.FindInning(visitor, home));
            Assert.Equal(0, viewModel.CurrentTeamAtbat(visitor, home));

            // The top half is in: the home team bats in the bottom of the 3rd.
            home.Pitchers[2].Runs = 1;
            Assert.Equal(3, viewModel.FindInning(visitor, home));
            Assert.Equal(1, viewModel.CurrentTeamAtbat(visitor, home));

            // Every inning filled: both stay 0 rather than reading past the last line.
            PlayInnings(viewModel, 9);
            Assert.Equal(0, viewModel.FindInning(visitor, home));
            Assert.Equal(0, viewModel.CurrentTeamAtbat(visitor, home));
        }

        [Fact]
        public void HitterTotalsAndWhatIsLeftToCredit()
        {
            TotalVariables viewModel = NewGame();
            TeamItem team = viewModel.TempTeams[0];
            team.Hitters.Add(new BattingLineItem(0, "M. Baker", 2, 1, 0, 1, 3, 0, 0, 0, 0));
            team.Hitters.Add(new BattingLineItem(0, "L. Acevedo", 1, 0, 0, 0, 0, 1, 0, 0, 0));
            team.Hitters.Add(new BattingLineItem(0, "R. Cruz", 0, 0, 0, 0, 0, 0, 0, 0, 0));
            team.TotalHits = 5;
            team.TotalRuns = 4;

            viewModel.UpdateBatterGrid(team);
            viewModel.UpdateHitsandRBIs(team);

            Assert.Equal(3, team.TotalBatterHits);
            Assert.Equal(3, team.TotalBatterRBIs);
            Assert.Equal(2, team.TotalHitsNeeded);
            Assert.Equal(1, team.TotalRBIsNeeded);
        }

        [Fact]
        public void ChosenTeamBecomesASideOfANewGameWithItsPlayers()
        {
            TotalVariables viewModel = NewGame();
            SeasonClass.Team aurora = new SeasonClass.Team("AUR", "Aurora", "Comets", 0, 0, "AL", "E");
            viewModel.Statistics.Teams.Add(aurora);
            viewModel.Statistics.Players.Add(new SeasonClass.Player("bakem001", "AUR", "Mike", "Baker", "CF", "M. Baker"));
            viewModel.Statistics.Players.Add(new SeasonClass.Player("cruzr001", "BAY", "Ramon", "Cruz", "P", "R. Cruz"));
            viewModel.Statistics.Players.Add(new SeasonClass.Player("fordt001", "AUR", "Tom", "Ford", "P", "T. Ford"));
            // A finished, saved game before this one.
            viewModel.gamecomplete = true;
            viewModel.SavedStats = true;
            viewModel.TempTeams[1].Pitchers[0].Runs = 4;

            viewModel.SetGameTeam(1, aurora);

            TeamItem home = viewModel.TempTeams[1];
            Assert.Equal("AUR", home.Abbr);
            Assert.Equal("Aurora", home.Name);
            Assert.Equal("Comets", home.NickName);
            Assert.Equal(9, home.Pitchers.Count);
            Assert.Null(home.Pitchers[0].Runs);
            Assert.Equal(new[] { "bakem001", "fordt001" }, new[] { home.Hitters[0].Abbreviation, home.Hitters[1].Abbreviation });
            Assert.Equal(new[] { "M. Baker", "T. Ford" }, new[] { home.Hitters[0].Name, home.Hitters[1].Name });
            Assert.Equal(2, home.Hitters.Count);
            Assert.Equal(new[] { "bakem001", "fordt001" }, new[] { home.BatterNamesList[0].Abbreviation, home.BatterNamesList[1].Abbreviation });
            Assert.False(viewModel.gamecomplete);
            Assert.False(viewModel.SavedStats);
            Assert.Equal("", viewModel.TempTeams[0].Abbr);
        }

        [Fact]
        public void HitsOnTheHitterLineAreHittingEventsOfTheInningAtBat()
        {
            TotalVariables viewModel = NewGame();
            PlayInnings(viewModel, 3);
            BattingLineItem baker = new BattingLineItem(0, "M. Baker", 0, 0, 0, 0, 0, 0, 0, 0, 0) { Abbreviation = "bakem001" };

            // The visitor bats in the 4th: a hit, then the same hit named a double.
            baker.Hits = 1;
            viewModel.RecordHit(0, baker, 1);
            baker.Doubles = 1;
            viewModel.RecordHit(0, baker, 2);
            // Then a home run entered first, and its hit after it.
            baker.HRs = 1;
            viewModel.RecordHit(0, baker, 4);
            baker.Hits = 2;
            viewModel.RecordHit(0, baker, 1);

            Assert.Equal(2, viewModel.TempTeams[0].HitterEventsList.Count);
            Assert.All(viewModel.TempTeams[0].HitterEventsList, h => Assert.Equal(4, h.Inning));
            Assert.Equal(new[] { 2, 4 }, new[] { viewModel.TempTeams[0].HitterEventsList[0].HitType, viewModel.TempTeams[0].HitterEventsList[1].HitType });
            Assert.Empty(viewModel.TempTeams[1].HitterEventsList);
        }

        [Fact]
        public void HolidaysByTheNamesTheIntroGreets()
        {
            Assert.Equal("Jackie Robinson Day", SeasonClass.HolidayString(2031, new DateTime(2031, 4, 15)));
            Assert.Equal("Mother's Day", SeasonClass.HolidayString(2031, new DateTime(2031, 5, 11)));
            Assert.Equal("Memorial Day", SeasonClass.HolidayString(2031, new DateTime(2031, 5, 26)));
            Assert.Equal("Father's Day", SeasonClass.HolidayString(2031, new DateTime(2031, 6, 15)));
            Assert.Equal("Independence Day", SeasonClass.HolidayString(2031, new DateTime(2031, 7, 4)));
            Assert.Equal("Labor Day", SeasonClass.HolidayString(2031, new DateTime(2031, 9, 1)));
            Assert.Equal("", SeasonClass.HolidayString(2031, new DateTime(2031, 5, 19)));
            // Jackie Robinson Day is kept from 2004 on.
            Assert.Equal("", SeasonClass.HolidayString(1998, new DateTime(1998, 4, 15)));
        }

        [Fact]
        public void WhoIsHotNamesTheTeamsBestHitterOfTheLastTenDays()
        {
            TotalVariables viewModel = NewGame();
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            viewModel.DataPath = folder;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "rawdb.db"), Path.Combine(folder, "season.db"));
            viewModel.ConnectionString = "Data Source = " + Path.Combine(folder, "season.db") + "; Version = 3;";
            SeasonClass.Team aurora = new SeasonClass.Team("AUR", "Aurora", "Comets", 5, 4, "AL", "E");
            SeasonClass.Team bay = new SeasonClass.Team("BAY", "Bay City", "Gulls", 4, 5, "AL", "E");
            viewModel.Statistics.Players.Add(new SeasonClass.Player("bakem001", "AUR", "Mike", "Baker", "CF", "M. Baker"));
            viewModel.Statistics.Players.Add(new SeasonClass.Player("aceva001", "AUR", "Luis", "Acevedo", "SS", "L. Acevedo"));
            viewModel.Statistics.AsPlayed = true;
            viewModel.Statistics.CurrentDate = "20310420";

            void Batting(string player, string team, string date, int hits, int homeRuns, int rbis)
            {
                SqliteDataAccess.SaveData(viewModel, "insert into PlayerGameData (playerAbbr, teamAbbr, gameDate, battingHits, battingHomeRuns, battingRBIs) values (@p, @t, @d, @h, @hr, @rbi)",
                    new Dictionary<string, object> { { "@p", player }, { "@t", team }, { "@d", date }, { "@h", hits }, { "@hr", homeRuns }, { "@rbi", rbis } });
            }
            Batting("bakem001", "AUR", "20310412", 2, 1, 2);
            Batting("bakem001", "AUR", "20310418", 1, 0, 1);
            Batting("aceva001", "AUR", "20310418", 3, 0, 0);
            // Before the ten days, and another team's hitter.
            Batting("aceva001", "AUR", "20310402", 6, 3, 7);
            Batting("cruzr001", "BAY", "20310418", 4, 2, 5);

            Assert.Equal("Who's Hot for Aurora:\nMike Baker 3 hits, 1 HR, 3 RBI in the last 10 days", viewModel.Statistics.ReturnWhoisHotStatistic(aurora, viewModel));
            // Bay City's only hitter in the database is not a season player.
            Assert.Equal("", viewModel.Statistics.ReturnWhoisHotStatistic(bay, viewModel));
        }
    }
}
