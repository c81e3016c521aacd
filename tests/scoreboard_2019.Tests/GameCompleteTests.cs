/*
 * Checks CheckGameComplete on games built by NineInnings, where both teams have all nine inning
 * lines at 0 and only the totals differ. A home lead after nine ends the game. A tie does not, and
 * it also appends a tenth line to both teams' Pitchers.
 */
using Xunit;

namespace scoreboard_2019.Tests
{
    public class GameCompleteTests
    {
        /// <summary>
        /// Nine scoreless innings for both teams, then the given totals: TempTeams[0] is the
        /// visitor, TempTeams[1] the home team.
        /// </summary>
        static TotalVariables NineInnings(int visitorRuns, int homeRuns)
        {
            TotalVariables viewModel = new TotalVariables();
            viewModel.TempTeams.Add(new TeamItem());
            viewModel.TempTeams.Add(new TeamItem());
            for (int i = 0; i < 9; i++)
            {
                viewModel.TempTeams[0].Pitchers[i].Runs = 0;
                viewModel.TempTeams[1].Pitchers[i].Runs = 0;
            }
            // The score lives only in these totals, so a 4-4 tie has every inning line at 0.
            viewModel.TempTeams[0].TotalRuns = visitorRuns;
            viewModel.TempTeams[1].TotalRuns = homeRuns;
            return viewModel;
        }

        [Fact]
        public void HomeLeadAfterNineIsComplete()
        {
            Assert.True(NineInnings(2, 3).CheckGameComplete());
        }

        [Fact]
        public void TieAfterNineAddsTenthInningForBoth()
        {
            TotalVariables viewModel = NineInnings(4, 4);

            Assert.False(viewModel.CheckGameComplete());
            Assert.Equal(10, viewModel.TempTeams[0].Pitchers.Count);
            Assert.Equal(10, viewModel.TempTeams[1].Pitchers.Count);
            // The added line is numbered 10, and its Runs stays null, which marks an inning not
            // yet played.
            Assert.Equal(10, viewModel.TempTeams[1].Pitchers[9].Inning);
            Assert.Null(viewModel.TempTeams[1].Pitchers[9].Runs);
        }
    }
}
