using Xunit;

namespace scoreboard_2019.Tests
{
    /// <summary>
    /// The members BoxScoreParagraphs builds the recap from, each on a game it describes.
    /// BoxScoreParagraphs itself looks players and teams up through Statistics.ReturnPlayer and
    /// ReturnTeam, which name MessageBox, so it cannot run here; nor can TeamStatePhrase.
    /// </summary>
    public class RecapTests
    {
        /// <summary>
        /// A game of nine innings between Bayview at Aurora with the runs each side scored by
        /// inning; a null stands for an inning not played. Each side's runs go on the OTHER side's
        /// pitching line.
        /// </summary>
        static TotalVariables Game(int?[] visitorRuns, int?[] homeRuns)
        {
            TotalVariables viewModel = new TotalVariables();
            viewModel.TempTeams.Add(new TeamItem { Abbr = "BAY", Name = "Bayview", NickName = "Gulls" });
            viewModel.TempTeams.Add(new TeamItem { Abbr = "AUR", Name = "Aurora", NickName = "Comets" });
            int visitorTotal = 0;
            int homeTotal = 0;
            for (int i = 0; i < 9; i++)
            {
                viewModel.TempTeams[1].Pitchers[i].Runs = visitorRuns[i];
                viewModel.TempTeams[0].Pitchers[i].Runs = homeRuns[i];
                visitorTotal += visitorRuns[i] ?? 0;
                homeTotal += homeRuns[i] ?? 0;
            }
            viewModel.TempTeams[0].TotalRuns = visitorTotal;
            viewModel.TempTeams[1].TotalRuns = homeTotal;
            return viewModel;
        }

        static SeasonClass.Game Played(string visitor, string home, int visitorScore, int homeScore, bool completed)
        {
            SeasonClass.Game game = new SeasonClass.Game("\"20310401\"", visitor, "AL", home, "AL", "20000", "", "", "N", "AUR01", "Bob Manager", "Al Skipper");
            game.VisitorScore = visitorScore;
            game.HomeScore = homeScore;
            game.Completed = completed;
            return game;
        }

        [Fact]
        public void DecisiveInningIsTheHalfInningTheLeadWasTakenForGood()
        {
            // Aurora leads 3-2 after six, Bayview ties it in the top of the 8th, Aurora goes
            // ahead again in the bottom: counted by whole innings Aurora never lost the lead.
            TotalVariables viewModel = Game(new int?[] { 2, 0, 0, 0, 0, 0, 0, 1, 0 }, new int?[] { 0, 0, 1, 0, 0, 2, 0, 1, null });
            Assert.Equal(8, viewModel.DecisiveInning(viewModel.TempTeams[1], viewModel.TempTeams[0]));
            Assert.Equal(0, viewModel.DecisiveInning(viewModel.TempTeams[0], viewModel.TempTeams[1]));

            // Bayview goes ahead in the 1st, is tied in the 2nd and leads for good from the 5th.
            viewModel = Game(new int?[] { 1, 0, 0, 0, 2, 0, 0, 0, 0 }, new int?[] { 0, 1, 0, 0, 0, 0, 1, 0, 0 });
            Assert.Equal(5, viewModel.DecisiveInning(viewModel.TempTeams[0], viewModel.TempTeams[1]));
        }

        [Fact]
        public void HittingEventIsTheFirstNamedHitOfTheInning()
        {
            TotalVariables viewModel = Game(new int?[] { 0, 0, 0, 0, 0, 0, 3, 0, 0 }, new int?[] { 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            TeamItem bayview = viewModel.TempTeams[0];
            bayview.HitterEventsList.Add(new HitterEventList("", 7, 4.0, 0));
            bayview.HitterEventsList.Add(new HitterEventList("bakem001", 7, 12.0, 1));
            bayview.HitterEventsList.Add(new HitterEventList("cruzr001", 7, 30.0, 4));
            bayview.HitterEventsList.Add(new HitterEventList("dawsj001", 8, 2.0, 2));

            HitterEventList found = viewModel.ReturnHittingEvent(bayview, 7);
            Assert.Equal("bakem001", found.Abbreviation);
            Assert.Equal("single", Helper.ReturnHitType(found.HitType));
            Assert.Contains(Helper.ReturnHitType(4), new[] { "homer", "home run" });
            Assert.Equal("hit", Helper.ReturnHitType(0));

            // No named hit in the inning: the placeholder the recap reads as "nobody to name".
            HitterEventList none = viewModel.ReturnHittingEvent(bayview, 3);
            Assert.Equal("", none.Abbreviation);
            Assert.Equal(3, none.Inning);
        }

        [Fact]
        public void NoneAllowedCountsInningsFromTheStartUntilOneIsAllowed()
        {
            TotalVariables viewModel = Game(new int?[] { 0, 0, 0, 0, 0, 0, 1, 0, 0 }, new int?[] { 0, 0, 0, 0, 0, 0, 0, 0, null });
            TeamItem aurora = viewModel.TempTeams[1];
            aurora.Pitchers[0].Hits = 0;
            aurora.Pitchers[2].Walks = 1;
            aurora.Pitchers[6].Hits = 2;
            TeamItem bayview = viewModel.TempTeams[0];

            // Aurora's staff: hitless through 6 (an empty hit count is none), a walk in the 3rd.
            Assert.Equal(6, viewModel.NoneAllowed(true, false, 0, aurora));
            Assert.Equal(2, viewModel.NoneAllowed(true, true, 0, aurora));
            Assert.Equal(2, viewModel.NoneAllowed(true, false, 7, aurora));
            // Bayview did not pitch the bottom of the 9th: the count stops at 8.
            Assert.Equal(8, viewModel.NoneAllowed(true, false, 0, bayview));
        }

        [Fact]
        public void BestHitterPhraseReadsTheBattingLine()
        {
            TotalVariables viewModel = new TotalVariables();

            Assert.Equal(" 3 hits, including a double and a homer, and 4 RBIs",
                viewModel.ReturnBestHitterPhrase(new BattingLineItem(0, "Baker", 3, 1, 0, 1, 4, 0, 0, 0, 0), 1));
            Assert.Equal(" a homer and 2 RBIs",
                viewModel.ReturnBestHitterPhrase(new BattingLineItem(0, "Baker", 1, 0, 0, 1, 2, 0, 0, 0, 0), 1));
            Assert.Equal(" 2 hits, 1 RBI and 2 stolen bases",
                viewModel.ReturnBestHitterPhrase(new BattingLineItem(0, "Baker", 2, 0, 0, 0, 1, 2, 0, 0, 0), 1));
        }

        [Fact]
        public void TeamStringFitsTheSentenceAndKeepsOneFormPerRecap()
        {
            TeamItem aurora = new TeamItem { Abbr = "AUR", Name = "Aurora", NickName = "Comets" };

            Assert.Equal("the Comets", Helper.ReturnTeamString(aurora, "nickname", false, false));
            Assert.Equal("The Comets", Helper.ReturnTeamString(aurora, "nickname", false, true));
            Assert.Equal("Comets", Helper.ReturnTeamString(aurora, "nickname", true, false));
            Assert.Equal("Comets", Helper.ReturnTeamString(aurora, "nickname", true, true));
            Assert.Equal("Aurora", Helper.ReturnTeamString(aurora, "city", false, true));
            Assert.Equal("Aurora", Helper.ReturnTeamString(aurora, "city", true, false));

            // Within one recap a team keeps its form; a new recap ("") draws again.
            bool sawCity = false;
            bool sawNickname = false;
            for (int recap = 0; recap < 60; recap++)
            {
                Assert.Equal("", StringHelper.ReturnTeamStringState(""));
                string state = StringHelper.ReturnTeamStringState("AUR");
                Assert.Equal(state, StringHelper.ReturnTeamStringState("AUR"));
                sawCity |= state == "city";
                sawNickname |= state == "nickname";
            }
            Assert.True(sawCity && sawNickname);
        }

        [Fact]
        public void ManagerIsTheGameLogNameInAnAsPlayedSeasonAndTheClubsOtherwise()
        {
            TotalVariables viewModel = Game(new int?[] { 1, 0, 0, 0, 0, 0, 0, 0, 0 }, new int?[] { 0, 0, 0, 0, 0, 0, 0, 0, null });
            StringHelper.ReturnTeamStringState("");
            string generic = viewModel.ReturnManagerName(viewModel.TempTeams[1]);
            Assert.Contains(generic, new[] { "the Aurora manager", "the Aurora skipper", "the Comets manager", "the Comets skipper" });

            viewModel.Statistics.AsPlayed = true;
            viewModel.Statistics.Games.Add(Played("BAY", "AUR", 0, 0, false));
            viewModel.Statistics.CurrentGame = 0;
            Assert.EndsWith("Al Skipper", viewModel.ReturnManagerName(viewModel.TempTeams[1]));
            Assert.EndsWith("Bob Manager", viewModel.ReturnManagerName(viewModel.TempTeams[0]));
        }

        [Fact]
        public void InsuranceRunsAreTheWinnersRunsAfterTheDecisiveInning()
        {
            // Aurora leads for good from the 5th, adds 1 in the 7th and 2 in the 8th; Bayview's
            // two in the 9th make the margin 2, so the insurance was needed.
            TotalVariables viewModel = Game(new int?[] { 1, 0, 0, 1, 0, 0, 0, 0, 2 }, new int?[] { 0, 1, 0, 0, 2, 0, 1, 2, null });
            TeamItem aurora = viewModel.TempTeams[1];
            TeamItem bayview = viewModel.TempTeams[0];
            StringHelper.ReturnTeamStringState("");
            int decisive = viewModel.DecisiveInning(aurora, bayview);
            Assert.Equal(5, decisive);

            string phrase = viewModel.ReturnInsuranceRunPhrase(aurora, bayview, decisive);
            Assert.StartsWith(Helper.ReturnTeamString(aurora, StringHelper.ReturnTeamStringState("AUR"), false, true), phrase);
            Assert.Contains("3 insurance runs in the 7th and 8th", phrase);
            Assert.True(phrase.Contains("needed every one") || phrase.Contains("proved to be the difference"));
            Assert.EndsWith(". ", phrase);

            // Nothing scored after the go-ahead inning.
            Assert.Equal("", viewModel.ReturnInsuranceRunPhrase(aurora, bayview, 8));
        }

        [Fact]
        public void StartingPitcherPhraseTellsTheStartersLine()
        {
            TotalVariables viewModel = Game(new int?[] { 0, 0, 1, 0, 0, 0, 0, 0, 0 }, new int?[] { 0, 2, 0, 0, 0, 0, 0, 0, null });
            TeamItem aurora = viewModel.TempTeams[1];
            TeamItem bayview = viewModel.TempTeams[0];
            StringHelper.ReturnTeamStringState("");
            aurora.PitchingList.Add(new PitchingListItem { Name = "Cruz", StartInning = 0, Innings = 8, RunsAllowed = 1, HitsAllowed = 4, StrikeOutsAllowed = 7 });
            aurora.PitchingList.Add(new PitchingListItem { Name = "Ford", StartInning = 8, Innings = 1 });

            string phrase = viewModel.ReturnStartingPitcherPhrase(aurora, bayview);
            Assert.StartsWith("Cruz ", phrase);
            Assert.Contains("1 run", phrase);
            Assert.Contains("8 ", phrase);
            Assert.EndsWith(" 7", phrase);

            // Alone on the mound: a complete game, or the shutout when Bayview did not score.
            aurora.PitchingList.RemoveAt(1);
            string completeGame = viewModel.ReturnStartingPitcherPhrase(aurora, bayview);
            Assert.True(completeGame.Contains("went the distance, ") || completeGame.Contains("pitched a complete game, "));
            aurora.PitchingList[0].RunsAllowed = 0;
            Assert.Contains("a 4-hit shutout", viewModel.ReturnStartingPitcherPhrase(aurora, bayview));
        }

        [Fact]
        public void LosingHitterPhraseNamesTheLosersBestHitterWhenOneStandsOut()
        {
            TotalVariables viewModel = Game(new int?[] { 0, 0, 3, 0, 0, 0, 0, 0, 0 }, new int?[] { 0, 2, 0, 0, 0, 0, 0, 2, null });
            TeamItem bayview = viewModel.TempTeams[0];
            StringHelper.ReturnTeamStringState("");
            bayview.Hitters.Add(new BattingLineItem(0, "Ellis", 1, 0, 0, 0, 0, 0, 0, 0, 0));
            bayview.Hitters.Add(new BattingLineItem(0, "Dawson", 2, 0, 0, 1, 3, 0, 0, 0, 0));

            string phrase = viewModel.ReturnLosingHitterPhrase(bayview);
            Assert.Contains("Dawson", phrase);
            Assert.DoesNotContain("Ellis", phrase);
            Assert.Contains(" 2 hits, including a homer, and 3 RBIs", phrase);
            Assert.EndsWith(".", phrase);

            // A single apiece is nothing to write about.
            bayview.Hitters.RemoveAt(1);
            Assert.Equal("", viewModel.ReturnLosingHitterPhrase(bayview));
        }

        [Fact]
        public void SeriesStatusCountsOnlyTheGamesOfThisSeries()
        {
            SeasonClass season = new SeasonClass();
            season.Teams.Add(new SeasonClass.Team("AUR", "Aurora", "Comets", 0, 0, "AL", "E"));
            season.Teams.Add(new SeasonClass.Team("BAY", "Bayview", "Gulls", 0, 0, "AL", "E"));
            season.Games.Add(Played("BAY", "AUR", 5, 1, true));   // an earlier series
            season.Games.Add(Played("AUR", "CDF", 2, 3, true));   // Aurora elsewhere in between
            season.Games.Add(Played("BAY", "AUR", 2, 4, true));
            season.Games.Add(Played("DUN", "CDF", 1, 0, true));   // other clubs: passed over
            season.Games.Add(Played("BAY", "AUR", 6, 3, true));
            season.Games.Add(Played("BAY", "AUR", 0, 0, false));  // the game being written up
            season.Games.Add(Played("BAY", "AUR", 0, 0, false));

            Assert.Contains(season.CurrentSeriesStatus(5), new[] { "The series is tied 1-1.", "The series is even at 1-1." });

            // Once SaveStatistics has put this game's score in, it counts too.
            season.Games[5].VisitorScore = 2;
            season.Games[5].HomeScore = 7;
            Assert.Contains(season.CurrentSeriesStatus(5), new[] { "Aurora leads the series 2-1.", "Aurora is ahead in the series 2-1." });
        }

        [Fact]
        public void RunsOverStreakSumTheTeamsLastCompletedGames()
        {
            SeasonClass season = new SeasonClass();
            SeasonClass.Team aurora = new SeasonClass.Team("AUR", "Aurora", "Comets", 0, 0, "AL", "E");
            season.Games.Add(Played("BAY", "AUR", 9, 0, true));
            season.Games.Add(Played("AUR", "CDF", 5, 2, true));
            season.Games.Add(Played("DUN", "CDF", 1, 0, true));
            season.Games.Add(Played("BAY", "AUR", 1, 4, true));
            season.Games.Add(Played("BAY", "AUR", 0, 0, false));

            Assert.Equal((9, 3), season.ReturnRunsScoredOverStreak(aurora, 2));
            // A losing streak is passed as a negative count.
            Assert.Equal((9, 12), season.ReturnRunsScoredOverStreak(aurora, -3));
        }
    }
}
