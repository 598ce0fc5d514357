/*
 * Static helpers shared by the PEST forms. LoadTables opens PEST.dat beside the program and loads
 * five tables into the shared PESTDB wrapper under the names held in the tbl fields. The flag
 * lookup, settings reader and ranking filler all query that wrapper, so LoadTables must run before
 * any of them. RunFirst builds four black-backed visual models with different text colours and
 * resets the settings ID. The remaining methods format numbers, build a query comparison, fill and
 * search list boxes, and unpack colours stored as decimal triplets.
 */
namespace PEST
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Text;
	using System.Windows.Forms;
	using DBWrapper;
	using SourceGrid2.VisualModels;

	public class Constants
	{

		public static DBWrapper PESTDB;
		public static string tblTeams = "TeamsTable";
		public static string tblPlayers = "PlayersTable";
		public static string tblUsers = "UsersTable";
		public static string tblStats = "StatsTable";
		public static string tblSettings = "SettingsTable";
		public static int iCurrSetting;

		/// <summary>
		/// Must run before the vm fields are read, since they stay null until it assigns them.
		/// </summary>
		public static void RunFirst() 
		{
			vmFW = new Common(false);
			vmMF = new Common(false);
			vmDF = new Common(false);
			vmGK = new Common(false);

			vmFW.ForeColor = Color.Red;
			vmFW.BackColor = Color.Black;
			vmMF.ForeColor = Color.Lime;
			vmMF.BackColor = Color.Black;
			vmDF.ForeColor = Color.Cyan;
			vmDF.BackColor = Color.Black;
			vmGK.ForeColor = Color.Yellow;
			vmGK.BackColor = Color.Black;
			// Settings ID 0 is the row that GetSettings filters on until something changes this
			// field.
			iCurrSetting = 0;
		}

		public static string GetAppPath() 
		{
			// CodeBase is a file URI; its local path is the program file, in the program's folder.
			string path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

			return path;
		}

		public static void LoadTables()
		{
			string dbpath = GetAppPath() + @"\PEST.dat";
			if (!File.Exists(dbpath))
			{
				// The dialog is modal, so the program exits with code 0 only after the user closes
				// it.
				DisplayErrorMessage("File: " + dbpath + " is missing...");
				Environment.Exit(0);
			}
			PESTDB = new DBWrapper(dbpath, "");

			// Each query's rows are stored under the matching tbl name, which GetView later takes
			// to find them.
			PESTDB.LoadTable("SELECT * FROM TEAMS", tblTeams);
			PESTDB.LoadTable("SELECT * FROM PLAYERS", tblPlayers);
			PESTDB.LoadTable("SELECT * FROM USERS", tblUsers);
			PESTDB.LoadTable("SELECT * FROM STATS", tblStats);
			PESTDB.LoadTable("SELECT * FROM SETTINGS", tblSettings);
		}

		public static string ArrayToString(ArrayList arr)
		{
			// An empty list gives "" at once, because trimming the trailing comma would otherwise
			// cut a zero-length string.
			if (arr.Count > 0)
			{
				StringBuilder sb = new StringBuilder(arr.Count);

				foreach (object element in arr)
				{
					sb.AppendFormat("{0},", element); 
				}
				// Every element adds a trailing comma, so the last character is dropped: 1 and 2
				// give "1,2," and then "1,2".
				return sb.ToString().Substring(0, sb.Length - 1);
			}
			else
				return "";
		}

		public static bool ArrayOccurs(ArrayList arr, string s, int atMost)
		{
			// returns if a string occurs at most n times in an ArrayList

			int count = 0;

			for (int i = 0; i < arr.Count; i++)
			{
				// Elements are compared through ToString, so the number 5 matches "5".
				if (arr[i].ToString().Equals(s))
					count += 1;
				// Returns false as soon as the count passes atMost, without scanning the rest of
				// the list.
				if (count > atMost)
					return false;
			}
			return true;
		}

		public static void DisplayErrorMessage(string msg)
		{
			frmError frm = new frmError(msg);
			frm.ShowDialog();
		}

		public enum CompTypes
		{
			League,
			Tournament
		}

		public enum Positions
		{
			GK = 1,
			DF = 2,
			MF = 3,
			FW = 4,
		}

		public enum GoalTypes
		{
			FK = 1,
			CK = 2,
			PK = 3,
			OG = 4
		}

		public enum StageTypes
		{
			FT = 1,
			ET = 2,
			PK = 3
		}

		/************* FLAGS *************/
		private static Hashtable htFlags;

		private static Hashtable Flags
		{
			get
			{
				// The map is built once, on first use, from the teams table already loaded. Add
				// throws if two rows share a tID.
				if (htFlags == null)
				{
					htFlags = new Hashtable(120);
					DataView dv = PESTDB.GetView(tblTeams);
					dv.Sort = "tID";
					for (int i = 0; i < dv.Count; i++)
					{
						htFlags.Add(dv[i]["tID"].ToString(), dv[i]["INIT"].ToString());
					}
				}
				return htFlags;
			}
		}

		public static Image GetFlag(string tID)
		{
			// An unknown tID gives a null entry, and ToString on it throws before the file is
			// tried.
			string tInit = Flags[tID].ToString();
			Image img = null;
			
			try
			{
				// A team with INIT "ABC" loads Flags\ABC001.GIF. A missing or unreadable file is
				// swallowed, and the method returns null.
				string imgpath = string.Format(@"{0}\Flags\{1}001.GIF", GetAppPath(), tInit);
				img = Image.FromFile(imgpath);
			}
			catch
			{}
			return img;
		}

		/************* SETTINGS *************/
		private static Hashtable htSettings;

		public static Hashtable GetSettings()
		{
			// The table is rebuilt on every call, so a change to iCurrSetting takes effect at the
			// next call.
			htSettings = new Hashtable(6);
			DataView dv = PESTDB.GetView(tblSettings);
			dv.RowFilter = "ID = " + iCurrSetting;
			
			if (dv.Count == 0)
			{
				// The defaults are stored as ints, but values read from the table are strings, so
				// callers must convert either kind.
				htSettings.Add("PointsWin", 3);
				htSettings.Add("PointsDraw", 1);
				htSettings.Add("BansYC", 3);
				htSettings.Add("BansRC", 2);
				htSettings.Add("InjuryMinor", 1);
				htSettings.Add("InjurySevere", 4);
				return htSettings;
			}

			for (int i = 0; i < dv.Table.Columns.Count; i++)
			{
				string colname = dv.Table.Columns[i].ColumnName;
				// Only the first matching row is used, and every column becomes a key, the ID
				// column included.
				htSettings.Add(colname, dv[0][i].ToString());
			}
			return htSettings;
		}

		public static Common vmFW, vmMF, vmDF, vmGK;

		public static string PercenttoString(double pct)
		{
			string str = "";

			if (pct == 0)
				str = "0.000";
			else if (pct == 1)
				str = "1.000";
			else
			{
				str = "" + pct;
				if (pct<1)
					str = "0" + str.PadRight(5, '0').Substring(1);
				else
				{
					// A whole number such as 2 gives "2", so a point is added first and padding
					// makes "2.000". For 1.25 the result is "1.250".
					if (pct % 1 == 0)
						str += ".";
					str = str.PadRight(5, '0');
				}
			}
			return str;
		}

		public static string OrdinalString(int x)
		{
			string str;
			int dig = x % 10;
			// Any number ending in 10 to 19 takes "th", so 11, 12, 13 and 111 avoid "st", "nd"
			// and "rd".
			if (x % 100 / 10 == 1) str = "th";
			else if (dig == 1) str = "st";
			else if (dig == 2) str = "nd";
			else if (dig == 3) str = "rd";
			else str = "th";
			str = string.Format("{0}{1}", x, str);
			return str;
		}

		/// <summary>
		/// The comparison that follows compID in a query, its value going to the '?': "0" selects
		/// every competition, a number that competition, any other text none.
		/// </summary>
		public static string CompFilter(string comp, out int compID)
		{
			if (comp.Equals("0"))
			{
				compID = 0;
				return ">= ?";
			}
			// Text that is not a number sets compID to -1 and keeps "= ?".
			if (!int.TryParse(comp, out compID))
				compID = -1;
			return "= ?";
		}

		/// <summary>
		/// Lists the players that the query gives (pID, FirstName, LastName, a count N and, for a
		/// team list, TeamName), most first. A count already in the list shares the previous rank;
		/// a new count takes the position it will occupy: 9, 9, 6 rank 1, 1, 3.
		/// </summary>
		public static void FillRanking(string sql, object[] values, ListBox lstRank, ListBox lstPlayer, ListBox lstTeam, ListBox lstCount, ArrayList pIDs)
		{
			DataView dv = PESTDB.GetSQLView(sql, values);
			int rank = 0;
			for (int i = 0; i < dv.Count; i++)
			{
				string csPlayer = dv[i]["LastName"].ToString();
				string csPFirst = dv[i]["FirstName"].ToString().Trim();
				if (!csPFirst.Equals(""))
					csPlayer = csPFirst[0] + ". " + csPlayer;
				string count = " " + dv[i]["N"].ToString();
				// The count is stored with its leading space, so this check compares it against
				// the list's own entries.
				if (!lstCount.Items.Contains(count))
					rank = lstCount.Items.Count + 1;
				lstRank.Items.Add(" " + rank);
				lstPlayer.Items.Add(csPlayer);
				if (lstTeam != null)
					lstTeam.Items.Add(dv[i]["TeamName"].ToString());
				lstCount.Items.Add(count);
				pIDs.Add(Convert.ToInt32(dv[i]["pID"]));
			}
			PESTDB.ClearTable(sql);
		}

		public static void OpenTeamStats(string teamName, string comp)
		{
			frmStatsTeam frm = new frmStatsTeam(teamName, comp);
			frm.Show();
		}

		public static void OpenPlayerProfile(int pID)
		{
			frmPlayer frmPl = new frmPlayer(pID);
			frmPl.Show();
		}

		public static void SearchInListBox(ListBox lstPool, TextBox txtSearch)
		{
			if (!txtSearch.Text.Trim().Equals(""))
			{
				string search = txtSearch.Text.Trim().ToLower();
				bool found = false;
				// With no selection, SelectedIndex is -1, so the search starts from item 0 and
				// tests it last.
				int index = Math.Max(0, lstPool.SelectedIndex);
				if (lstPool.Items.Count > 0)
				{
					// Starts just after the current selection and wraps round to it, so repeated
					// searches step through matches; the item at index is tested last.
					for (int n=1; n<=lstPool.Items.Count; n++)
					{
						int i = (index+n) % lstPool.Items.Count;
						string cand = lstPool.Items[i].ToString().Trim().ToLower();
						// The match is case-insensitive and on a substring, so "ron" finds
						// "Ronaldo".
						if (cand.IndexOf(search)>=0)
						{
							lstPool.SelectedIndex = i;
							found = true;
							break;
						}
					}
				}
				if (!found)
					DisplayErrorMessage("Not found...");
			}
		}

		/************* COLOR STUFF *************/
		public static void ParseColors(double RGB, ref int R, ref int G, ref int B)
		{
			// The three values share one decimal number, three digits each: 255128064 gives R 255,
			// G 128 and B 64.
			R = (int)(RGB/1000000);
			G =(int)((RGB % 1000000)/1000);
			B =(int)(RGB % 1000);

		}

		public static string ParseColors(double RGB)
		{
			int r = 0, g = 0, b = 0;
			ParseColors(RGB, ref r, ref g, ref b);

			// Each part becomes two hex digits, so 255, 128 and 64 give "FF8040".
			string hr = r.ToString("X").PadLeft(2, '0');
			string hg = g.ToString("X").PadLeft(2, '0');
			string hb = b.ToString("X").PadLeft(2, '0');

			return hr + hg + hb;
		}

		public static Color GetColor(double RGB)
		{
			int r = 0, g = 0, b = 0;
			ParseColors(RGB, ref r, ref g, ref b);

			// FromArgb throws if any part is above 255, for example a middle triplet of 300.
			return Color.FromArgb(r, g, b);
		}
	}
}
