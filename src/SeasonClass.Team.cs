/*
 * Holds one club's season data as a set of notifying properties: identity strings, won-lost
 * record, batting totals, pitching totals, and the same pitching totals split between starters and
 * relievers. Every property stores its private field and then raises OnPropertyChanged from
 * Notifier with its own name, so bound views refresh on each assignment. The class computes
 * nothing. Rates such as PCT, AVG and ERA are stored as given, so whoever changes the underlying
 * counts must set them too. The constructor fills identity, wins, losses and starting defaults.
 */
using System;
using System.Collections.Generic;

namespace scoreboard_2019
{
    public partial class SeasonClass
    {
        /// <summary>
        /// One club of the season with its record, batting and pitching totals; FullTeamName is the
        /// name the main window's team boxes select by.
        /// </summary>
        [Serializable]
        public class Team : Notifier
        {
            /// <summary>
            /// Each lowercase field backs the property with the same letters in mixed case. The
            /// fields hold the values, so code inside the class that writes a field directly skips
            /// the change notification.
            /// </summary>
            private string abbreviation, city, nickname, fullteamname, league, division, image;
            /// <summary>
            /// Every property below follows this pattern: assign, then raise OnPropertyChanged with
            /// the name as a string literal. The literal must match the property name exactly or a
            /// binding on it will not refresh, and the event is raised even when the new value
            /// equals the old one.
            /// </summary>
            public string Abbreviation { get => abbreviation; set { abbreviation = value; OnPropertyChanged("Abbreviation"); } }
            public string City { get => city; set { city = value; OnPropertyChanged("City"); } }
            public string NickName { get => nickname; set { nickname = value; OnPropertyChanged("NickName"); } }
            public string FullTeamName { get => fullteamname; set { fullteamname = value; OnPropertyChanged("FullTeamName"); } }
            public string League { get => league; set { league = value; OnPropertyChanged("League"); } }
            public string Division { get => division; set { division = value; OnPropertyChanged("Division"); } }
            public string Image { get => image; set { image = value; OnPropertyChanged("Image"); } }

            // Record.
            private int wins, losses, teamgames, homewins, homelosses, visitorwins, visitorlosses, onerunwins, onerunlosses, extrawins, extralosses, streak;
            /// <summary>
            /// Stored, not derived: nothing here recomputes PCT from Wins and Losses, so changing
            /// either leaves PCT stale until it is set as well.
            /// </summary>
            private float pct;
            /// <summary>
            /// Replacing Last10 raises a notification, but Enqueue and Dequeue on the queue do not,
            /// since Queue&lt;T&gt; has no change events. A view showing it refreshes only when the
            /// whole queue is reassigned.
            /// </summary>
            private Queue<bool> last10;
            public int Wins { get => wins; set { wins = value; OnPropertyChanged("Wins"); } }
            public int Losses { get => losses; set { losses = value; OnPropertyChanged("Losses"); } }
            public int TeamGames { get => teamgames; set { teamgames = value; OnPropertyChanged("TeamGames"); } }
            public int HomeWins { get => homewins; set { homewins = value; OnPropertyChanged("HomeWins"); } }
            public int HomeLosses { get => homelosses; set { homelosses = value; OnPropertyChanged("HomeLosses"); } }
            public int VisitorWins { get => visitorwins; set { visitorwins = value; OnPropertyChanged("VisitorWins"); } }
            public int VisitorLosses { get => visitorlosses; set { visitorlosses = value; OnPropertyChanged("VisitorLosses"); } }
            public int OneRunWins { get => onerunwins; set { onerunwins = value; OnPropertyChanged("OneRunWins"); } }
            public int OneRunLosses { get => onerunlosses; set { onerunlosses = value; OnPropertyChanged("OneRunLosses"); } }
            public int ExtraWins { get => extrawins; set { extrawins = value; OnPropertyChanged("ExtraWins"); } }
            public int ExtraLosses { get => extralosses; set { extralosses = value; OnPropertyChanged("ExtraLosses"); } }
            /// <summary>
            /// Signed: TeamStatePhrase reads a value above 4 as a hot run and below -4 as a slump,
            /// so a positive value counts wins in a row and a negative one losses.
            /// </summary>
            public int Streak { get => streak; set { streak = value; OnPropertyChanged("Streak"); } }
            public float PCT { get => pct; set { pct = value; OnPropertyChanged("PCT"); } }
            public Queue<bool> Last10 { get => last10; set { last10 = value; OnPropertyChanged("Last10"); } }

            // Batting.
            private int atbats, runs, hits, doubles, triples, homeruns, rbis, sbs, walks, strikeouts;
            /// <summary>
            /// AVG and RunsPerGame, like PCT, are stored as set; no member ties them to Hits,
            /// AtBats, Runs or TeamGames.
            /// </summary>
            private double avg, runspergame;
            /// <summary>
            /// Unlike its neighbours, OBP is nullable, so any reader must handle null if it is ever
            /// set back to null.
            /// </summary>
            private double? obp;
            public int AtBats { get => atbats; set { atbats = value; OnPropertyChanged("AtBats"); } }
            public int Runs { get => runs; set { runs = value; OnPropertyChanged("Runs"); } }
            public int Hits { get => hits; set { hits = value; OnPropertyChanged("Hits"); } }
            public int Doubles { get => doubles; set { doubles = value; OnPropertyChanged("Doubles"); } }
            public int Triples { get => triples; set { triples = value; OnPropertyChanged("Triples"); } }
            public int HomeRuns { get => homeruns; set { homeruns = value; OnPropertyChanged("HomeRuns"); } }
            public int RBIs { get => rbis; set { rbis = value; OnPropertyChanged("RBIs"); } }
            public int SBs { get => sbs; set { sbs = value; OnPropertyChanged("SBs"); } }
            public int Walks { get => walks; set { walks = value; OnPropertyChanged("Walks"); } }
            public int StrikeOuts { get => strikeouts; set { strikeouts = value; OnPropertyChanged("StrikeOuts"); } }
            public double AVG { get => avg; set { avg = value; OnPropertyChanged("AVG"); } }
            public double? OBP { get => obp; set { obp = value; OnPropertyChanged("OBP"); } }
            public double RunsPerGame { get => runspergame; set { runspergame = value; OnPropertyChanged("RunsPerGame"); } }

            // Pitching.
            private int inningspitched, runsallowed, earnedrunsallowed, hitsallowed, walksallowed, strikeoutsallowed, completegames, shutouts, saves, blownsaves;
            /// <summary>
            /// The only nullable pitching total; the starter and reliever home-run counts below are
            /// plain ints that default to 0.
            /// </summary>
            private int? homerunsallowed;
            private float era;
            public int InningsPitched { get => inningspitched; set { inningspitched = value; OnPropertyChanged("InningsPitched"); } }
            public int RunsAllowed { get => runsallowed; set { runsallowed = value; OnPropertyChanged("RunsAllowed"); } }
            public int EarnedRunsAllowed { get => earnedrunsallowed; set { earnedrunsallowed = value; OnPropertyChanged("EarnedRunsAllowed"); } }
            public int HitsAllowed { get => hitsallowed; set { hitsallowed = value; OnPropertyChanged("HitsAllowed"); } }
            public int WalksAllowed { get => walksallowed; set { walksallowed = value; OnPropertyChanged("WalksAllowed"); } }
            public int StrikeOutsAllowed { get => strikeoutsallowed; set { strikeoutsallowed = value; OnPropertyChanged("StrikeOutsAllowed"); } }
            public int? HomeRunsAllowed { get => homerunsallowed; set { homerunsallowed = value; OnPropertyChanged("HomeRunsAllowed"); } }
            public int CompleteGames { get => completegames; set { completegames = value; OnPropertyChanged("CompleteGames"); } }
            public int ShutOuts { get => shutouts; set { shutouts = value; OnPropertyChanged("ShutOuts"); } }
            public int Saves { get => saves; set { saves = value; OnPropertyChanged("Saves"); } }
            public int BlownSaves { get => blownsaves; set { blownsaves = value; OnPropertyChanged("BlownSaves"); } }
            /// <summary>
            /// Stored as a float, like the starter and relief ERAs, and not recomputed here from
            /// EarnedRunsAllowed and InningsPitched.
            /// </summary>
            public float ERA { get => era; set { era = value; OnPropertyChanged("ERA"); } }

            // Starters.
            private int startinnings, startrunsallowed, startearnedruns, starthitsallowed, startwalksallowed, startstrikeoutsallowed, starthomerunsallowed, startwins, startlosses;
            private float startera;
            /// <summary>
            /// Starter and reliever figures are kept apart from the overall pitching totals above.
            /// Nothing in the class checks that the two splits add up to those totals, so each
            /// group must be updated on its own.
            /// </summary>
            public int StartInnings { get => startinnings; set { startinnings = value; OnPropertyChanged("StartInnings"); } }
            public int StartRunsAllowed { get => startrunsallowed; set { startrunsallowed = value; OnPropertyChanged("StartRunsAllowed"); } }
            public int StartEarnedRuns { get => startearnedruns; set { startearnedruns = value; OnPropertyChanged("StartEarnedRuns"); } }
            public int StartHitsAllowed { get => starthitsallowed; set { starthitsallowed = value; OnPropertyChanged("StartHitsAllowed"); } }
            public int StartWalksAllowed { get => startwalksallowed; set { startwalksallowed = value; OnPropertyChanged("StartWalksAllowed"); } }
            public int StartStrikeOutsAllowed { get => startstrikeoutsallowed; set { startstrikeoutsallowed = value; OnPropertyChanged("StartStrikeOutsAllowed"); } }
            public int StartHomeRunsAllowed { get => starthomerunsallowed; set { starthomerunsallowed = value; OnPropertyChanged("StartHomeRunsAllowed"); } }
            public int StartWins { get => startwins; set { startwins = value; OnPropertyChanged("StartWins"); } }
            public int StartLosses { get => startlosses; set { startlosses = value; OnPropertyChanged("StartLosses"); } }
            public float StartERA { get => startera; set { startera = value; OnPropertyChanged("StartERA"); } }

            // Relievers.
            private int reliefinnings, reliefrunsallowed, reliefearnedruns, reliefhitsallowed, reliefwalksallowed, reliefstrikeoutsallowed, reliefhomerunsallowed, reliefwins, relieflosses;
            private float reliefera;
            public int ReliefInnings { get => reliefinnings; set { reliefinnings = value; OnPropertyChanged("ReliefInnings"); } }
            public int ReliefRunsAllowed { get => reliefrunsallowed; set { reliefrunsallowed = value; OnPropertyChanged("ReliefRunsAllowed"); } }
            public int ReliefEarnedRuns { get => reliefearnedruns; set { reliefearnedruns = value; OnPropertyChanged("ReliefEarnedRuns"); } }
            public int ReliefHitsAllowed { get => reliefhitsallowed; set { reliefhitsallowed = value; OnPropertyChanged("ReliefHitsAllowed"); } }
            public int ReliefWalksAllowed { get => reliefwalksallowed; set { reliefwalksallowed = value; OnPropertyChanged("ReliefWalksAllowed"); } }
            public int ReliefStrikeOutsAllowed { get => reliefstrikeoutsallowed; set { reliefstrikeoutsallowed = value; OnPropertyChanged("ReliefStrikeOutsAllowed"); } }
            public int ReliefHomeRunsAllowed { get => reliefhomerunsallowed; set { reliefhomerunsallowed = value; OnPropertyChanged("ReliefHomeRunsAllowed"); } }
            public int ReliefWins { get => reliefwins; set { reliefwins = value; OnPropertyChanged("ReliefWins"); } }
            public int ReliefLosses { get => relieflosses; set { relieflosses = value; OnPropertyChanged("ReliefLosses"); } }
            public float ReliefERA { get => reliefera; set { reliefera = value; OnPropertyChanged("ReliefERA"); } }

            /// <summary>
            /// FullTeamName starts as the city; CreateTeams appends the league letter when two clubs
            /// share a city. OBP and HomeRunsAllowed start at 0, since SaveStatistics only updates
            /// them when they already have a value.
            /// </summary>
            public Team(string Abbreviation, string City, string NickName, int Wins, int Losses, string League, string Division)
            {
                // Assignments go through the properties, so each one raises its notification. The
                // parameters share the property names, hence the this. prefix to reach the
                // properties rather than the parameters.
                this.Abbreviation = Abbreviation;
                this.City = City;
                this.NickName = NickName;
                // Only Wins and Losses come from the caller; every other count stays at the int
                // default of 0, and PCT is not computed from them.
                this.Wins = Wins;
                this.Losses = Losses;
                this.League = League;
                this.Division = Division;
                this.FullTeamName = City;
                // A fresh empty queue, so Last10 is never null on a new team and each team gets
                // its own queue rather than a shared one.
                this.Last10 = new Queue<bool>();
                this.OBP = 0;
                this.HomeRunsAllowed = 0;
            }
        }
    }
}
