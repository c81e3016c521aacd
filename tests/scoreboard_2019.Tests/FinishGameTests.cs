using System.Linq;
using Xunit;

namespace scoreboard_2019.Tests
{
    public class FinishGameTests
    {
        /// <summary>
        /// Two teams as the window builds them, no season. visitorRuns[i] is what the visitor
        /// scored in inning i+1 (on the home team's line i), homeRuns[i] the home team's (on the
        /// visitor's line i); null is an inning not played.
        /// </summary>
        static TotalVariables Game(int?[] visitorRuns, int?[] homeRuns)
        {
            TotalVariables viewModel = new TotalVariables();
            viewModel.CurrentSeason = "";
            viewModel.TempTeams.Add(new TeamItem());
            viewModel.TempTeams.Add(new TeamItem());
            for (int i = 0; i < 9; i++)
            {
                viewModel.TempTeams[1].Pitchers[i].Runs = visitorRuns[i];
                viewModel.TempTeams[0].Pitchers[i].Runs = homeRuns[i];
            }
            viewModel.TempTeams[0].TotalRuns = visitorRuns.Sum();
            viewModel.TempTeams[1].TotalRuns = homeRuns.Sum();
            return viewModel;
        }

        static void Pitcher(TotalVariables viewModel, int team, int line, string name)
        {
            viewModel.TempTeams[team].Pitchers[line].Name = name;
            viewModel.TempTeams[team].Pitchers[line].Abbreviation = name.ToLower();
        }

        /// <summary>
        /// Home wins 4-3 without batting in the ninth. The home setup man blows a 2-1 lead in the
        /// sixth and is in the game when the home side retakes it in the eighth; the visitor's
        /// reliever blows the 3-2 lead there; the home closer holds 4-3 in the ninth.
        /// </summary>
        static TotalVariables LateComeback()
        {
            TotalVariables viewModel = Game(new int?[] { 1, 0, 0, 0, 0, 2, 0, 0, 0 },
                                            new int?[] { 0, 0, 2, 0, 0, 0, 0, 2, null });
            Pitcher(viewModel, 0, 0, "VisStart");
            Pitcher(viewModel, 0, 6, "VisRelief");
            Pitcher(viewModel, 1, 0, "HomeStart");
            Pitcher(viewModel, 1, 5, "HomeSetup");
            Pitcher(viewModel, 1, 8, "HomeCloser");
            return viewModel;
        }

        [Fact]
        public void FilledPitchingListGivesWinLossSaveAndBlownSaves()
        {
            TotalVariables viewModel = LateComeback();
            viewModel.TempTeams[1].Pitchers[5].Hits = 3;
            viewModel.TempTeams[1].Pitchers[6].Hits = 1;
            viewModel.TempTeams[1].Pitchers[6].Walks = 2;
            viewModel.TempTeams[1].Pitchers[7].StrikeOuts = 2;
            viewModel.TempTeams[1].Pitchers[5].EarnedRuns = 1;
            // Left over from an earlier box score: filling starts again.
            viewModel.TempTeams[1].PitchingList.Add(new PitchingListItem() { Name = "Old" });

            viewModel.FillPitchingStats();
            int rows = viewModel.PitchingStateDecisions();

            var visitor = viewModel.TempTeams[0].PitchingList;
            var home = viewModel.TempTeams[1].PitchingList;
            Assert.Equal(new[] { "VisStart", "VisRelief" }, visitor.Select(p => p.Name));
            Assert.Equal(new[] { "HomeStart", "HomeSetup", "HomeCloser" }, home.Select(p => p.Name));
            Assert.Equal(new[] { 0, 5, 8 }, home.Select(p => p.StartInning));
            Assert.Equal(3, rows);
            // The bottom of the ninth was not played, so the visitor's reliever has 2 innings.
            Assert.Equal(new[] { 6, 2 }, visitor.Select(p => p.Innings));
            Assert.Equal(new[] { 2, 2 }, visitor.Select(p => p.RunsAllowed));
            Assert.Equal(new[] { 5, 3, 1 }, home.Select(p => p.Innings));
            Assert.Equal(new[] { 1, 2, 0 }, home.Select(p => p.RunsAllowed));
            Assert.Equal((3 + 1, 2, 2, 1), (home[1].HitsAllowed, home[1].WalksAllowed, home[1].StrikeOutsAllowed, home[1].EarnedRunsAllowed));

            Assert.True(home[1].Win && home[1].BlownSave);
            Assert.True(visitor[1].Loss && visitor[1].BlownSave);
            Assert.True(home[2].Save);
            Assert.False(visitor[0].Win || visitor[0].Loss || home[0].Win || home[0].Loss);
            Assert.False(home.Any(p => p.Hold) || visitor.Any(p => p.Hold));
        }

        /// <summary>
        /// Visitor wins 6-0 with three pitchers: the starter's 4 innings are too few for the win,
        /// which passes to the next man, and the last man's 3 innings earn a save without a save
        /// situation. The home team batted in the ninth, so that inning counts.
        /// </summary>
        [Fact]
        public void ShortStarterPassesWinAndLongRelieverSaves()
        {
            TotalVariables viewModel = Game(new int?[] { 6, 0, 0, 0, 0, 0, 0, 0, 0 },
                                            new int?[] { 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            Pitcher(viewModel, 0, 0, "VS");
            Pitcher(viewModel, 0, 4, "VR");
            Pitcher(viewModel, 0, 6, "VL");
            Pitcher(viewModel, 1, 0, "HS");

            viewModel.FillPitchingStats();
            viewModel.PitchingStateDecisions();

            var visitor = viewModel.TempTeams[0].PitchingList;
            Assert.Equal(new[] { 4, 2, 3 }, visitor.Select(p => p.Innings));
            Assert.Equal(new[] { false, true, false }, visitor.Select(p => p.Win));
            Assert.True(visitor[2].Save);
            Assert.Equal(9, viewModel.TempTeams[1].PitchingList.Single().Innings);
            Assert.True(viewModel.TempTeams[1].PitchingList[0].Loss);
        }

        /// <summary>
        /// The recap rates the starters (PitchingList[0] of each side) and keeps the hitter with
        /// the highest score.
        /// </summary>
        [Fact]
        public void RecapRatesStartersAndPicksBestHitter()
        {
            TotalVariables viewModel = LateComeback();
            viewModel.FillPitchingStats();

            // 6 innings, 2 runs: 24 - 6; 5 innings, 1 run: 20 - 3.
            Assert.Equal(18, viewModel.DeterminePitcherEffectiveness(viewModel.TempTeams[0].PitchingList[0]));
            Assert.Equal(17, viewModel.DeterminePitcherEffectiveness(viewModel.TempTeams[1].PitchingList[0]));

            var hitters = new[]
            {
                new BattingLineItem(1, "Singles", 3, 0, 0, 0, 0, 1, 0, 0, 0),   // 6 + 2
                new BattingLineItem(1, "Slugger", 1, 0, 0, 1, 2, 0, 0, 0, 0),   // 2 + 8 + 10
                new BattingLineItem(1, "Gapper", 2, 1, 0, 0, 1, 0, 0, 0, 0),    // 4 + 5 + 5
            };
            Assert.Equal(new[] { 8, 20, 14 }, hitters.Select(viewModel.DetermineBestHitter));
        }

        /// <summary>
        /// Lines naming no player, or recording nothing at all, go; a batter with only a walk
        /// (as SaveStatistics adds them) stays.
        /// </summary>
        [Fact]
        public void RemoveBadBatterDataKeepsOnlyBattersWhoDidSomething()
        {
            TeamItem team = new TeamItem();
            team.Hitters.Add(new BattingLineItem(0, "No Player", 1, 0, 0, 0, 0, 0, 0, 0, 0));
            team.Hitters.Add(new BattingLineItem(0, "Bench", 0, 0, 0, 0, 0, 0, 0, 0, 0) { Abbreviation = "bench" });
            team.Hitters.Add(new BattingLineItem(0, "Walker", 0, 0, 0, 0, 0, 0, 1, 0, 0) { Abbreviation = "walker" });
            team.Hitters.Add(new BattingLineItem(0, "Stealer", 0, 0, 0, 0, 0, 1, 0, 0, 0) { Abbreviation = "stealer" });
            team.Hitters.Add(new BattingLineItem(0, "Bench 2", 0, 0, 0, 0, 0, 0, 0, 0, 0) { Abbreviation = "bench2" });

            Helper.RemoveBadBatterData(team);

            Assert.Equal(new[] { "walker", "stealer" }, team.Hitters.Select(h => h.Abbreviation));
        }
    }
}
