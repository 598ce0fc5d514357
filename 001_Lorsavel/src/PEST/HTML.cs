/*
 * Writes an HTML summary page for one competition or for all of them, then opens it.
 * GenerateSummary turns comp into a compID filter and writes the page head. It then fills three
 * side-by-side tables in order: latest scores, standings and top scorers. Each table comes from
 * its own query through Constants.PESTDB.GetSQLView and is released with ClearTable after its
 * loop. TeamColors gives every row its background and foreground numbers, which
 * Constants.ParseColors turns into the hex text used in the bgcolor and font attributes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

// Class containing all the HTML aspects

namespace PEST
{
	public class HTML
	{	
        /// <summary>
        /// The constructor does nothing, and both methods are static, so an instance holds no
        /// state.
        /// </summary>
        public HTML()
        {
        }

        // Teams with no stored colour fall back to fixed background and foreground values.
        private static void TeamColors(System.Data.DataRowView team, out double colorBG, out double colorFG)
        {
            // Only colorB is tested. When it holds a value, colorF is read too and both are
            // converted to int before they widen into the double outputs.
            if (team["colorB"] is System.DBNull)
            {
                colorBG = 255255255;
                colorFG = 0.0;
            }
            else
            {
                colorBG = Convert.ToInt32(team["colorB"]);
                colorFG = Convert.ToInt32(team["colorF"]);
            }
        }

        // Function to generate a summary page
        public static void GenerateSummary(Control parent, string filename, string comp)
        {
            // The suffix is appended straight after compID in all three queries. A comp of "0" or
            // one that does not parse as an int keeps ">=0", which matches every non-negative id.
            // A comp of "3" gives "compID=3". The suffix is only ever this fixed text or a
            // formatted int.
            string comparison = ">=0";
            int compID;
            if (!comp.Equals("0") && int.TryParse(comp, out compID))
                comparison = "=" + compID;
            // The false argument overwrites any file already at filename rather than appending to
            // it.
            System.IO.StreamWriter s = new System.IO.StreamWriter(filename, false, Encoding.UTF8);
            s.WriteLine("<html>");
            s.WriteLine("<head>");
            s.WriteLine("<meta http-equiv=\"Content-Language\" content=\"en-us\">");
            s.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html\">");
            s.WriteLine("<title>PEST League Standings</title>");
            s.WriteLine("</head>");
            s.WriteLine("<body bgcolor=\"#000000\" text=\"#FFFFFF\">");
            // Google Adsense code
            s.WriteLine("<script type=\"text/javascript\"><!--");
            s.WriteLine("google_ad_client = \"YOUR_ADSENSE_CLIENT_ID\";");
            s.WriteLine("google_ad_width = 728;");
            s.WriteLine("google_ad_height = 90;");
            s.WriteLine("google_ad_format = \"728x90_as\";");
            s.WriteLine("google_ad_channel =\"\";");
            s.WriteLine("google_color_border = [\"000000\",\"B4D0DC\",\"669966\",\"CCCCCC\"];");
            s.WriteLine("google_color_bg = [\"F0F0F0\",\"ECF8FF\",\"99CC99\",\"FFFFFF\"];");
            s.WriteLine("google_color_link = [\"0000FF\",\"0000CC\",\"000000\",\"000000\"];");
            s.WriteLine("google_color_url = [\"008000\",\"008000\",\"00008B\",\"666666\"];");
            s.WriteLine("google_color_text = [\"000000\",\"6F6F6F\",\"336633\",\"333333\"];");
            s.WriteLine("//--></script>");
            s.WriteLine("<br><br><br>");
            // The outer layout is one table row with three top-aligned cells, one for each of the
            // inner tables written below.
            s.WriteLine("<table border=\"0\" cellpadding=\"2\" cellspacing=\"2\">");
            s.WriteLine("<tr>");
            s.WriteLine("<td valign=\"top\">");
            // latest scores table ------------------------
            s.WriteLine("<table border=\"0\" cellpadding=\"2\" cellspacing=\"2\">");
            s.WriteLine("<tr>");
            s.WriteLine("<td colspan=\"2\" height=\"14\">");
            s.WriteLine("<center><b><i><u>Latest Scores</u></i></b></center></td>");
            s.WriteLine("</tr>");
            s.WriteLine("<tr>");
            s.WriteLine("</tr>");

            String query;
            System.Data.DataView s_list;            
            double colorBG = 0, colorFG = 0;
            String color;

            // Each stats row is one team's line for a game, newest game first. Ties on
            // GameDateTime fall to mID and then sID, so rows with the same time come out in a
            // fixed order.
            query = String.Format("select gsID, TeamName, GoalsF, Win, colorB, colorF from stats S, teams T " +
                    "where S.tid = T.tid AND compID{0} ORDER BY GameDateTime DESC, mID DESC, sID", comparison);
            s_list = Constants.PESTDB.GetSQLView(query);
            
            int i;
            // The loop shows at most 20 rows, and fewer when the view is shorter.
            for (i = 0; i < s_list.Count && i < 20; i++)
            {
                String teamName = s_list[i]["TeamName"].ToString();
                int goals = Convert.ToInt16(s_list[i]["GoalsF"]);
                int gsID = Convert.ToInt16(s_list[i]["gsID"]);
                int win = Convert.ToInt16(s_list[i]["Win"]);

                TeamColors(s_list[i], out colorBG, out colorFG);

                // The default is a single space, so only winning rows in the ET or PK stage get a
                // suffix. For example, a win decided in the PK stage with 3 goals prints "3(p)".
                String final = " ";
                if (win > 0)
                {
                    switch (gsID)
                    {
                        case (int)Constants.StageTypes.ET:
                            final = "(e)";
                            break;
                        case (int)Constants.StageTypes.PK:
                            final = "(p)";
                            break;
                    }
                }

                color = Constants.ParseColors(colorBG);
                s.WriteLine("<tr bgcolor=\"#" + color + "\">");
                String bold = "";
                String unbold = "";
                // Only the winning side's goals and name are bolded.
                if (win > 0) {
                    bold = "<b>";
                    unbold = "</b>";
                }

                color = Constants.ParseColors(colorFG);
                // goals
                s.WriteLine("<td><font color=\"#" + color + "\">  " + bold + goals + final + unbold + "</font></td>");
                // team name
                s.WriteLine("<td><font color=\"#" + color + "\">" + bold + teamName + unbold + "</font></td>");
                s.WriteLine("</tr>");

                // A rule follows rows with odd i, that is after the 2nd, 4th, 6th row, so the rows
                // are grouped in pairs.
                if (1 == i % 2)
                    s.WriteLine("<tr><td height=\"10\" colspan=\"2\"><hr></td></tr>");
            }
            // This is called with the same query text that fetched the view, once the loop has
            // finished reading it.
            Constants.PESTDB.ClearTable(query);

            s.WriteLine("<tr>");
            s.WriteLine("</tr>");
            s.WriteLine("</table>");   
            // end latest scores ------------------------
            s.WriteLine("</td>");
            s.WriteLine("<td valign=\"top\">");
            // league standings table --------------------
            s.WriteLine("<center><b><i><u>Standings</u></i></b></center><br>");
            s.WriteLine("<table border=\"0\" cellpadding=\"2\" cellspacing=\"2\">");
            s.WriteLine("<tr>");
            s.WriteLine("<td></td>");
            s.WriteLine("<td><b>Team</td>");
            s.WriteLine("<td><b>GP</b></td>");
            s.WriteLine("<td><b>W</b></td>");
            s.WriteLine("<td><b>D</b></td>");
            s.WriteLine("<td><b>L</b></td>");
            s.WriteLine("<td><b>GF</b></td>");
            s.WriteLine("<td><b>GA</b></td>");
            s.WriteLine("<td><b>PTS</b></td>");
            s.WriteLine("<td><b>YC</b></td>");
            s.WriteLine("<td><b>RC</b></td>");
            s.WriteLine("</tr>");
            // Points come from the settings, so changing PointsWin or PointsDraw alters the
            // order, the points column and the tied ranks without touching the stored stats.
            int pointsWin = Convert.ToInt16(Constants.GetSettings()["PointsWin"]);
            int pointsDraw = Convert.ToInt16(Constants.GetSettings()["PointsDraw"]);
            // The inner query sums one row per tID. The two ? markers are bound in order to
            // pointsWin and pointsDraw at the GetSQLView call, so the sort uses the same formula
            // as the points column. Column order matters: TeamName is column 0 and S.* starts at
            // column 1 with C, so W is column 2 and D is column 3.
            query = String.Format("SELECT TeamName, S.*, ColorB, ColorF FROM (SELECT Count(*) as C, Sum(Win) as W, " +
                 "Sum(Draw) as D, Sum(Loss) as L, Sum(GoalsF) as GF, Sum(GoalsA) as GA, Sum(yCards) as YC, " +
                 "Sum(rCards) as RC, tID FROM Stats AS S WHERE compID{0} GROUP BY tID) S, Teams T WHERE S.tid = T.tID " +
                 "ORDER BY W * ? + D * ? DESC, W DESC, D DESC, L, GF DESC, GA", comparison);
            s_list = Constants.PESTDB.GetSQLView(query, pointsWin, pointsDraw);
            int previousPoints = 0, divisionPoints = 0;
            for (i = 0; i < s_list.Count; i++)
            {
                // These positional indexes depend on the select list above. Adding or moving a
                // column before W or D shifts them.
                int w = Convert.ToInt16(s_list[i][2]);
                int d = Convert.ToInt16(s_list[i][3]);
                // For example, with PointsWin 3 and PointsDraw 1, 2 wins and 1 draw give 2*3 + 1*1
                // = 7.
                int points = w * pointsWin + d * pointsDraw;
                // Teams level on points share the rank of the first of them, and the next distinct
                // total jumps to its row position. Example: points 9, 9, 6 give ranks 1, 1, 3.
                // The query orders by points, then wins, draws, losses and goals. The first row is
                // ranked 1 even with no points.
                if (points != previousPoints || i == 0)
                    divisionPoints = i + 1;
                // The previous total is stored after the rank check, so each row is compared only
                // with the row just above it.
                previousPoints = points;

                TeamColors(s_list[i], out colorBG, out colorFG);
                color = Constants.ParseColors(colorBG);
                s.WriteLine("<tr bgcolor=\"#" + color + "\">");
                color = Constants.ParseColors(colorFG);

                // rankings
                s.WriteLine("<td><font color=\"#" + color + "\">" + divisionPoints + "</font></td>");
                // team name
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["TeamName"].ToString() + "</font></td>");
                // games played
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["C"].ToString() + "</font></td>");
                // wins
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["W"].ToString() + "</font></td>");
                // draws
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["D"].ToString() + "</font></td>");
                // losses 
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["L"].ToString() + "</font></td>");
                // goals for 
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["GF"].ToString() + "</font></td>");
                // goal against
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["GA"].ToString() + "</font></td>");
                // points
                s.WriteLine("<td><font color=\"#" + color + "\">" + points + "</font></td>");
                // ycards
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["YC"].ToString() + "</font></td>");
                // red cards
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["RC"].ToString() + "</font></td>");
                s.WriteLine("</tr>");
            }
            Constants.PESTDB.ClearTable(query);
            s.WriteLine("</table>");
            // end league standings table -------------
            s.WriteLine("</td>");
            s.WriteLine("<td valign=\"top\">");
            // top scorer table -----------------------
            s.WriteLine("<center><b><i><u>Top Scorer</u></i></b></center><br>");
            s.WriteLine("<table border=\"0\" cellpadding=\"2\" cellspacing=\"2\">");
            s.WriteLine("<tr>");
            s.WriteLine("<td></td>");
            s.WriteLine("<td><b>Player</td>");
            s.WriteLine("<td><b>Team</b></td>");
            s.WriteLine("<td><b>G</b></td>");
            s.WriteLine("</tr>");
            // Goals are counted per pID and tID pair, so a player who scored for two teams shows
            // up as two separate rows with separate counts. Only the ten highest counts are kept.
            query = String.Format("SELECT TOP 10 FirstName, LastName, TeamName, Gs, ColorB, ColorF FROM " +
                "(SELECT pID, tID, Count(*) as Gs FROM Goals WHERE compID{0} GROUP BY pID, tID) G, Teams T, " +
                "Players P WHERE G.pID = P.pid AND G.tID = T.tID ORDER BY Gs DESC", comparison);
            s_list = Constants.PESTDB.GetSQLView(query);
            // Both trackers are reset because the standings loop left them holding that table's
            // last values.
            previousPoints = 0;
            divisionPoints = 0;
            for (i = 0; i < s_list.Count; i++)
            {
                int goals = Convert.ToInt16(s_list[i]["Gs"]);
                String firstName = s_list[i]["FirstName"].ToString();
                String lastName = s_list[i]["LastName"].ToString();
                // A player with no first name shows the last name alone. Otherwise the first
                // letter of the first name, a full stop and a space come before it.
                if (!firstName.Equals(""))
                    lastName = firstName[0] + ". " + lastName;
                // Unlike the standings there is no i == 0 test. previousPoints starts at 0, and
                // every group in the inner query counts at least one goal, so the first row always
                // takes rank 1. Equal goal counts share a rank, so 5, 5, 3 give ranks 1, 1, 3.
                if (goals != previousPoints)
                    divisionPoints = i + 1;
                previousPoints = goals;

                TeamColors(s_list[i], out colorBG, out colorFG);
                color = Constants.ParseColors(colorBG);
                s.WriteLine("<tr bgcolor=\"#" + color + "\">");
                color = Constants.ParseColors(colorFG);

                // rankings
                s.WriteLine("<td><font color=\"#" + color + "\">" + divisionPoints + "</font></td>");
                // player name
                s.WriteLine("<td><font color=\"#" + color + "\">" + lastName + "</font></td>");
                // team name
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["TeamName"].ToString() + "</font></td>");
                // goals
                s.WriteLine("<td><font color=\"#" + color + "\">" + s_list[i]["Gs"].ToString() + "</font></td>");
                s.WriteLine("</tr>");
            }
            Constants.PESTDB.ClearTable(query);
            s.WriteLine("</table>");
            // end top scorer table -------------------
            s.WriteLine("</td>");
            s.WriteLine("</tr>");
            s.WriteLine("</table>");
            s.WriteLine("</body>");
            s.WriteLine("</html>");
            // Closing flushes the writer and releases the file before it is opened for display
            // below.
            s.Close();

            // The finished file's path goes to Help.ShowHelp with parent as the owning control, so
            // the page is shown as soon as it is written.
            Help.ShowHelp(parent, filename);
        }
	}
}
