/*
 * Builds a two-row plain-text line score for the current game, one row per team in TempTeams. Each
 * row is the team label padded to 25 characters, then the inning runs in groups of three, then a
 * dash and the runs, hits and errors totals. Win-loss records come from the season standings
 * lookup and are added only when a season is loaded. A failed lookup shows a message box and
 * leaves the label unchanged.
 */
using System;
using System.Windows;

namespace scoreboard_2019 {
	public partial class TotalVariables : Notifier {

		public string TextLineScore() {
			int extraSpacing;
			string visWindWL = "";
			string homeWindWL = "";
			string runsPadding = "";
			string hitsPadding = "";
			string headerLines = "";
			// The record is added only when a season is loaded and the visitor has a name;
			// otherwise the bare names are used.
			if (CurrentSeason != "" && TempTeams[0].Name != "") {
				SeasonClass.Team visitTeam = Statistics.ReturnTeam(TempTeams[0].Abbr);
				SeasonClass.Team homeTeam = Statistics.ReturnTeam(TempTeams[1].Abbr);
				if (visitTeam != null && homeTeam != null) {
					visWindWL = TempTeams[0].Name + " (" + visitTeam.Wins.ToString() + "-" + visitTeam.Losses.ToString() + ")";
					homeWindWL = TempTeams[1].Name + " (" + homeTeam.Wins.ToString() + "-" + homeTeam.Losses.ToString() + ")";
				} else {
					// Both labels stay empty here unless a name over 25 characters is rebuilt
					// below.
					MessageBox.Show("Failure in Boxscore teams.", "Failure in Team Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			} else { //no winning/loss information needed or available
				visWindWL = TempTeams[0].Name;
				homeWindWL = TempTeams[1].Name;
			}
			// Names over 25 characters are cut to their first 24 and get no padding, so a label
			// with a record runs past 25 columns. Otherwise padding fills to 25: an 11-character
			// name plus " (10-5)" is 18 characters and gets 7 spaces, and Math.Max keeps the count
			// from going negative.
			if (TempTeams[0].Name.Length > 25) {
				extraSpacing = 0;
				if (CurrentSeason != "") {
					SeasonClass.Team visitTeam = Statistics.ReturnTeam(TempTeams[0].Abbr);
					if (visitTeam != null) {
						visWindWL = TempTeams[0].Name.Remove(24) + " (" + visitTeam.Wins.ToString() + "-" + visitTeam.Losses.ToString() + ")";
					} else {
						MessageBox.Show("Failure in Boxscore-Visitor teams.", "Failure in Team Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
					}
				} else {
					visWindWL = TempTeams[0].Name.Remove(24);
				}
			} else {
				extraSpacing = Math.Max(0, 25 - visWindWL.Length);
			}

			string output1 = "";
			output1 += visWindWL + new string(' ', extraSpacing);
			string visitPitcherStrings = "";
			string homePitcherStrings = "";

			//visitor
			for (int i = 0; i < TempTeams[1].Pitchers.Count; i++) {
				// Visitor innings come from the pitcher entries of TempTeams[1], one per index; a
				// null entry adds nothing, leaving only its trailing space.
				visitPitcherStrings += TempTeams[1].Pitchers[i].Runs + " ";
				// An extra space after every third entry splits the innings into groups of three.
				if (i % 3 == 2) {
					visitPitcherStrings += " ";
				}
			}
			// Totals under 10 get a leading space so one- and two-digit values line up: 7 becomes
			// " 7" and 12 stays "12".
			if (TempTeams[0].TotalRuns > 9) {
				runsPadding = "";
			} else {
				runsPadding = " ";
			}
			if (TempTeams[0].TotalHits > 9) {
				hitsPadding = "";
			} else {
				hitsPadding = " ";
			}

			output1 += visitPitcherStrings;
			output1 += "- " + runsPadding + TempTeams[0].TotalRuns + " " + hitsPadding + TempTeams[0].TotalHits + "  " + TempTeams[0].TotalErrors;
			output1 += "\n";
			if (TempTeams[1].Name.Length > 25) {
				extraSpacing = 0;
				SeasonClass.Team homeTeam = Statistics.ReturnTeam(TempTeams[1].Abbr);
				if (CurrentSeason != "") {
					if (homeTeam != null) {
						homeWindWL = TempTeams[1].Name.Remove(24) + " (" + homeTeam.Wins.ToString() + "-" + homeTeam.Losses.ToString() + ")";
					} else {
						MessageBox.Show("Failure in Boxscore-Home teams.", "Failure in Team Lookup", MessageBoxButton.OK, MessageBoxImage.Hand);
					}
				} else {
					homeWindWL = TempTeams[1].Name.Remove(24);
				}
			} else {
				extraSpacing = Math.Max(0, 25 - homeWindWL.Length);
			}
			output1 += homeWindWL + new string(' ', extraSpacing);

			//home

			for (int i = 0; i < TempTeams[0].Pitchers.Count; i++) {
				// The entry at index 8, the ninth, prints X when it is null and the game is
				// complete.
				if (TempTeams[0].Pitchers[i].Runs == null && i == 8 && CheckGameComplete()) {
					homePitcherStrings += "X ";
				} else {
					homePitcherStrings += TempTeams[0].Pitchers[i].Runs + " ";
				}
				if (i % 3 == 2) {
					homePitcherStrings += " ";
				}
			}

			if (TempTeams[1].TotalRuns > 9) {
				runsPadding = "";
			} else {
				runsPadding = " ";
			}
			if (TempTeams[1].TotalHits > 9) {
				hitsPadding = "";
			} else {
				hitsPadding = " ";
			}

			// Trailing spaces bring the home innings to the visitor's width so both totals columns
			// line up.
			if (homePitcherStrings.Length < visitPitcherStrings.Length) {
				for (int i = homePitcherStrings.Length; i < visitPitcherStrings.Length; i++) {
					homePitcherStrings += " ";
				}
			}
			output1 += homePitcherStrings;
			output1 += "- " + runsPadding + TempTeams[1].TotalRuns + " " + hitsPadding + TempTeams[1].TotalHits + "  " + TempTeams[1].TotalErrors;
			output1 += "\n\n";

			output1 = headerLines + output1;
			return output1;
		}


	}
}
