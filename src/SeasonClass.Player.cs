/*
 * Holds one player of the season roster: his identity strings, the batting and pitching totals
 * built up over the replay, stored rate figures, the Retrosheet weights and the actual season
 * figures. Every property raises PropertyChanged through Notifier, so the bound grids and tooltips
 * refresh when a value changes. The Serializable attribute lets the whole record be serialised
 * with the season. The constructor sets only the identity fields and four counters; everything
 * else keeps its type's default until other code assigns it.
 */
using System;

namespace scoreboard_2019
{
    public partial class SeasonClass
    {
        /// <summary>
        /// One rostered player (or a team's OTHERS/PITCHER pseudo-player) with the replay totals and,
        /// when hits are tracked, the Retrosheet weights and actual season figures.
        /// </summary>
        [Serializable]
        public class Player : Notifier
        {
            /// <summary>
            /// Abbreviation alone does not identify a player. The OTHERS and PITCHER pseudo-players
            /// exist for each team, so ReturnWhoisHotStatistic matches on Abbreviation and Team
            /// together.
            /// </summary>
            private string abbreviation, team, firstname, lastname, position, screenname;
            public string Abbreviation { get => abbreviation; set { abbreviation = value; OnPropertyChanged("Abbreviation"); } }
            public string Team { get => team; set { team = value; OnPropertyChanged("Team"); } }
            public string FirstName { get => firstname; set { firstname = value; OnPropertyChanged("FirstName"); } }
            public string LastName { get => lastname; set { lastname = value; OnPropertyChanged("LastName"); } }
            public string Position { get => position; set { position = value; OnPropertyChanged("Position"); } }
            public string ScreenName { get => screenname; set { screenname = value; OnPropertyChanged("ScreenName"); } }

            // Batting totals of the replay.
            private int abs, battinghits, doubles, triples, homeruns, rbis, sbs, totalbases, currenthittingstreak, longesthittingstreak;
            /// <summary>
            /// These four batting counts are nullable, unlike the other batting totals. The
            /// constructor starts three of them at 0, while RunsAsAHitter stays null until it is
            /// assigned.
            /// </summary>
            private int? runsasahitter, walksasahitter, strikeoutsasahitter, errorsasahitter;
            /// <summary>
            /// AVG and SLG are plain floats that start at 0, while OBP and OPS are nullable and
            /// start null, so an on-base figure that was never set reads null rather than 0.
            /// </summary>
            private float avg, slg;
            private float? obp, ops;
            public int ABs { get => abs; set { abs = value; OnPropertyChanged("ABs"); } }
            public int BattingHits { get => battinghits; set { battinghits = value; OnPropertyChanged("BattingHits"); } }
            public int Doubles { get => doubles; set { doubles = value; OnPropertyChanged("Doubles"); } }
            public int Triples { get => triples; set { triples = value; OnPropertyChanged("Triples"); } }
            public int HomeRuns { get => homeruns; set { homeruns = value; OnPropertyChanged("HomeRuns"); } }
            public int RBIs { get => rbis; set { rbis = value; OnPropertyChanged("RBIs"); } }
            public int SBs { get => sbs; set { sbs = value; OnPropertyChanged("SBs"); } }
            public int TotalBases { get => totalbases; set { totalbases = value; OnPropertyChanged("TotalBases"); } }
            /// <summary>
            /// OnPropertyChanged passes these names exactly as written, so a binding must use the
            /// lower-case first letter to match.
            /// </summary>
            public int currentHittingStreak { get => currenthittingstreak; set { currenthittingstreak = value; OnPropertyChanged("currentHittingStreak"); } }
            public int longestHittingStreak { get => longesthittingstreak; set { longesthittingstreak = value; OnPropertyChanged("longestHittingStreak"); } }
            public int? RunsAsAHitter { get => runsasahitter; set { runsasahitter = value; OnPropertyChanged("RunsAsAHitter"); } }
            public int? WalksAsAHitter { get => walksasahitter; set { walksasahitter = value; OnPropertyChanged("WalksAsAHitter"); } }
            public int? StrikeOutsAsAHitter { get => strikeoutsasahitter; set { strikeoutsasahitter = value; OnPropertyChanged("StrikeOutsAsAHitter"); } }
            public int? ErrorsAsAHitter { get => errorsasahitter; set { errorsasahitter = value; OnPropertyChanged("ErrorsAsAHitter"); } }
            public float AVG { get => avg; set { avg = value; OnPropertyChanged("AVG"); } }
            public float SLG { get => slg; set { slg = value; OnPropertyChanged("SLG"); } }
            public float? OBP { get => obp; set { obp = value; OnPropertyChanged("OBP"); } }
            public float? OPS { get => ops; set { ops = value; OnPropertyChanged("OPS"); } }

            // Weights drawn from the Retrosheet season; null when hits are not tracked.
            private double abfactor;
            /// <summary>
            /// ABFactor is a non-nullable double, so unlike the other weights it reads 0 rather
            /// than null in a season without Track Hits.
            /// </summary>
            private int? walkfactor, strikeoutfactor, runsfactor, hitsfactor, homerunfactor, errorsfromretro;
            public double ABFactor { get => abfactor; set { abfactor = value; OnPropertyChanged("ABFactor"); } }
            public int? WalkFactor { get => walkfactor; set { walkfactor = value; OnPropertyChanged("WalkFactor"); } }
            public int? StrikeOutFactor { get => strikeoutfactor; set { strikeoutfactor = value; OnPropertyChanged("StrikeOutFactor"); } }
            public int? RunsFactor { get => runsfactor; set { runsfactor = value; OnPropertyChanged("RunsFactor"); } }
            public int? HitsFactor { get => hitsfactor; set { hitsfactor = value; OnPropertyChanged("HitsFactor"); } }
            public int? HomeRunFactor { get => homerunfactor; set { homerunfactor = value; OnPropertyChanged("HomeRunFactor"); } }
            public int? ErrorsFromRetro { get => errorsfromretro; set { errorsfromretro = value; OnPropertyChanged("ErrorsFromRetro"); } }

            // Pitching totals of the replay.
            private int games, gamesstarted, completegames, shutouts, wins, losses, saves, holds, blownsaves, ip, pitchinghits, runsallowed, earnedrunsallowed, walks, strikeouts, runsupport;
            /// <summary>
            /// HomeRunsAllowed is the only nullable pitching total; the constructor sets it to 0 so
            /// it starts as a number like the others.
            /// </summary>
            private int? homerunsallowed;
            /// <summary>
            /// ERA, KDiv9, WDiv9 and WHIP are stored, not computed from the totals in this class.
            /// They change only when a caller assigns them after updating IP and the counts.
            /// </summary>
            private float era, kdiv9, wdiv9, whip;
            public int Games { get => games; set { games = value; OnPropertyChanged("Games"); } }
            public int GamesStarted { get => gamesstarted; set { gamesstarted = value; OnPropertyChanged("GamesStarted"); } }
            public int CompleteGames { get => completegames; set { completegames = value; OnPropertyChanged("CompleteGames"); } }
            public int ShutOuts { get => shutouts; set { shutouts = value; OnPropertyChanged("ShutOuts"); } }
            public int Wins { get => wins; set { wins = value; OnPropertyChanged("Wins"); } }
            public int Losses { get => losses; set { losses = value; OnPropertyChanged("Losses"); } }
            public int Saves { get => saves; set { saves = value; OnPropertyChanged("Saves"); } }
            public int Holds { get => holds; set { holds = value; OnPropertyChanged("Holds"); } }
            public int BlownSaves { get => blownsaves; set { blownsaves = value; OnPropertyChanged("BlownSaves"); } }
            /// <summary>
            /// IP holds whole numbers only, so it cannot carry a fractional inning directly.
            /// </summary>
            public int IP { get => ip; set { ip = value; OnPropertyChanged("IP"); } }
            /// <summary>
            /// PitchingHits is kept apart from BattingHits, so a player who both bats and pitches
            /// carries both totals in one record.
            /// </summary>
            public int PitchingHits { get => pitchinghits; set { pitchinghits = value; OnPropertyChanged("PitchingHits"); } }
            public int RunsAllowed { get => runsallowed; set { runsallowed = value; OnPropertyChanged("RunsAllowed"); } }
            public int EarnedRunsAllowed { get => earnedrunsallowed; set { earnedrunsallowed = value; OnPropertyChanged("EarnedRunsAllowed"); } }
            public int Walks { get => walks; set { walks = value; OnPropertyChanged("Walks"); } }
            public int Strikeouts { get => strikeouts; set { strikeouts = value; OnPropertyChanged("Strikeouts"); } }
            public int? HomeRunsAllowed { get => homerunsallowed; set { homerunsallowed = value; OnPropertyChanged("HomeRunsAllowed"); } }
            public int RunSupport { get => runsupport; set { runsupport = value; OnPropertyChanged("RunSupport"); } }
            public float ERA { get => era; set { era = value; OnPropertyChanged("ERA"); } }
            public float KDiv9 { get => kdiv9; set { kdiv9 = value; OnPropertyChanged("KDiv9"); } }
            public float WDiv9 { get => wdiv9; set { wdiv9 = value; OnPropertyChanged("WDiv9"); } }
            public float WHIP { get => whip; set { whip = value; OnPropertyChanged("WHIP"); } }

            // Actual season figures from Retrosheet, shown in the tooltips.
            private int? retroabs, retroruns, retrodoubles, retrotriples, retrorbis, retrosbs, retrowalks, retrostrikeouts;
            /// <summary>
            /// The actual batting figures here have no hits or home-run field.
            /// </summary>
            public int? RetroABs { get => retroabs; set { retroabs = value; OnPropertyChanged("RetroABs"); } }
            public int? RetroRuns { get => retroruns; set { retroruns = value; OnPropertyChanged("RetroRuns"); } }
            public int? RetroDoubles { get => retrodoubles; set { retrodoubles = value; OnPropertyChanged("RetroDoubles"); } }
            public int? RetroTriples { get => retrotriples; set { retrotriples = value; OnPropertyChanged("RetroTriples"); } }
            public int? RetroRBIs { get => retrorbis; set { retrorbis = value; OnPropertyChanged("RetroRBIs"); } }
            public int? RetroSBs { get => retrosbs; set { retrosbs = value; OnPropertyChanged("RetroSBs"); } }
            public int? RetroWalks { get => retrowalks; set { retrowalks = value; OnPropertyChanged("RetroWalks"); } }
            public int? RetroStrikeOuts { get => retrostrikeouts; set { retrostrikeouts = value; OnPropertyChanged("RetroStrikeOuts"); } }

            private int? retrowins, retrolosses, retrosaves, retrogames, retrostarts, retrocgs, retrooutspitched, retrohitsallowed, retrorunsallowed, retroearnedrunsallowed, retrowalksallowed, retrostrikeoutsallowed;
            public int? RetroWins { get => retrowins; set { retrowins = value; OnPropertyChanged("RetroWins"); } }
            public int? RetroLosses { get => retrolosses; set { retrolosses = value; OnPropertyChanged("RetroLosses"); } }
            public int? RetroSaves { get => retrosaves; set { retrosaves = value; OnPropertyChanged("RetroSaves"); } }
            public int? RetroGames { get => retrogames; set { retrogames = value; OnPropertyChanged("RetroGames"); } }
            public int? RetroStarts { get => retrostarts; set { retrostarts = value; OnPropertyChanged("RetroStarts"); } }
            public int? RetroCGs { get => retrocgs; set { retrocgs = value; OnPropertyChanged("RetroCGs"); } }
            public int? RetroOutsPitched { get => retrooutspitched; set { retrooutspitched = value; OnPropertyChanged("RetroOutsPitched"); } }
            public int? RetroHitsAllowed { get => retrohitsallowed; set { retrohitsallowed = value; OnPropertyChanged("RetroHitsAllowed"); } }
            public int? RetroRunsAllowed { get => retrorunsallowed; set { retrorunsallowed = value; OnPropertyChanged("RetroRunsAllowed"); } }
            public int? RetroEarnedRunsAllowed { get => retroearnedrunsallowed; set { retroearnedrunsallowed = value; OnPropertyChanged("RetroEarnedRunsAllowed"); } }
            public int? RetroWalksAllowed { get => retrowalksallowed; set { retrowalksallowed = value; OnPropertyChanged("RetroWalksAllowed"); } }
            public int? RetroStrikeOutsAllowed { get => retrostrikeoutsallowed; set { retrostrikeoutsallowed = value; OnPropertyChanged("RetroStrikeOutsAllowed"); } }

            /// <summary>
            /// The factors and Retro figures stay null until the Retrosheet import sets them, so a
            /// season without Track Hits has none. The hitter walk, strikeout and error counts start
            /// at 0 because SaveStatistics only adds to them, and the OBP sum casts the walks to float.
            /// </summary>
            public Player(string Abbreviation, string Team, string FirstName, string LastName, string Position, string ScreenName)
            {
                // Only the identity strings come from the arguments. The int totals and float
                // rates start at their default of 0, ready to be added to.
                this.Abbreviation = Abbreviation;
                this.Team = Team;
                this.FirstName = FirstName;
                this.LastName = LastName;
                this.Position = Position;
                this.ScreenName = ScreenName;
                // Adding to a null int? gives null, so if these started null, the first += would
                // leave them null for good.
                this.WalksAsAHitter = 0;
                this.StrikeOutsAsAHitter = 0;
                this.ErrorsAsAHitter = 0;
                // This is a pitching total set here with the hitter counts for the same reason:
                // additions to it would stay null if it began null.
                this.HomeRunsAllowed = 0;
            }
        }
    }
}
