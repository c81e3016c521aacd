/*
 * Builds a two-column mini box score for each game of one league found in a day's tab-separated
 * results file, and returns it either as an HTML table row or as fixed-width plain text. Work
 * happens only when Statistics.AsPlayed is set. The file is chosen from Statistics.CurrentDate,
 * which is seeded from the last game when null, and the previous day's file is used when the
 * chosen day has no game for the league. All lines are then walked with one shared cursor that
 * consumes each game block in a fixed order of sections, and games alternate between two column
 * buffers by parity. At the end the buffers are joined side by side, as two table cells or as
 * 55-character padded text lines, so the file layout and the cursor arithmetic must always change
 * together.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace scoreboard_2019
{
    public partial class TotalVariables : Notifier
    {

        /// <summary>
        /// leagueToRead is compared as an exact, case-sensitive string with the third tab field of
        /// each GAME: line, and HTML selects markup rather than monospaced text. The result is the
        /// empty string when Statistics.AsPlayed is false, and also in text mode when neither the
        /// current nor the previous day's file can be used; in HTML mode that case gives a "No
        /// Games Scheduled." row instead. Numeric fields go through TryParse and become 0 when
        /// unreadable, but a line with too few tab fields or a block cut short ends in an index
        /// exception, not a partial result.
        /// </summary>
        public string ReadMiniBoxScore(string dateToRead, string leagueToRead, bool HTML)
        {
            // Two column buffers. Index 1 collects the odd-numbered games (1st, 3rd, ...) and
            // index 0 the even ones, because every append below targets iGameIndex % 2.
            string[] strToBeDisplayed = new string[2];
            // Set only by the final merge step or by the HTML no-games branch, so it stays empty
            // on every other path.
            string strValueToReturn = "";
            // These CSS fragments are spliced into the style attribute of every generated span, so
            // changing one restyles every game at once.
            string strFontForNormal = "font:14px verdana";
            string strFontForReallySmall = "font:9px verdana";
            string strFontForReallySmallPlus = "font: 10px verdana";
            // Used as the style of every table, so all of a game's tables share one width in HTML
            // mode.
            string strColumnWidth = "width=215px";
            // Spliced into the tag of the batting header row, which becomes a row tag carrying a
            // height attribute.
            string strFontForLine = "height=10px";
            // Set only when the previous day's file is also missing. It skips the whole read loop
            // and the merge step below.
            bool ExitEarly = false;
            // Becomes true when today's file holds at least one GAME: line for the requested
            // league; it decides nothing but whether to fall back one day.
            bool FirstGame = false;
            // set up some variables

            int iVisitorHitSum = 0;
            // Per-game batting totals for the visitor. They are zeroed at each matching GAME: line
            // and added to from every visitor batting row, then printed in the Totals row and
            // reused as the visitor's run total in the line score.
            int iVisitorRunSum = 0;
            int iVisitorRBISum = 0;
            int iVisitorAtBatSum = 0;

            // Home-side counterparts, with the same reset at each game and the same summing from
            // the home batting rows.
            int iHomeHitSum = 0;
            int iHomeRunSum = 0;
            int iHomeRBISum = 0;
            int iHomeAtBatSum = 0;


            // Width passed to Helper.Wrap for the date line and the note line in text mode. It
            // equals the width of a text pitching row, 32 + 4 + 3 + 3 + 4 + 3 + 3 = 52.
            int iBlankLineSize = 52;

            // In HTML mode each buffer opens its own floating div here; the matching closing tags
            // are appended once, after all games have been added.
            if (HTML)
            {
                strToBeDisplayed[0] = "<div style=\"float:left; width: 30%\">\r\n                               <!--Top Line-->";
                strToBeDisplayed[1] = "<div style=\"float:left; width: 30%\">\r\n                               <!--Top Line-->";
            }
            else
            {
                strToBeDisplayed[0] = "";
                strToBeDisplayed[1] = "";

            }

            // Holds the two line-score rows of the current game, visitor first and home second.
            // Each is split on tabs later to lay out the per-inning cells.
            String[] strthreeLineSummary = new string[2];
            // Heading line of the current game, shown right under the title: in a table row in
            // HTML, wrapped to iBlankLineSize in text.
            string strDate = "";
            // Nothing is produced unless Statistics.AsPlayed is true; otherwise control goes
            // straight to the return with an empty string.
            if (Statistics.AsPlayed)
            {
                // need to find the right date.
                // Largely just seeing if CurrentDate has a value or not, if it does not, we need
                // to estimate the last game
                if (Statistics.CurrentDate == null)
                {
                    // This writes into the shared Statistics object, so later callers see the
                    // seeded date. An empty Games collection would make the index -1 and the
                    // lookup fail.
                    Statistics.CurrentDate = Statistics.Games[Statistics.Games.Count() - 1].Date;
                }
                // DateTime.Parse uses the current culture and throws FormatException when the
                // stored date text can't be parsed.
                DateTime data = DateTime.Parse(Statistics.CurrentDate);
                // File names key on month and day only: Statistics.FileName, then two-digit month,
                // a hyphen and two-digit day, then .txt, inside DataPath.
                string readDate = data.ToString("MM-dd");
                // Text-mode rows of the batting table for the current game. Each entry starts as a
                // visitor half and gets the matching home half appended, so both teams print on
                // one line. The list is cleared at each new game.
                List<string> xVisitorList = new List<string>();
                // A missing file leaves FirstGame false, which sends control into the previous-day
                // fallback below.
                if (File.Exists(DataPath + "\\" + Statistics.FileName + readDate + ".txt"))
                {
                    String[] lines = File.ReadAllLines(DataPath + "\\" + Statistics.FileName + readDate + ".txt");

                    // Only a presence check: the scan goes on after a match and touches no other
                    // state. Any GAME: line with fewer than three tab fields throws here.
                    for (int i = 0; i < lines.Count(); i++)
                    {
                        if (lines[i].Contains("GAME:"))
                        {
                            string[] splitString = lines[i].Split('\t');
                            // The league must match exactly, including case and any surrounding
                            // whitespace in the field.
                            if (splitString[2] == leagueToRead)
                            {
                                FirstGame = true;
                            }
                        }
                    }
                }


                // Fallback when today has no file or no game for the league. The previous day's
                // file is used whenever it exists, with no check that it contains the league; if
                // it holds none, the walk below adds no game content and only the empty layout is
                // returned.
                if (!FirstGame)
                {
                    // no games today
                    // we need to retrieve yesterday's game
                    data = DateTime.Parse(Statistics.CurrentDate).AddDays(-1);
                    // AddDays handles month ends, so the first day of a month falls back to the
                    // last day of the month before.
                    readDate = data.ToString("MM-dd");
                    if (!File.Exists(DataPath + "\\" + Statistics.FileName + readDate + ".txt"))
                    {
                        // This is the only place ExitEarly is set. Text mode then returns an empty
                        // string, and HTML mode returns the no-games row.
                        ExitEarly = true;
                    }

                }
                // If FirstGame was true, readDate still names today's file; otherwise it names
                // yesterday's, which the check above has just found to exist.
                if (!ExitEarly)
                {
                    // The whole file is read at once and addressed by index. Every read below
                    // advances indexToRead, the single cursor, and each game block must leave it
                    // exactly on the next GAME: line or past the end.
                    String[] lines = File.ReadAllLines(DataPath + "\\" + Statistics.FileName + readDate + ".txt");


                    // Stays true after a matching game has been consumed until another GAME: line
                    // is seen, so it decides whether the line under the cursor is read as a game
                    // block or skipped.
                    bool leagueMatches = false;
                    int indexToRead = 0;

                    // Counts matching games from 1, and its parity picks the buffer: game 1 goes
                    // to buffer 1, game 2 to buffer 0, game 3 to buffer 1, and so on.
                    int iGameIndex = 0;

                    // Each pass either consumes one whole game block or steps one line. Lines
                    // before the first matching GAME: line, and all lines of other leagues, are
                    // skipped one at a time.
                    while (indexToRead < lines.Count())
                    {
                        // Only a GAME: line for the requested league resets per-game state; a
                        // GAME: line for another league just clears leagueMatches.
                        if (lines[indexToRead].Contains("GAME:"))
                        {
                            string[] splitString = lines[indexToRead].Split('\t');
                            if (splitString[2] == leagueToRead)
                            {
                                leagueMatches = true;
                                iGameIndex += 1; // add a game index when we read a new game.

                                // The sums and text rows start fresh for each game, because
                                // finished games are already held in the buffers, not in these
                                // variables.
                                iVisitorHitSum = 0;
                                iVisitorRunSum = 0;
                                iVisitorRBISum = 0;
                                iVisitorAtBatSum = 0;

                                iHomeHitSum = 0;
                                iHomeRunSum = 0;
                                iHomeRBISum = 0;
                                iHomeAtBatSum = 0;
                                xVisitorList.Clear();
                            }
                            else
                            {
                                leagueMatches = false;
                            }
                        }
                        if (leagueMatches)
                        {
                            // just going to put all this stuff in a loop and break when it is all read
                            for (bool done = false; done == false; done = true)
                            {
                                // The for loop around this body runs exactly once, since done is
                                // set only by its iterator after the first pass. This step moves
                                // from the GAME: line to the line holding the visitor and home
                                // names.
                                indexToRead++; //  index + 0 is time of game, but we don't need that right now.


                                // Field 0 is the visitor and field 1 the home team; a line with no
                                // tab throws on the home lookup. Both names are reused in the
                                // header, batting, line-score and pitching sections.
                                string visitor = lines[indexToRead].Split('\t')[0];
                                string home = lines[indexToRead].Split('\t')[1];
                                // The cursor now sits on the title line, which is shown bold in
                                // HTML and uppercased in text.
                                indexToRead++; // index + 1 is visitor + HOME names

                                // Both parity branches append the same content; only the target
                                // buffer, chosen by iGameIndex % 2, differs.
                                if (iGameIndex % 2 == 1)
                                {
                                    // Opens this game's title table; it is closed after the
                                    // heading row below.
                                    if (HTML)
                                    {
                                        // HACK TO MAKE OUR ODD and EVEN GAME 
                                        // USE DIFFERENT TABLES
                                        strToBeDisplayed[iGameIndex % 2] += "\r\n" +
                                                                              "                                                  <table bgcolor=\"#FFFFFF\"; cellspacing=\"1\"; style=\"" + strColumnWidth + "\">\r\n" +
                                                                              "                                                    <colgroup span=\"12\"></colgroup>\r\n" +
                                                                              "                                                    <tr bgcolor=\"#FFFFFF\">\r\n" +
                                                                              "                                                        <td align=\"left\"; colspan=\"12\"><span style=\"color:#000000; " + strFontForNormal + "\"><b>" + lines[indexToRead] + "</b></span></td>\r\n" +
                                                                              "                                                    </tr>\r\n" +
                                                                              "                                                   ";
                                    }
                                    else
                                    {
                                        // A title line that is exactly <tr> is left out of text
                                        // output, while HTML inserts the line as it stands.
                                        if (lines[indexToRead] != "<tr>")
                                        {
                                            // Uppercased title with a blank line before it and two
                                            // line breaks after it, which sets each game apart
                                            // inside its text column.
                                            strToBeDisplayed[iGameIndex % 2] += "\n" + lines[indexToRead].ToUpper() + "\n\n";
                                        }

                                    }
                                }
                                else
                                {
                                    // Same markup as in the odd-game branch, written into buffer
                                    // 0.
                                    if (HTML)
                                    {
                                        // HACK TO MAKE OUR ODD and EVEN GAME 
                                        // USE DIFFERENT TABLES
                                        strToBeDisplayed[iGameIndex % 2] += "\r\n" +
                                                                              "                                                  <table bgcolor=\"#FFFFFF\"; cellspacing=\"1\"; style=\"" + strColumnWidth + "\">\r\n" +
                                                                              "                                                    <colgroup span=\"12\"></colgroup>\r\n" +
                                                                              "                                                    <tr bgcolor=\"#FFFFFF\">\r\n" +
                                                                              "                                                        <td align=\"left\"; colspan=\"12\"><span style=\"color:#000000; " + strFontForNormal + "\"><b>" + lines[indexToRead] + "</b></span></td>\r\n" +
                                                                              "                                                    </tr>\r\n" +
                                                                              "                                                   ";
                                    }
                                    else
                                    {
                                        // Same <tr> filter as in the odd-game branch.
                                        if (lines[indexToRead] != "<tr>")
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += "\n" + lines[indexToRead].ToUpper() + "\n\n";
                                        }

                                    }
                                }

                                // The line after the title is stepped over without being read.
                                indexToRead++; // skip winning pitcher and save data, goes <tr>
                                indexToRead++; // <tr>
                                // First line-score row, used for the visitor's line after the
                                // batting table.
                                strthreeLineSummary[0] = lines[indexToRead];
                                indexToRead++;
                                // Second line-score row, used for the home team's line.
                                strthreeLineSummary[1] = lines[indexToRead];
                                indexToRead++;
                                // Heading line of the game; the cursor is left on it until after
                                // the output below.
                                strDate = lines[indexToRead];

                                // HTML closes the title table with the heading row, then opens the
                                // batting table with a header row that gives each team name 6 of
                                // the 12 columns.
                                if (HTML)
                                {
                                    strToBeDisplayed[iGameIndex % 2] += " <tr>\r\n" +
                                                                          "                                                    <td colspan=\"12\"; align=\"left\"><span style=\"color:#000000; " + strFontForReallySmallPlus + ";\">" + strDate + "</span></td>\r\n" +
                                                                          "                                                         \r\n" +
                                                                          "                                                </tr></table>";


                                    // The batting table has 12 columns, 6 per team: a 2-column
                                    // name cell and four 1-column stat cells for each side.
                                    strToBeDisplayed[iGameIndex % 2] += "<table bgcolor=\"#FFFFFF\"; cellspacing=\"1\"; style=\"" + strColumnWidth + "\">\r\n" +
                                                                         "                                                    <colgroup span=\"12\"></colgroup><tr>\r\n" +
                                                                         "                                                    <td colspan=\"6\"; align=\"left\"><span style=\"color:#000000; " + strFontForReallySmall + ";\"><b>" + visitor.ToUpper() + "<b></span></td>\r\n" +
                                                                         "                                                    <td colspan=\"6\"; align=\"left\"><span style=\"color:#000000; " + strFontForReallySmall + ";\"><b>" + home.ToUpper() + "<b></span></td>\r\n" +
                                                                         "                                                </tr>";

                                }
                                else
                                {
                                    // puts "date" which is more than any of the lines above (which have maybe about 27 characters)
                                    // so we can tab everything, and then add in the top line.
                                    strToBeDisplayed[iGameIndex % 2] += Helper.Wrap(strDate, iBlankLineSize) + "\n";
                                    // Each team name is left-aligned in 27 characters, so the home
                                    // name starts at the same offset as the home batting half,
                                    // which follows a 25-character visitor half and a two-space
                                    // gap.
                                    string leftMiniBoxLine = string.Format("{0,-" + 27 + "}" + "{1,-" + 27 + "}", visitor.ToUpper(), home.ToUpper());
                                    strToBeDisplayed[iGameIndex % 2] += "\n" + leftMiniBoxLine + "\n";

                                }
                                // The cursor moves to the line with the visitor and home batter
                                // counts.
                                indexToRead++;

                                if (HTML)
                                {
                                    // HTML header row: an empty name cell and the ab, r, h and bi
                                    // labels for the visitor; the next string adds the same labels
                                    // for home and closes the row.
                                    strToBeDisplayed[iGameIndex % 2] += "<tr " + strFontForLine + ">\r\n" +
                                                                          "                                            <td colspan=\"2\"; align=\"left\"><span style=\"color:#000000; " + strFontForReallySmall + ";\"></span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style=\"color:#000000; " + strFontForReallySmall + ";\">ab</span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style=\"color:#000000; " + strFontForReallySmall + ";\">r</span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style=\"color:#000000; " + strFontForReallySmall + ";\">h</span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style=\"color:#000000; " + strFontForReallySmall + ";\">bi</span></td>\r\n" +
                                                                          "                                          ";
                                    strToBeDisplayed[iGameIndex % 2] += "\r\n" +
                                                                          "                                            <td colspan=\"2\"; align=\"left\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"></span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">ab</span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">r</span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">h</span></td>\r\n" +
                                                                          "                                            <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">bi</span></td>\r\n" +
                                                                          "                                            </tr>\r\n" +
                                                                          "                                          ";
                                }
                                else
                                {

                                    // The 11-character label is right-aligned in 25 characters, so
                                    // it ends under the last stat column of a 25-character visitor
                                    // half (13 name + 4 × 3 stats). The second copy, in 27
                                    // characters, adds the two-space gap before the home half.
                                    string secLine = string.Format((("{0," + 25 + "}")+"{1,"+27+"}"), "ab  r  h bi", "ab  r  h bi");
                                    strToBeDisplayed[iGameIndex % 2] += secLine + "\n";
                                }
                                // all the info we need is on the next line.
                                string infoLine = lines[indexToRead];

                                string[] batterSubStatsVisit;
                                // Visitor and home batter counts are tab fields 0 and 1. An
                                // unparseable count becomes 0, and that team then shows no batting
                                // rows.
                                Int32.TryParse(infoLine.Split('\t')[0], out int iVisitStats);
                                Int32.TryParse(infoLine.Split('\t')[1], out int iHomeStats);
                                // The loop runs max(V, H) times so the longer lineup is shown in
                                // full while the shorter side is padded.
                                int iTeamMaxAtBat = iVisitStats >= iHomeStats ? iVisitStats : iHomeStats; //  if visit >= home, visit is max

                                // Used after the loop. The cursor has then moved max(V, H) lines,
                                // and adding min(V, H) brings it V + H lines past the first
                                // visitor row. Example: V = 9, H = 11 gives 11 steps in the loop
                                // plus 9, which is 20 = 9 + 11.
                                int iSmallerTeamAtBat = iVisitStats < iHomeStats ? iVisitStats : iHomeStats;

                                // Counts batting passes; it is set back to 0 before the pitching
                                // section.
                                int iiteratorForTeams = 0;
                                // Index of the xVisitorList entry that receives the next home
                                // half. It grows only when a home row is written, so home row k
                                // always joins entry k.
                                int iSplitTwoLinerX = 0;
                                // read in the next line
                                indexToRead++;


                                // The file lists all V visitor rows and then all H home rows. On
                                // pass k the cursor points at visitor row k, and home row k sits
                                // iVisitStats lines further on, so one cursor serves both teams.
                                while (iiteratorForTeams < iTeamMaxAtBat)
                                {
                                    //===================================------------
                                    // ADD WHICH TEAM NAME
                                    //======------------------------================
                                    if (HTML)
                                    {
                                        // Each HTML pass writes one table row that holds both
                                        // teams' cells.
                                        strToBeDisplayed[iGameIndex % 2] += "<tr>";
                                    }

                                    if (iiteratorForTeams < iVisitStats)
                                    {
                                        string secondLine = lines[indexToRead];
                                        // Fields are 0 name, 1 at-bats, 2 runs, 3 hits, 4 RBIs; a
                                        // row with fewer than five fields throws.
                                        batterSubStatsVisit = secondLine.Split('\t');
                                        if (HTML)
                                        {
                                            // The cell order ab, r, h, bi follows the field order
                                            // of the row.
                                            strToBeDisplayed[iGameIndex % 2] += "<td colspan=\"2\"; align= \"left\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsVisit[0] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsVisit[1] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsVisit[2] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsVisit[3] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsVisit[4] + "</span></td>";

                                        }
                                        else
                                        {
                                            // Visitor half: the name left-aligned in 13
                                            // characters, then four stats right-aligned in 3 each,
                                            // 25 characters in all. No line break is added,
                                            // because the home half is appended to this same
                                            // entry.
                                            xVisitorList.Add(string.Format(("{0,-" + 13 + "}" + "{1," + 3 + "}{2," + 3 + "}{3," + 3 + "}{4," + 3 + "}"), batterSubStatsVisit[0], batterSubStatsVisit[1], batterSubStatsVisit[2], batterSubStatsVisit[3], batterSubStatsVisit[4]));
                                        }
                                        // adding in all the stuff prints it out on the second line.
                                        Int32.TryParse(batterSubStatsVisit[3], out int visitorBatterHits);
                                        // These sums feed the Totals row and the run column of the
                                        // line score; any field that isn't an integer adds 0.
                                        iVisitorHitSum += visitorBatterHits;
                                        Int32.TryParse(batterSubStatsVisit[2], out int visitorBatterRuns);
                                        iVisitorRunSum += visitorBatterRuns;
                                        Int32.TryParse(batterSubStatsVisit[4], out int visitorBatterRBIs);
                                        iVisitorRBISum += visitorBatterRBIs;
                                        Int32.TryParse(batterSubStatsVisit[1], out int visitorBatterAtBats);
                                        iVisitorAtBatSum += visitorBatterAtBats;

                                    }
                                    else
                                    {

                                        // The visitor lineup has run out but home still has rows,
                                        // so a blank visitor half keeps the home cells in their
                                        // column.
                                        if (iiteratorForTeams < iHomeStats)
                                        {
                                            //put in empty spaces
                                            if (HTML)
                                            {

                                                // Five empty cells, matching the layout of a real
                                                // visitor half.
                                                strToBeDisplayed[iGameIndex % 2] += "<td colspan=\"2\"; align= \"left\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"></span></td>\r\n" +
                                                                                    "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"></span></td>\r\n" +
                                                                                    "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"></span></td>\r\n" +
                                                                                    "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"></span></td>\r\n" +
                                                                                    "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"></span></td>";
                                            }
                                            else
                                            {
                                                // 25 spaces in text, the width of a real visitor
                                                // half, so the home half still starts at the same
                                                // offset.
                                                xVisitorList.Add(string.Format(("{0,-" + 13 + "}" + "{1," + 3 + "}{2," + 3 + "}{3," + 3 + "}{4," + 3 + "}"), (" "), " ", " ", " ", " "));
                                            }
                                        }
                                    }

                                    if (iiteratorForTeams < iHomeStats)
                                    {
                                        // Offset from the cursor by the visitor count, following
                                        // the row layout described above the loop.
                                        string thirdline = lines[indexToRead + iVisitStats];
                                        string[] batterSubStatsHome = thirdline.Split('\t');
                                        if (HTML)
                                        {

                                            strToBeDisplayed[iGameIndex % 2] += "<td colspan=\"2\"; align=\"left\"><span style=\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsHome[0] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsHome[1] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsHome[2] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsHome[3] + "</span></td>\r\n" +
                                                                                  "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; " + strFontForReallySmall + ";\">" + batterSubStatsHome[4] + "</span></td>";

                                        }
                                        else
                                        {
                                            // Home half: a two-space gap, then the same
                                            // 25-character layout, with the line break ending the
                                            // combined line. Example: V = 2, H = 3 → on pass 2 a
                                            // blank visitor entry is added first, and this appends
                                            // home row 3 to entry 2.
                                            xVisitorList[iSplitTwoLinerX] += (string.Format("  {0,-" + 13 + "}" + "{1," + 3 + "}{2," + 3 + "}{3," + 3 + "}{4," + 3 + "}\n", batterSubStatsHome[0], batterSubStatsHome[1], batterSubStatsHome[2], batterSubStatsHome[3], batterSubStatsHome[4]));
                                            iSplitTwoLinerX += 1;
                                        }
                                        // Same field order as in the visitor rows.
                                        Int32.TryParse(batterSubStatsHome[3], out int homeBatterHits);
                                        iHomeHitSum += homeBatterHits;
                                        Int32.TryParse(batterSubStatsHome[2], out int homeBatterRuns);
                                        iHomeRunSum += homeBatterRuns;
                                        Int32.TryParse(batterSubStatsHome[4], out int homeBatterRBIs);
                                        iHomeRBISum += homeBatterRBIs;
                                        Int32.TryParse(batterSubStatsHome[1], out int homeBatterAtBats);
                                        iHomeAtBatSum += homeBatterAtBats;

                                    }
                                    else
                                    {
                                        // The home lineup has run out, so this visitor entry gets
                                        // no home half and only a line break ends it. Example: V =
                                        // 3, H = 2 → entry 2 holds visitor row 3 plus a line
                                        // break.
                                        if (!HTML)
                                        {
                                            xVisitorList[xVisitorList.Count - 1] += "\n";
                                        }
                                    }
                                    if (HTML)
                                    {
                                        strToBeDisplayed[iGameIndex % 2] += "</tr>";
                                    }
                                    // Advances to the next visitor row; home rows are reached
                                    // through the offset, so the cursor moves only one line per
                                    // pass.
                                    indexToRead++;
                                    iiteratorForTeams++;

                                }

                                if (HTML)
                                {
                                    // Totals row: visitor sums in the first half and home sums in
                                    // the second, each with a 2-column label cell in the same
                                    // place as the names.
                                    strToBeDisplayed[iGameIndex % 2] += string.Format("<tr><td colspan=\"2\"; align=\"left\"><span style =\"color:#000000; {0};\"><b>Totals</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {1};\"><b>{2}</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {3};\"><b>{4}</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {5};\"><b>{6}</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {7};\"><b>{8}</b></span></td>", strFontForReallySmall, strFontForReallySmall, iVisitorAtBatSum, strFontForReallySmall, iVisitorRunSum, strFontForReallySmall, iVisitorHitSum, strFontForReallySmall, iVisitorRBISum);

                                    strToBeDisplayed[iGameIndex % 2] += string.Format("<td colspan=\"2\"; align=\"left\"><span style =\"color:#000000; {0};\"><b>Totals</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {1};\"><b>{2}</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {3};\"><b>{4}</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {5};\"><b>{6}</b></span></td>\r\n" +
                                                                        "                                                        <td colspan=\"1\"; align=\"center\"><span style =\"color:#000000; {7};\"><b>{8}</b></span></td></tr>", strFontForReallySmall, strFontForReallySmall, iHomeAtBatSum, strFontForReallySmall, iHomeRunSum, strFontForReallySmall, iHomeHitSum, strFontForReallySmall, iHomeRBISum);

                                    // Closes the batting table.
                                    strToBeDisplayed[iGameIndex % 2] += "</table>";
                                }
                                else
                                {
                                    // The Totals line uses the same 25 + 2 + 25 layout as the
                                    // batting rows, so every number lines up under its column.
                                    xVisitorList.Add(string.Format("{0,-" + 13 + "}" + "{1," + 3 + "}{2," + 3 + "}{3," + 3 + "}{4," + 3 + "}  {5,-" + 13 + "}{6," + 3 + "}{7," + 3 + "}{8," + 3 + "}{9," + 3 + "}\n", "Totals", iVisitorAtBatSum, iVisitorRunSum, iVisitorHitSum, iVisitorRBISum, "Totals", iHomeAtBatSum, iHomeRunSum, iHomeHitSum, iHomeRBISum));
                                    // All collected rows are appended in order after the totals
                                    // line is added, so Totals always comes last.
                                    int i = 0;
                                    while (i < xVisitorList.Count)
                                    {
                                        strToBeDisplayed[iGameIndex % 2] += xVisitorList[i];
                                        i++;
                                    }
                                }

                                // Moves past the rest of the batting rows, using the min(V, H)
                                // step noted above; the cursor now sits on the line after the last
                                // home batter.
                                indexToRead += iSmallerTeamAtBat;

                                // Line shown beneath the line score, in its own table in HTML and
                                // wrapped to iBlankLineSize in text.
                                string sectiondatathree = lines[indexToRead];
                                indexToRead++;

                                // Each line-score row is split into tab cells, and the visitor
                                // row's cell count also sets the colgroup span in HTML.
                                string[] stringPitcherNames = strthreeLineSummary[0].Split('\t');
                                string[] stringPitcherNamesH = strthreeLineSummary[1].Split('\t');
                                // Width of the team-name column of the line score: the longer name
                                // plus 2. Example: names of 6 and 4 characters give 8, so both
                                // rows start their cells at the same column.
                                int iSpaceAL = (visitor.Length) > (home.Length) ? visitor.Length + 2 : home.Length + 2; // plus 2 makes space

                                if (HTML)
                                {
                                    // Line-score table whose span is the number of visitor cells
                                    // plus 2 for the name cell.
                                    strToBeDisplayed[iGameIndex % 2] += String.Format("<table\r\n" +
                                        "                                                bgcolor=\"#FFFFFF\"; cellspacing=\"1\"; style=\"{0}\">\r\n" +
                                        "                                                <colgroup span=\"{1}\"></colgroup>\r\n" +
                                        "                                                    <tr bgcolor=\"#FFFFFF\">\r\n" +
                                        "                                                        <td align=\"left\"; colspan=\"2\"><span style = \"color:#000000; {2};\"><b>{3}<b></span></td>    \r\n" +
                                        "                                               ", strColumnWidth, stringPitcherNames.Count() + 2, strFontForReallySmall, visitor);
                                }
                                else
                                {
                                    // Starts the visitor line on a new line, with the name padded
                                    // to iSpaceAL.
                                    strToBeDisplayed[iGameIndex % 2] += string.Format("\n{0,-" + iSpaceAL.ToString() + "}", visitor);
                                }

                                // A spacer comes before every third cell (indexes 0, 3, 6, ...),
                                // an extra space in text or an empty cell in HTML, so cells appear
                                // in groups of three. Example: 9 cells get spacers before cells 0,
                                // 3 and 6.
                                for (int jj = 0; jj < stringPitcherNames.Count(); jj++)
                                {

                                    if (jj % 3 == 0)
                                    {

                                        if (HTML)
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += "<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"><b><b></span></td>";

                                        }
                                        else
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += " ";
                                        }
                                    }
                                    if (HTML)
                                    {
                                        strToBeDisplayed[iGameIndex % 2] += "<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"><b>" + stringPitcherNames[jj] + "<b></span></td>";
                                    }
                                    else
                                    {
                                        // In text, cells are separated by single spaces, with none
                                        // after the last cell.
                                        if (jj != (stringPitcherNames.Count() - 1))
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += stringPitcherNames[jj] + " ";
                                        }
                                        else
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += stringPitcherNames[jj];
                                        }
                                    }

                                }
                                // Ends the visitor line with a dash and the visitor run total
                                // summed from the batting rows, then starts the home line.
                                if (HTML)
                                {
                                    strToBeDisplayed[iGameIndex % 2] += "<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"><b>-</b></span></td>";
                                    strToBeDisplayed[iGameIndex % 2] += string.Format("<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; {0};\"><b>{1}</b></span></td></tr>", strFontForReallySmall, iVisitorRunSum);
                                    strToBeDisplayed[iGameIndex % 2] += "<tr><td align=\"left\"; colspan=\"2\"><span style=\"color:#000000; " + strFontForReallySmall + "\"><b>" + home + "</b></span></td>";
                                }
                                else
                                {
                                    // The line score ends with the run total computed from the
                                    // batting rows, not from the file.
                                    strToBeDisplayed[iGameIndex % 2] += "- " + iVisitorRunSum.ToString() + "\n";
                                    strToBeDisplayed[iGameIndex % 2] += string.Format("{0,-" + iSpaceAL.ToString() + "}", home);
                                }
                                // Same grouping in threes for the home row.
                                for (int jj = 0; jj < stringPitcherNamesH.Count(); jj++)
                                {

                                    if (jj % 3 == 0)
                                    {

                                        if (HTML)
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += "<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"><b><b></span></td>";
                                        }
                                        else
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += " ";
                                        }
                                    }
                                    if (HTML)
                                    {
                                        strToBeDisplayed[iGameIndex % 2] += "<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"><b>" + stringPitcherNamesH[jj] + "</b></span></td>";
                                    }
                                    else
                                    {
                                        // In text, the second-to-last home cell gets no trailing
                                        // space and is shown as x when empty; every other cell,
                                        // the last one included, is followed by a space.
                                        if (jj != (stringPitcherNamesH.Count() - 2))
                                        {
                                            strToBeDisplayed[iGameIndex % 2] += stringPitcherNamesH[jj] + " ";
                                        }
                                        else
                                        {
                                            if (stringPitcherNamesH[jj] == "")
                                            {
                                                strToBeDisplayed[iGameIndex % 2] += "x";
                                            }
                                            else
                                            {
                                                strToBeDisplayed[iGameIndex % 2] += stringPitcherNamesH[jj];
                                            }
                                        }
                                    }
                                }
                                // The home line ends with a dash and the home run total, the
                                // line-score table is closed, and the line read after the batting
                                // rows gets its own one-cell table.
                                if (HTML)
                                {
                                    strToBeDisplayed[iGameIndex % 2] += "<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; " + strFontForReallySmall + ";\"><b>-</b></span></td>";
                                    strToBeDisplayed[iGameIndex % 2] += string.Format("<td align=\"center\"; colspan=\"1\"><span style =\"color:#000000; {0};\"><b>{1}</b></span></td>", strFontForReallySmall, iHomeRunSum);

                                    strToBeDisplayed[iGameIndex % 2] += "</tr></table>";
                                    strToBeDisplayed[iGameIndex % 2] += "<table\r\n" +
                                        "                                                bgcolor=\"#FFFFFF\"; cellspacing=\"1\"; style=\"" + strColumnWidth + "\">\r\n" +
                                        "                                                <colgroup span=\"1\"></colgroup>\r\n" +
                                        "                                                    <tr bgcolor=\"#FFFFFF\">\r\n" +
                                        "                                                        <td align=\"left\"; colspan=\"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + sectiondatathree + "</span></td></tr></table>   \r\n" +
                                        "                                               ";
                                }
                                else
                                {
                                    // Home run total ends the text line score, followed by the
                                    // wrapped line read after the batting rows.
                                    strToBeDisplayed[iGameIndex % 2] += "- " + iHomeRunSum.ToString() + "\n";
                                    // again, this is just a 25 char value + the same tab-base (6 chars)
                                    strToBeDisplayed[iGameIndex % 2] += "\n" + Helper.Wrap(sectiondatathree, iBlankLineSize) + "\n";

                                }
                                // Line with the visitor and home pitcher counts in tab fields 0
                                // and 1. An unparseable count becomes 0, and the matching loop
                                // below then runs zero times.
                                string infoLineSeven = lines[indexToRead];
                                Int32.TryParse(infoLineSeven.Split('\t')[0], out int jjVisitStats);
                                Int32.TryParse(infoLineSeven.Split('\t')[1], out int jjHomeStats);

                                iiteratorForTeams = 0;

                                //========
                                // process winning pitcher IP
                                //======
                                indexToRead++; // gets us off the string that was just read in
                                if (HTML)
                                {
                                    // Pitching table with 8 columns: a 2-column name cell, then
                                    // IP, H, R, ER, BB and SO, followed by a row naming the
                                    // visitor.
                                    strToBeDisplayed[iGameIndex % 2] += "<table\r\n" +
                                        "                                                bgcolor=\"#FFFFFF\"; cellspacing=\"1\"; style=\"" + strColumnWidth + "\">\r\n" +
                                        "                                                <colgroup span=\"8\"></colgroup>\r\n" +
                                        "                                                    <tr bgcolor=\"#FFFFFF\">\r\n" +
                                        "                                                        <td align=\"left\"; colspan=\"2\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b></b></span></td>\r\n" +
                                        "                                                        <td align=\"right\"; colspan=\"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>IP</b></span></td>\r\n" +
                                        "                                                        <td align=\"right\"; colspan=\"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>H</b></span></td>\r\n" +
                                        "                                                        <td align=\"right\"; colspan=\"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>R</b></span></td>\r\n" +
                                        "                                                        <td align=\"right\"; colspan=\"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>ER</b></span></td>\r\n" +
                                        "                                                        <td align=\"right\"; colspan=\"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>BB</b></span></td>\r\n" +
                                        "                                                        <td align=\"right\"; colspan=\"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>SO</b></span></td></tr>\r\n" +
                                        "                                                        <tr>\r\n" +
                                        "                                                        <td align=\"left\"; colspan=\"2\"><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>" + visitor + "<b></span></td>\r\n" +
                                        "                                                        </tr>";
                                }

                                else
                                {
                                    // The 18-character label is right-aligned in 52 characters, so
                                    // it ends at the same column as the pitching rows below (32 +
                                    // 4 + 3 + 3 + 4 + 3 + 3 = 52).
                                    string hardColumn2 = "\n"+ string.Format(("{0," + (28+24) + "}"), "IP  H  R  ER  W  K");
                                    strToBeDisplayed[iGameIndex % 2] += hardColumn2 + "\n";
                                    strToBeDisplayed[iGameIndex % 2] += visitor.ToUpper()+"\n";
                                }
                                // Reads jjVisitStats consecutive visitor pitching rows; each needs
                                // at least seven tab fields.
                                for (int ij = 0; ij < jjVisitStats; ij++)
                                {
                                    // three rows of stuff we want if its a box score.
                                    string[] pitcherSubStatsPitcher = lines[indexToRead].Split('\t');
                                    if (HTML)
                                    {
                                        strToBeDisplayed[iGameIndex % 2] += "<tr bgcolor = \"#FFFFFF\">\r\n" +
                                            "                                                    <td align = \"left\"; colspan = \"2\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcher[0] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcher[1] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcher[2] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcher[3] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcher[4] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcher[5] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcher[6] + "</span></td>\r\n" +
                                            "                                                    </tr>";
                                    }
                                    else
                                    {

                                        // Name left-aligned in 32 characters, then the six stats
                                        // right-aligned in widths 4, 3, 3, 4, 3 and 3.
                                        strToBeDisplayed[iGameIndex % 2] += string.Format(("{0,-" + 32 + "}" + "{1," + 4 + "}{2," + 3 + "}{3," + 3 + "}{4," + 4 + "}{5," + 3 + "}{6," + 3 + "}"), pitcherSubStatsPitcher[0], pitcherSubStatsPitcher[1], pitcherSubStatsPitcher[2], pitcherSubStatsPitcher[3], pitcherSubStatsPitcher[4], pitcherSubStatsPitcher[5], pitcherSubStatsPitcher[6]) + "\n";
                                    }
                                    indexToRead++;
                                }
                                if (HTML)
                                {
                                    strToBeDisplayed[iGameIndex % 2] += "<tr><td align = \"left\"; colspan = \"2\" ><span style = \"color:#000000; " + strFontForReallySmall + ";\"><b>" + home + "<b></span></td></tr>";
                                }
                                else
                                {
                                    strToBeDisplayed[iGameIndex % 2] += home.ToUpper() + "\n";
                                }
                                // Home pitching rows follow directly after the visitor rows, with
                                // no separator line between them.
                                for (int ij = 0; ij < jjHomeStats; ij++)
                                {
                                    // three rows of stuff we want if its a box score.
                                    string[] pitcherSubStatsPitcherX = lines[indexToRead].Split('\t');
                                    if (HTML)
                                    {
                                        strToBeDisplayed[iGameIndex % 2] += "<tr bgcolor = \"#FFFFFF\">\r\n" +
                                            "                                                    <td align = \"left\"; colspan = \"2\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcherX[0] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcherX[1] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcherX[2] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcherX[3] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcherX[4] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcherX[5] + "</span></td>\r\n" +
                                            "                                                    <td align = \"right\"; colspan = \"1\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + pitcherSubStatsPitcherX[6] + "</span></td>\r\n" +
                                            "                                                    </tr>";

                                    }
                                    else
                                    {
                                        // Same fixed layout as the visitor pitching rows, so both
                                        // teams' columns line up.
                                        strToBeDisplayed[iGameIndex % 2] += string.Format("{0,-" + 32 + "}" + "{1," + 4 + "}{2," + 3 + "}{3," + 3 + "}{4," + 4 + "}{5," + 3 + "}{6," + 3 + "}", pitcherSubStatsPitcherX[0], pitcherSubStatsPitcherX[1], pitcherSubStatsPitcherX[2], pitcherSubStatsPitcherX[3], pitcherSubStatsPitcherX[4], pitcherSubStatsPitcherX[5], pitcherSubStatsPitcherX[6]) + "\n";
                                    }
                                    indexToRead++;
                                }
                                // Last line of the game block, printed beneath the pitching rows.
                                string sectiondatafive = lines[indexToRead];
                                if (HTML)
                                {
                                    // Closes the pitching table with a cell spanning all 8
                                    // columns.
                                    strToBeDisplayed[iGameIndex % 2] += "<tr bgcolor=\"#FFFFFF\">\r\n" +
                                        "                                                    <td align = \"left\"; colspan = \"8\"><span style = \"color:#000000; " + strFontForReallySmall + ";\">" + sectiondatafive + "</span></td></tr></table>";
                                }
                                else
                                {
                                    strToBeDisplayed[iGameIndex % 2] += sectiondatafive + "\n";
                                }
                                // Steps past the block's last line. leagueMatches is still true
                                // here, so the next line must be a GAME: line or the end of the
                                // file for the next pass to read it as a new game.
                                indexToRead++;
                            } // puts us right back at a game line
                        }
                        else
                        {
                            // Lines outside a matching game are skipped one at a time.
                            indexToRead++;
                        }


                    }
                }
                else
                {

                    // Reached only when ExitEarly is set. HTML returns a single no-games row in
                    // place of any buffer content, while text mode leaves the result empty.
                    if (HTML)
                    {

                        strToBeDisplayed[0] += "</div>";
                        strToBeDisplayed[1] += "</div>";
                        strValueToReturn = "<tr bgcolor=\"#FFFFFF\">\r\n" +
                                           "                                     <td align=\"center\"; valign=\"top\"; colspan=\"1\"><span style=\"color:#FFFFFF;\">No Games Scheduled.</span></td>\r\n" +
                                           "                                     \r\n" +
                                           "                                     </tr>";

                    }

                }

                if (!ExitEarly)
                {
                    // add some extra stuff onto the strings when we are done with both halfs of the 
                    // set up and each other. Symetric by default.
                    if (HTML)
                    {
                        // Closes the divs opened at the start, one per buffer.
                        strToBeDisplayed[0] += "</div>";
                        strToBeDisplayed[1] += "</div>";
                    }

                    if (HTML)
                    {
                        // HTML result: one table row with buffer 0 in the first cell and buffer 1
                        // in the second, so game 1, held in buffer 1, lands in the second cell.
                        strValueToReturn = "<tr bgcolor=\"#FFFFFF\">\r\n" +
                                           "                                     <td align=\"center\"; valign=\"top\"; colspan=\"1\"><span style=\"color:#FFFFFF;\">" + strToBeDisplayed[0] + "</span></td>\r\n" +
                                           "                                     <td align=\"center\"; valign=\"top\"; colspan=\"1\"><span style=\"color:#FFFFFF;\">" + strToBeDisplayed[1] + "</span></td>\r\n" +
                                           "                                     </tr>";

                    }
                    else
                    {
                        // first we need to split the strings each by line.
                        String[] leftString = strToBeDisplayed[0].Split('\n');
                        // Text merge: both buffers are cut into lines and written side by side
                        // with buffer 1 on the left, so here game 1 ends up in the left column.
                        String[] rightString = strToBeDisplayed[1].Split('\n');
                        // The larger of the two line counts, so neither column is cut short.
                        int leftStringLongestLength = leftString.Length > rightString.Length ? leftString.Length : rightString.Length;
                        for (int i = 0; i < leftStringLongestLength; i++)
                        {
                            if (i < rightString.Length)
                            {
                                // Removes carriage returns that would throw off the padded width.
                                rightString[i] = rightString[i].Replace("\r", "");
                                // The left column is padded to 55 characters; a line longer than
                                // 55 is kept whole and pushes the right column over on that line.
                                if ((rightString[i]).Length > 55)
                                    strValueToReturn += string.Format("{0,-55}", rightString[i].PadRight(0));
                                else
                                    strValueToReturn += string.Format("{0,-55}", rightString[i].PadRight(55 - rightString[i].Length));
                                if (i < leftString.Length)
                                {
                                    // {0,-2} pads the right-column line to at least two characters
                                    // before the line break.
                                    strValueToReturn += string.Format("{0,-2}\n", leftString[i]);
                                }
                                else
                                {
                                    strValueToReturn += "\n";
                                }
                            }
                            else
                            {
                                // When only the right column has lines left, 55 spaces hold it in
                                // its place.
                                if (i < leftString.Length)
                                {
                                    string blanks = new string(' ', 55);
                                    strValueToReturn += blanks + string.Format("{0,0}\n", leftString[i]);
                                }
                            }
                        }
                    }
                }
            }
            // Empty unless the merge step or the HTML no-games branch above filled it.
            return strValueToReturn;
        }
    }
}
