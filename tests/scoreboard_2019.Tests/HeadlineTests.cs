/*
 * Checks how UpdateStandingsOverTime records each team's standing by date, and how SpecificEntry
 * finds it. Season builds four teams, two in the AL East and two in the NL West. Play adds a
 * completed game and sets the two teams' wins, losses and PCT as a saved game leaves them. Each
 * test plays a date's games and then takes that date's snapshot, so every snapshot reflects the
 * games played up to that date.
 */
using Xunit;

namespace scoreboard_2019.Tests
{
    public class HeadlineTests
    {
        /// <summary>
        /// The four teams of the sample season: two in the AL East, two in the NL West.
        /// </summary>
        static TotalVariables Season()
        {
            TotalVariables viewModel = new TotalVariables();
            viewModel.Statistics.AsPlayed = true;
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("AUR", "Aurora", "Comets", 0, 0, "AL", "E"));
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("BAY", "Bayview", "Gulls", 0, 0, "AL", "E"));
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("CDF", "Cedar Falls", "Lumberjacks", 0, 0, "NL", "W"));
            viewModel.Statistics.Teams.Add(new SeasonClass.Team("DUN", "Dunmore", "Miners", 0, 0, "NL", "W"));
            return viewModel;
        }

        /// <summary>
        /// A completed game with its score, and the two records as SaveStatistics leaves them.
        /// </summary>
        static void Play(TotalVariables viewModel, string date, string visitor, int visitorScore, string home, int homeScore)
        {
            SeasonClass.Game game = new SeasonClass.Game(date, visitor, "", home, "", "", "", "", "", "", "", "");
            game.VisitorScore = visitorScore;
            game.HomeScore = homeScore;
            game.Completed = true;
            viewModel.Statistics.Games.Add(game);

            foreach (SeasonClass.Team team in viewModel.Statistics.Teams)
            {
                if (team.Abbreviation == visitor || team.Abbreviation == home)
                {
                    // won is true for the visitor when it outscored the home team, and for the
                    // home team otherwise. In CDF 3 at AUR 5, CDF gets true == false, a loss, and
                    // AUR gets false == false, a win.
                    bool won = (team.Abbreviation == visitor) == (visitorScore > homeScore);
                    if (won) { team.Wins++; } else { team.Losses++; }
                    // PCT is recomputed from the running record, so Aurora at 1-1 gets 0.5.
                    team.PCT = (float)team.Wins / (float)(team.Wins + team.Losses);
                }
            }
        }

        static void AssertEntry(TotalVariables.StandingsOverTimeEntry entry, int place, float gamesBehind, int wins, int losses, string oppAbbr, int score, int oppScore)
        {
            Assert.NotNull(entry);
            Assert.Equal(place, entry.place);
            Assert.Equal(gamesBehind, entry.gamesBehind);
            Assert.Equal(wins, entry.wins);
            Assert.Equal(losses, entry.losses);
            Assert.Equal(oppAbbr, entry.oppAbbr);
            Assert.Equal(score, entry.score);
            Assert.Equal(oppScore, entry.oppScore);
        }

        [Fact]
        public void StandingsOverTwoDatesArePlacedWithinEachDivision()
        {
            TotalVariables viewModel = Season();

            // Day 1: Aurora beats Cedar Falls across the leagues; Bayview and Dunmore are idle.
            Play(viewModel, "20310401", "CDF", 3, "AUR", 5);
            viewModel.UpdateStandingsOverTime("20310401");

            // Day 2: Bayview beats Aurora, Cedar Falls beats Dunmore.
            Play(viewModel, "20310402", "AUR", 2, "BAY", 4);
            Play(viewModel, "20310402", "DUN", 1, "CDF", 7);
            viewModel.UpdateStandingsOverTime("20310402");

            // Two dates with four teams each give eight entries, so idle teams are recorded too.
            Assert.Equal(8, viewModel.StandingsOverTime.Count);

            // A leader's lead is a negative games behind; Cedar Falls (0-1) trails only Dunmore
            // (0-0), not the whole league.
            AssertEntry(viewModel.SpecificEntry("20310401", "AUR"), 1, -0.5f, 1, 0, "CDF", 5, 3);
            AssertEntry(viewModel.SpecificEntry("20310401", "BAY"), 2, 0.5f, 0, 0, null, 0, 0);
            AssertEntry(viewModel.SpecificEntry("20310401", "CDF"), 2, 0.5f, 0, 1, "AUR", 3, 5);
            AssertEntry(viewModel.SpecificEntry("20310401", "DUN"), 1, -0.5f, 0, 0, null, 0, 0);

            // Records carry over from day 1, while the opponent and scores come from that day's
            // game only.
            AssertEntry(viewModel.SpecificEntry("20310402", "AUR"), 2, 0.5f, 1, 1, "BAY", 2, 4);
            AssertEntry(viewModel.SpecificEntry("20310402", "BAY"), 1, -0.5f, 1, 0, "AUR", 4, 2);
            AssertEntry(viewModel.SpecificEntry("20310402", "CDF"), 1, -0.5f, 1, 1, "DUN", 7, 1);
            AssertEntry(viewModel.SpecificEntry("20310402", "DUN"), 2, 0.5f, 0, 1, "CDF", 1, 7);

            TotalVariables.StandingsOverTimeEntry entry = viewModel.SpecificEntry("20310402", "CDF");
            Assert.Equal("NL", entry.league);
            Assert.Equal("W", entry.division);
            // The yyyyMMdd date string becomes the entry's DateTime.
            Assert.Equal(new System.DateTime(2031, 4, 2), entry.dateOfEntry);
        }

        [Fact]
        public void SameDateTwiceKeepsOneSetAndMissingEntriesAreNull()
        {
            TotalVariables viewModel = Season();
            Play(viewModel, "20310401", "BAY", 3, "AUR", 5);

            // A second update for the same date does not add a second set of four entries.
            viewModel.UpdateStandingsOverTime("20310401");
            viewModel.UpdateStandingsOverTime("20310401");

            Assert.Equal(4, viewModel.StandingsOverTime.Count);
            // An unrecorded date and an unknown team both give null.
            Assert.Null(viewModel.SpecificEntry("20310331", "AUR"));
            Assert.Null(viewModel.SpecificEntry("20310401", "OLD"));
        }
    }
}
