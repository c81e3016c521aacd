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

        public static string FindImageFile(string folder, string teamAbbr, string year)
        {
            throw new NotImplementedException();
        }

        public static void RemoveBadBatterData(TeamItem team)
        {
            throw new NotImplementedException();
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

        public static (string, string) ReturnPark(string parkID, int year)
        {
            throw new NotImplementedException();
        }

        public static (string, string) ReturnTeamColor(string teamAbbr, int year)
        {
            throw new NotImplementedException();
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

        public static string ReturnTimeOfDay(string dayOrNight)
        {
            throw new NotImplementedException();
        }

        public static double WinState(int half, int inning, int runDifference)
        {
            throw new NotImplementedException();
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
