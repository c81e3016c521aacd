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

        public static void RemoveBadBatterData(TeamItem team)
        {
            throw new NotImplementedException();
        }

        public static string ReturnHitType(int hitType)
        {
            throw new NotImplementedException();
        }

        public static (string, string) ReturnPark(string parkID, int year)
        {
            throw new NotImplementedException();
        }

        public static (string, string) ReturnTeamColor(string teamAbbr, int year)
        {
            throw new NotImplementedException();
        }

        public static string ReturnTeamNickname(string teamAbbr, string year)
        {
            throw new NotImplementedException();
        }

        public static string ReturnTeamString(TeamItem team, string state, bool b1, bool b2)
        {
            throw new NotImplementedException();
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
        public static string ReturnTeamStringState(string teamAbbr)
        {
            throw new NotImplementedException();
        }
    }
}
