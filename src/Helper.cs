using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace scoreboard_2019
{
    /// <summary>
    /// Text and lookup helpers shared by the box score, recap, ticker and headline writers.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// One generator for the whole program, so that quick successive picks differ.
        /// </summary>
        public static Random rnd = new Random();

        /// <summary>
        /// 1 gives "1st", 2 "2nd", 3 "3rd", 11 to 13 "11th" to "13th", 22 "22nd".
        /// </summary>
        public static string Ordinal(int number)
        {
            if (number % 100 >= 11 && number % 100 <= 13)
            {
                return number + "th";
            }
            switch (number % 10)
            {
                case 1: return number + "st";
                case 2: return number + "nd";
                case 3: return number + "rd";
                default: return number + "th";
            }
        }

        /// <summary>
        /// Possessive form: "Baker" gives "Baker's", "Comets" gives "Comets'".
        /// </summary>
        public static string Apos(string name)
        {
            if (string.IsNullOrEmpty(name)) { return name; }
            return name.EndsWith("s") ? name + "'" : name + "'s";
        }

        public static string FirstCharToUpper(string s)
        {
            if (string.IsNullOrEmpty(s)) { return s; }
            return char.ToUpper(s[0]) + s.Substring(1);
        }

        /// <summary>
        /// Runs of white space become one space, and the ends are trimmed.
        /// </summary>
        public static string NormalizeWhiteSpace(string s)
        {
            if (s == null) { return s; }
            return Regex.Replace(s, @"\s+", " ").Trim();
        }

        /// <summary>
        /// The last ", " becomes " and ": "2 2B, 1 3B, " gives "2 2B, 1 3B and ".
        /// </summary>
        public static string ReplaceCommaWithAnd(string s)
        {
            int last = s.LastIndexOf(", ");
            if (last < 0) { return s; }
            return s.Substring(0, last) + " and " + s.Substring(last + 2);
        }

        /// <summary>
        /// One of the choices at random; a choice listed twice is twice as likely.
        /// </summary>
        public static string ReturnRandomString(params string[] choices)
        {
            if (choices == null || choices.Length == 0) { return ""; }
            return choices[rnd.Next(choices.Length)];
        }

        /// <summary>
        /// 1 and "run" give "1 run", 3 give "3 runs"; an empty count counts as 0.
        /// </summary>
        public static string ReturnSingularOrPlural(int? count, string noun)
        {
            int number = count ?? 0;
            return number + " " + (number == 1 ? noun : noun + "s");
        }

        public static void Shuffle<T>(IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = rnd.Next(i + 1);
                T temp = list[i];
                list[i] = list[j];
                list[j] = temp;
            }
        }

        /// <summary>
        /// Breaks the text into lines of at most width characters at spaces; a word longer than
        /// the width stands on its own line. Existing line breaks are kept.
        /// </summary>
        public static string Wrap(string text, int width)
        {
            if (string.IsNullOrEmpty(text)) { return text; }
            List<string> lines = new List<string>();
            foreach (string paragraph in text.Split('\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    if (line.Length > 0 && line.Length + 1 + word.Length > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = line.Length > 0 ? line + " " + word : word;
                    }
                }
                lines.Add(line);
            }
            return string.Join("\n", lines);
        }

        /// <summary>
        /// The team's logo in folder: "AUR2031.png" for that one season comes before the team's
        /// usual "AUR.png"; null when neither is there.
        /// </summary>
        public static string FindImageFile(string folder, string teamAbbr, string year)
        {
            string seasonFile = System.IO.Path.Combine(folder, teamAbbr + year + ".png");
            if (System.IO.File.Exists(seasonFile))
            {
                return seasonFile;
            }
            string teamFile = System.IO.Path.Combine(folder, teamAbbr + ".png");
            if (System.IO.File.Exists(teamFile))
            {
                return teamFile;
            }
            return null;
        }

        /// <summary>
        /// Drops the hitter lines that name no player or record nothing at all, so the box score
        /// and the season totals see only the batters who took part; SaveStatistics adds back,
        /// with their counts, the batters it later hands a walk, strikeout, run or error.
        /// </summary>
        public static void RemoveBadBatterData(TeamItem team)
        {
            for (int i = team.Hitters.Count - 1; i >= 0; i--)
            {
                BattingLineItem h = team.Hitters[i];
                if (string.IsNullOrEmpty(h.Abbreviation) || (h.Hits == 0 && h.Doubles == 0 && h.Triples == 0 && h.HRs == 0 && h.RBIs == 0 && h.SBs == 0
                    && h.batterWalks == 0 && h.batterStrikeOuts == 0 && h.batterRuns == 0 && h.batterErrors == 0))
                {
                    team.Hitters.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The noun for a HitterEventList.HitType, as in "Baker's homer in the 4th": 1 single, 2
        /// double, 3 triple, 4 homer or home run; 0 (the swings UpdatePull2 records) and any other
        /// code give "hit".
        /// </summary>
        public static string ReturnHitType(int hitType)
        {
            switch (hitType)
            {
                case 1: return "single";
                case 2: return "double";
                case 3: return "triple";
                case 4: return ReturnRandomString(new string[] { "homer", "home run" });
                default: return "hit";
            }
        }

        /// <summary>
        /// The park of a Retrosheet park code as (park name, sponsored name), from a small table of
        /// the major-league parks of recent seasons; a park without a sponsor gives its name twice.
        /// The year is not consulted, so the sponsored name is the park's latest. An unknown code
        /// gives the code itself for both.
        /// </summary>
        public static (string, string) ReturnPark(string parkID, int year)
        {
            switch (parkID)
            {
                case "ANA01": return ("Angel Stadium", "Angel Stadium of Anaheim");
                case "ARL02": return ("Rangers Ballpark in Arlington", "Globe Life Park in Arlington");
                case "ARL03": return ("Globe Life Field", "Globe Life Field");
                case "ATL02": return ("Turner Field", "Turner Field");
                case "ATL03": return ("Truist Park", "Truist Park");
                case "BAL12": return ("Oriole Park at Camden Yards", "Oriole Park at Camden Yards");
                case "BOS07": return ("Fenway Park", "Fenway Park");
                case "CHI11": return ("Wrigley Field", "Wrigley Field");
                case "CHI12": return ("Comiskey Park", "Guaranteed Rate Field");
                case "CIN09": return ("Great American Ball Park", "Great American Ball Park");
                case "CLE08": return ("Jacobs Field", "Progressive Field");
                case "DEN02": return ("Coors Field", "Coors Field");
                case "DET05": return ("Comerica Park", "Comerica Park");
                case "HOU03": return ("Minute Maid Park", "Minute Maid Park");
                case "KAN06": return ("Kauffman Stadium", "Kauffman Stadium");
                case "LOS03": return ("Dodger Stadium", "Dodger Stadium");
                case "MIA02": return ("Marlins Park", "loanDepot park");
                case "MIL06": return ("Miller Park", "American Family Field");
                case "MIN04": return ("Target Field", "Target Field");
                case "NYC20": return ("Citi Field", "Citi Field");
                case "NYC21": return ("Yankee Stadium", "Yankee Stadium");
                case "OAK01": return ("Oakland Coliseum", "RingCentral Coliseum");
                case "PHI13": return ("Citizens Bank Park", "Citizens Bank Park");
                case "PHO01": return ("Bank One Ballpark", "Chase Field");
                case "PIT08": return ("PNC Park", "PNC Park");
                case "SAN02": return ("Petco Park", "Petco Park");
                case "SEA03": return ("Safeco Field", "T-Mobile Park");
                case "SFO03": return ("Pacific Bell Park", "Oracle Park");
                case "STL10": return ("Busch Stadium", "Busch Stadium");
                case "STP01": return ("Tropicana Field", "Tropicana Field");
                case "TOR02": return ("SkyDome", "Rogers Centre");
                case "WAS11": return ("Nationals Park", "Nationals Park");
                default: return (parkID, parkID);
            }
        }

        /// <summary>
        /// The team's colours for the HTML box score as "#RRGGBB": Item1 the text colour of the
        /// team's header row, Item2 its background. Keyed by Retrosheet team code; the year is not
        /// used, and a team not listed gets white on grey.
        /// </summary>
        public static (string, string) ReturnTeamColor(string teamAbbr, int year)
        {
            switch (teamAbbr)
            {
                case "ANA": return ("#FFFFFF", "#BA0021");
                case "ARI": return ("#E3D4AD", "#A71930");
                case "ATL": return ("#FFFFFF", "#13274F");
                case "BAL": return ("#000000", "#DF4601");
                case "BOS": return ("#FFFFFF", "#BD3039");
                case "CHA": return ("#C4CED4", "#27251F");
                case "CHN": return ("#FFFFFF", "#0E3386");
                case "CIN": return ("#FFFFFF", "#C6011F");
                case "CLE": return ("#FFFFFF", "#00385D");
                case "COL": return ("#C4CED4", "#333366");
                case "DET": return ("#FA4616", "#0C2340");
                case "HOU": return ("#EB6E1F", "#002D62");
                case "KCA": return ("#BD9B60", "#004687");
                case "LAN": return ("#FFFFFF", "#005A9C");
                case "MIA": return ("#00A3E0", "#000000");
                case "MIL": return ("#FFC52F", "#12284B");
                case "MIN": return ("#FFFFFF", "#002B5C");
                case "NYA": return ("#FFFFFF", "#0C2340");
                case "NYN": return ("#FF5910", "#002D72");
                case "OAK": return ("#EFB21E", "#003831");
                case "PHI": return ("#FFFFFF", "#E81828");
                case "PIT": return ("#FDB827", "#27251F");
                case "SDN": return ("#FFC425", "#2F241D");
                case "SEA": return ("#C4CED4", "#0C2C56");
                case "SFN": return ("#FD5A1E", "#27251F");
                case "SLN": return ("#FFFFFF", "#C41E3A");
                case "TBA": return ("#8FBCE6", "#092C5C");
                case "TEX": return ("#FFFFFF", "#003278");
                case "TOR": return ("#FFFFFF", "#134A8E");
                case "WAS": return ("#FFFFFF", "#AB0003");
                default: return ("#FFFFFF", "#444444");
            }
        }

        /// <summary>
        /// The team's nickname in that year from CurrentNames.csv in the program's data folder
        /// (Documents\Scoreboard_Data, where season creation keeps it): the line whose team id is
        /// teamAbbr and whose first and last dates take in the year (an empty last date is still
        /// current). "" when the file or such a line is missing; the recap then names the city.
        /// </summary>
        public static string ReturnTeamNickname(string teamAbbr, string year)
        {
            string fileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Scoreboard_Data", "CurrentNames.csv");
            if (!System.IO.File.Exists(fileName))
            {
                return "";
            }

            // Dates are m/d/yyyy; only the year counts, as in SeasonClass.CreateTeams.
            foreach (string line in System.IO.File.ReadAllLines(fileName))
            {
                string[] items = line.Split(',');
                if (items[1] == teamAbbr)
                {
                    int firstYear = Int32.Parse(items[7].Split('/')[2]);
                    int lastYear = items[8] == "" ? 3000 : Int32.Parse(items[8].Split('/')[2]);
                    if (firstYear <= Int32.Parse(year) && Int32.Parse(year) <= lastYear)
                    {
                        return items[5];
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Names a team in a recap sentence. state (from StringHelper.ReturnTeamStringState) is the
        /// form this recap uses for the team: "nickname", or else the city (team.Name), which
        /// never takes an article. b1: the name stands before a noun, without an article ("the
        /// Comets offense", "Comets fans"); b2: it opens a sentence, so the article is "The". So
        /// the nickname form gives "the Comets", "The Comets" or "Comets", the city "Aurora".
        /// </summary>
        public static string ReturnTeamString(TeamItem team, string state, bool b1, bool b2)
        {
            if (state != "nickname")
            {
                return team.Name;
            }
            if (b1)
            {
                return team.NickName;
            }
            return (b2 ? "The " : "the ") + team.NickName;
        }

        /// <summary>
        /// "today" for a day game ("D") and "tonight" for any other value, to be followed by "'s
        /// game"; callers upper-case it where it starts a line.
        /// </summary>
        public static string ReturnTimeOfDay(string dayOrNight)
        {
            return dayOrNight == "D" ? "today" : "tonight";
        }

        /// <summary>
        /// The home team's chance of winning (0 to 1) when the top (half 0) or the bottom (half 1)
        /// of the inning is next and the home team leads by runDifference (negative when behind).
        /// Each half-inning left scores 0 runs 73% of the time, 1 run 14.5%, 2 runs 6.5%, 3 runs 3%,
        /// 4 runs 1.5% and 5 runs 1.5%; a game still tied after the last inning goes to the home team
        /// 52% of the time. Tied at the start this gives just over .5; a lead weighs more the fewer
        /// innings are left.
        /// </summary>
        public static double WinState(int half, int inning, int runDifference)
        {
            double[] halfInning = { .73, .145, .065, .03, .015, .015 };
            // The bottom of the inning is always still to come; extra innings count as the ninth.
            int lastInning = Math.Max(9, inning);
            int visitorHalves = lastInning - inning + (half == 0 ? 1 : 0);
            int homeHalves = lastInning - inning + 1;

            double[] RunsIn(int halves)
            {
                double[] runs = { 1 };
                for (int h = 0; h < halves; h++)
                {
                    double[] next = new double[runs.Length + halfInning.Length - 1];
                    for (int r = 0; r < runs.Length; r++)
                    {
                        for (int s = 0; s < halfInning.Length; s++)
                        {
                            next[r + s] += runs[r] * halfInning[s];
                        }
                    }
                    runs = next;
                }
                return runs;
            }

            double[] visitorRuns = RunsIn(visitorHalves);
            double[] homeRuns = RunsIn(homeHalves);
            double win = 0;
            for (int v = 0; v < visitorRuns.Length; v++)
            {
                for (int h = 0; h < homeRuns.Length; h++)
                {
                    int lead = runDifference + h - v;
                    if (lead > 0)
                    {
                        win += visitorRuns[v] * homeRuns[h];
                    }
                    else if (lead == 0)
                    {
                        win += visitorRuns[v] * homeRuns[h] * .52;
                    }
                }
            }
            return win;
        }
    }

    public static class StringHelper
    {
        /// <summary>
        /// The form each team has in the recap being written, by abbreviation.
        /// </summary>
        private static Dictionary<string, string> teamStringStates = new Dictionary<string, string>();

        /// <summary>
        /// The form Helper.ReturnTeamString gives the team in the recap being written: "city" or
        /// "nickname", drawn at random the first time the team is asked for and kept after that,
        /// so one recap names a club the same way throughout and the next may not. An empty
        /// abbreviation starts a new recap (BoxScoreParagraphs asks for "" before its team
        /// phrases): every choice is forgotten and "" comes back.
        /// </summary>
        public static string ReturnTeamStringState(string teamAbbr)
        {
            if (teamAbbr == "")
            {
                teamStringStates.Clear();
                return "";
            }
            if (!teamStringStates.ContainsKey(teamAbbr))
            {
                teamStringStates[teamAbbr] = Helper.ReturnRandomString(new string[] { "city", "nickname" });
            }
            return teamStringStates[teamAbbr];
        }
    }
}
