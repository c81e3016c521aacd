using System;
using System.Collections.Generic;
using System.Linq;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {
        /// <summary>
        /// Rebuilds each team's PitchingList from its inning lines, the way PitchingStateDecisions
        /// counts them: one entry for every line that names a pitcher, StartInning the index of that
        /// line, and the totals of that line and the unnamed lines after it. An inning counts once
        /// its Runs is entered; an empty stat counts 0. Home runs are not kept by inning and stay 0.
        /// </summary>
        public void FillPitchingStats()
        {
            for (int t = 0; t < 2; t++)
            {
                TempTeams[t].PitchingList.Clear();
                PitchingListItem current = null;
                for (int i = 0; i < TempTeams[t].Pitchers.Count; i++)
                {
                    PitchingLineItem line = TempTeams[t].Pitchers[i];
                    if (line.Name != "")
                    {
                        current = new PitchingListItem() { Name = line.Name, StartInning = i };
                        TempTeams[t].PitchingList.Add(current);
                    }
                    // Lines before the first named one belong to nobody.
                    if (current != null)
                    {
                        if (line.Runs != null)
                        {
                            current.Innings++;
                        }
                        current.RunsAllowed += line.Runs ?? 0;
                        current.EarnedRunsAllowed += line.EarnedRuns ?? 0;
                        current.HitsAllowed += line.Hits ?? 0;
                        current.WalksAllowed += line.Walks ?? 0;
                        current.StrikeOutsAllowed += line.StrikeOuts ?? 0;
                    }
                }
            }
        }

        /// <summary>
        /// The inning in which Team took the lead for good, or 0 when it did not finish ahead. The
        /// game is replayed half-inning by half-inning (the visitor, TempTeams[0], bats first):
        /// Team's runs in an inning are in Opponent's Pitchers line and the reverse. A tie counts
        /// as losing the lead, so trailing 3-2, tied 4-4 in the top of the 8th and ahead 5-4 in
        /// the bottom gives the home side 8.
        /// </summary>
        public int DecisiveInning(TeamItem Team, TeamItem Opponent)
        {
            bool teamIsVisitor = Team == TempTeams[0];
            int teamRuns = 0;
            int opponentRuns = 0;
            int decisiveInning = 0;
            bool teamLeads = false;

            for (int i = 0; i < Team.Pitchers.Count(); i++)
            {
                for (int half = 0; half < 2; half++)
                {
                    if ((half == 0) == teamIsVisitor)
                    {
                        teamRuns = teamRuns + (Opponent.Pitchers[i].Runs ?? 0);
                        if (!teamLeads && teamRuns > opponentRuns)
                        {
                            teamLeads = true;
                            decisiveInning = i + 1;
                        }
                    }
                    else
                    {
                        opponentRuns = opponentRuns + (Team.Pitchers[i].Runs ?? 0);
                        if (opponentRuns >= teamRuns)
                        {
                            teamLeads = false;
                        }
                    }
                }
            }

            if (teamLeads)
            {
                return decisiveInning;
            }
            return 0;
        }

        /// <summary>
        /// The first hit of Team in the given inning that names a hitter (the swings UpdatePull2
        /// adds have an empty Abbreviation and are passed over). With none, a placeholder with an
        /// empty Abbreviation comes back, which the recap reads as "no hitter to name".
        /// </summary>
        public HitterEventList ReturnHittingEvent(TeamItem Team, int Inning)
        {
            foreach (HitterEventList hitterEvent in Team.HitterEventsList)
            {
                if (hitterEvent.Inning == Inning && hitterEvent.Abbreviation != "")
                {
                    return hitterEvent;
                }
            }
            return new HitterEventList("", Inning, 0.0, 0);
        }

        /// <summary>
        /// A clause on Team's starter (PitchingList[0]) for the lead, joined by the recap to
        /// " and [hitter] had ..." and " as [winner] defeated ...": "Cruz tossed 8 strong
        /// innings, allowing 1 run on 4 hits". A lone pitcher gets the complete game, or the
        /// shutout when Opponent did not score.
        /// </summary>
        public string ReturnStartingPitcherPhrase(TeamItem Team, TeamItem Opponent)
        {
            PitchingListItem starter = Team.PitchingList[0];
            string opponentName = Helper.ReturnTeamString(Opponent, StringHelper.ReturnTeamStringState(Opponent.Abbr), false, false);
            string linePhrase = Helper.ReturnSingularOrPlural(starter.RunsAllowed, "run") + " on " + Helper.ReturnSingularOrPlural(starter.HitsAllowed, "hit");
            string phrase;

            if (Team.PitchingList.Count() == 1 && starter.RunsAllowed == 0)
            {
                phrase = starter.Name + Helper.ReturnRandomString(new string[] { " tossed a ", " threw a ", " spun a " })
                    + (starter.HitsAllowed == 0 ? "no-hitter" : starter.HitsAllowed + "-hit shutout")
                    + Helper.ReturnRandomString(new string[] { "", " against " + opponentName });
            }
            else if (Team.PitchingList.Count() == 1)
            {
                phrase = starter.Name + Helper.ReturnRandomString(new string[] { " went the distance", " pitched a complete game" })
                    + Helper.ReturnRandomString(new string[] { ", allowing ", ", giving up " }) + linePhrase;
            }
            else
            {
                phrase = starter.Name + Helper.ReturnRandomString(new string[] {
                    Helper.ReturnRandomString(new string[] { " tossed ", " threw ", " pitched ", " worked " }) + starter.Innings
                        + Helper.ReturnRandomString(new string[] { " strong", " solid", "" }) + (starter.Innings == 1 ? " inning" : " innings")
                        + Helper.ReturnRandomString(new string[] { ", allowing ", ", giving up " }) + linePhrase,
                    " held " + opponentName + " to " + Helper.ReturnSingularOrPlural(starter.RunsAllowed, "run") + " over " + Helper.ReturnSingularOrPlural(starter.Innings, "inning")
                });
            }

            if (starter.StrikeOutsAllowed > 5)
            {
                phrase = phrase + Helper.ReturnRandomString(new string[] { ", striking out ", " while fanning " }) + starter.StrikeOutsAllowed;
            }
            return phrase;
        }

        /// <summary>
        /// The hitter's line for "[hitter] had ...": " 3 hits, including a double and a homer,
        /// and 4 RBIs", " a homer and 2 RBIs", " 2 hits and a stolen base". It starts with a space,
        /// since some callers add one and some do not (the recap normalises white space).
        /// PhraseType 1, the only kind the recap asks for, is this line.
        /// </summary>
        public string ReturnBestHitterPhrase(BattingLineItem Hitter, int PhraseType)
        {
            List<string> extraBaseHits = new List<string>();
            if (Hitter.Doubles > 0)
            {
                extraBaseHits.Add(Hitter.Doubles == 1 ? "a double" : Hitter.Doubles + " doubles");
            }
            if (Hitter.Triples > 0)
            {
                extraBaseHits.Add(Hitter.Triples == 1 ? "a triple" : Hitter.Triples + " triples");
            }
            if (Hitter.HRs > 0)
            {
                extraBaseHits.Add(Hitter.HRs == 1 ? "a homer" : Hitter.HRs + " homers");
            }

            List<string> others = new List<string>();
            if (Hitter.RBIs > 0)
            {
                others.Add(Helper.ReturnSingularOrPlural(Hitter.RBIs, "RBI"));
            }
            if (Hitter.SBs > 0)
            {
                others.Add(Hitter.SBs == 1 ? "a stolen base" : Hitter.SBs + " stolen bases");
            }

            // Extra-base hits are named within the hit count when there were other hits too.
            string hitsText = Helper.ReplaceCommaWithAnd(string.Join(", ", extraBaseHits));
            bool including = false;
            if (Hitter.Hits > Hitter.Doubles + Hitter.Triples + Hitter.HRs)
            {
                if (extraBaseHits.Count > 0)
                {
                    hitsText = Helper.ReturnSingularOrPlural(Hitter.Hits, "hit") + ", including " + hitsText;
                    including = true;
                }
                else
                {
                    hitsText = Helper.ReturnSingularOrPlural(Hitter.Hits, "hit");
                }
            }

            string phrase;
            if (others.Count == 0)
            {
                phrase = hitsText;
            }
            else if (hitsText == "")
            {
                phrase = Helper.ReplaceCommaWithAnd(string.Join(", ", others));
            }
            else if (including)
            {
                phrase = hitsText + ", and " + Helper.ReplaceCommaWithAnd(string.Join(", ", others));
            }
            else
            {
                phrase = Helper.ReplaceCommaWithAnd(hitsText + ", " + string.Join(", ", others));
            }
            return " " + phrase;
        }

        /// <summary>
        /// A word on where Team stands, put before its name in the result sentence (" first-place
        /// Aurora defeated ...", "the slumping Gulls"), or "" most of the time. The place in the
        /// division is only told against a team of the same division, where it is the race between
        /// the two; otherwise, now and then, a streak of five or more games.
        /// </summary>
        public string TeamStatePhrase(SeasonClass.Team Team, SeasonClass.Team Opponent)
        {
            string phrase = "";
            if (Team.League == Opponent.League && Team.Division == Opponent.Division)
            {
                phrase = Statistics.PlaceString(Statistics.ReturnPlace(Team.Abbreviation));
            }

            // As with PlaceString, only some of the time, so it does not repeat.
            if (phrase == "" && Helper.rnd.Next(10) < 3)
            {
                if (Team.Streak > 4)
                {
                    phrase = Helper.ReturnRandomString(new string[] { " red-hot ", " streaking " });
                }
                else if (Team.Streak < -4)
                {
                    phrase = Helper.ReturnRandomString(new string[] { " slumping ", " struggling ", " reeling " });
                }
            }
            return phrase;
        }

        /// <summary>
        /// Team's manager for "... caused some heartburn for [manager], but ...". As-played seasons
        /// have the names from the game log (visitorMgr for TempTeams[0], homeMgr for the home
        /// side), given alone or as "Comets manager Al Skipper". Without a name (a season that is
        /// not as-played) the manager is "the Comets manager" or "the Aurora skipper".
        /// </summary>
        public string ReturnManagerName(TeamItem Team)
        {
            string manager = null;
            if (Statistics.AsPlayed)
            {
                if (Team == TempTeams[0])
                {
                    manager = Statistics.Games[Statistics.CurrentGame].visitorMgr;
                }
                else
                {
                    manager = Statistics.Games[Statistics.CurrentGame].homeMgr;
                }
            }

            string teamName = Helper.ReturnTeamString(Team, StringHelper.ReturnTeamStringState(Team.Abbr), true, false);
            if (string.IsNullOrEmpty(manager))
            {
                return "the " + teamName + Helper.ReturnRandomString(new string[] { " manager", " skipper" });
            }
            return Helper.ReturnRandomString(new string[] { manager, teamName + " manager " + manager });
        }

        /// <summary>
        /// A sentence on the losing side's best hitter (by DetermineBestHitter, the first one on a
        /// tie): "For Bayview, Baker had 2 hits and 1 RBI in the loss." Nothing when no hitter
        /// reaches 7, the lowest mark the recap uses for the winners' hitters.
        /// </summary>
        public string ReturnLosingHitterPhrase(TeamItem Team)
        {
            BattingLineItem bestHitter = null;
            int bestStat = 0;
            foreach (BattingLineItem hitter in Team.Hitters)
            {
                int stat = DetermineBestHitter(hitter);
                if (stat > bestStat)
                {
                    bestHitter = hitter;
                    bestStat = stat;
                }
            }

            if (bestStat < 7)
            {
                return "";
            }

            string hitterLine = ReturnBestHitterPhrase(bestHitter, 1);
            return Helper.ReturnRandomString(new string[] {
                "For " + Helper.ReturnTeamString(Team, StringHelper.ReturnTeamStringState(Team.Abbr), false, false) + ", " + bestHitter.Name + " had" + hitterLine + " in the loss.",
                bestHitter.Name + Helper.ReturnRandomString(new string[] { " had", " collected" }) + hitterLine + " in a losing effort.",
                "In defeat, " + bestHitter.Name + " had" + hitterLine + " for " + Helper.ReturnTeamString(Team, StringHelper.ReturnTeamStringState(Team.Abbr), false, false) + "."
            });
        }

        /// <summary>
        /// The runs Winner added after taking the lead for good in inning Inning, as a sentence
        /// ending in ". " for the innings paragraph: "Aurora added 3 insurance runs in the 7th and
        /// 9th. " When they were as many as the final margin (Loser came back within them), it
        /// says they were needed. "" when Winner did not score after that inning.
        /// </summary>
        public string ReturnInsuranceRunPhrase(TeamItem Winner, TeamItem Loser, int Inning)
        {
            int insuranceRuns = 0;
            List<string> innings = new List<string>();
            // Loser's Pitchers line i holds what Winner scored in inning i + 1.
            for (int i = Inning; i < Loser.Pitchers.Count(); i++)
            {
                if (Loser.Pitchers[i].Runs > 0)
                {
                    insuranceRuns = insuranceRuns + Loser.Pitchers[i].Runs.Value;
                    innings.Add(Helper.Ordinal(i + 1));
                }
            }

            if (insuranceRuns == 0)
            {
                return "";
            }

            string phrase = Helper.ReturnTeamString(Winner, StringHelper.ReturnTeamStringState(Winner.Abbr), false, true)
                + Helper.ReturnRandomString(new string[] { " added ", " tacked on " })
                + Helper.ReturnSingularOrPlural(insuranceRuns, "insurance run") + " in the " + Helper.ReplaceCommaWithAnd(string.Join(", ", innings));
            if (Winner.TotalRuns - Loser.TotalRuns <= insuranceRuns)
            {
                phrase = phrase + Helper.ReturnRandomString(new string[] { ", and needed every one of them", ", which proved to be the difference" });
            }
            return phrase + ". ";
        }

        /// <summary>
        /// How many innings in a row, from the line score index fromInning on, Team's pitchers
        /// allowed none of what is asked: hits when countHits, walks when countWalks. The recap
        /// asks (true, false, 0): the innings from the first with no hit allowed, so 6 means a
        /// no-hit bid broken up in the 7th. Counting stops at the first inning not played (Runs
        /// null); an empty count of hits or walks is 0.
        /// </summary>
        public int NoneAllowed(bool countHits, bool countWalks, int fromInning, TeamItem Team)
        {
            int innings = 0;
            for (int i = fromInning; i < Team.Pitchers.Count(); i++)
            {
                if (Team.Pitchers[i].Runs == null)
                {
                    break;
                }
                if (countHits && (Team.Pitchers[i].Hits ?? 0) > 0)
                {
                    break;
                }
                if (countWalks && (Team.Pitchers[i].Walks ?? 0) > 0)
                {
                    break;
                }
                innings++;
            }
            return innings;
        }
    }
}
