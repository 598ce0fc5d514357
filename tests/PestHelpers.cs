/*
 * Builds a throwaway PEST database from the schema file and seed rows, points the static Constants
 * at it and fills its cached tables, then lets tests reach a screen's private fields and handlers
 * by reflection. Fresh must come first in a test, because every screen reads the shared Constants
 * it replaces, and Query opens its own connection to the returned file to check what a screen
 * wrote. Answering keeps modal dialogs from blocking a test by closing them from a timer and
 * collecting their text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using PEST;

namespace Tests
{
	/// <summary>
	/// A PEST.dat made from the shipped schema, opened and cached as Constants.LoadTables does, and
	/// reflection on the screens' controls and handlers.
	/// </summary>
	static class Pest
	{
		// Teams 1 England, 2 France, 3 Brazil (no colours); managers 1 ann, 2 bob; players 1
		// Beckham, 2 Owen, 3 James (England), 4 Henry, 5 Barthez (France), 6 Ronaldinho, 7 Dida (Brazil).
		const string Seed = "INSERT INTO Teams (TeamName, INIT, colorB, colorF, IsCountry) VALUES ('England', 'ENG', 255000000, 255255255, TRUE), ('France', 'FRA', 0, 255255255, TRUE);" +
			"INSERT INTO Teams (TeamName, INIT, IsCountry) VALUES ('Brazil', 'BRA', TRUE);" +
			"INSERT INTO Users (Login) VALUES ('ann'), ('bob');" +
			"INSERT INTO Players (FirstName, LastName, Nation, CurrAbility) VALUES ('David', 'Beckham', 1, 85), ('Michael', 'Owen', 1, 84), ('David', 'James', 1, 70)," +
			" ('Thierry', 'Henry', 2, 90), ('Fabien', 'Barthez', 2, 80), ('', 'Ronaldinho', 3, 92), ('', 'Dida', 3, 75);";

		/// <summary>
		/// The caller's sql runs after Seed in the same batch, so it may refer to seed IDs such as
		/// team 3 or player 6, and the rows it inserts are already in the cache once the tables
		/// load.
		/// </summary>
		public static string Fresh(string sql = "")
		{
			string file = Path.Combine(CongruenceTests.NewDir(), "PEST.dat");
			string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Pest).Assembly.Location), "..", "001_Lorsavel/src/PEST/PEST.sql"));
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
			{
				conn.Open();
				using (SqliteCommand cmd = new SqliteCommand(schema + Seed + sql, conn))
					cmd.ExecuteNonQuery();
			}
			Constants.RunFirst();
			Constants.PESTDB = new DBWrapper.DBWrapper(file, "");
			Constants.PESTDB.LoadTable("SELECT * FROM TEAMS", Constants.tblTeams);
			Constants.PESTDB.LoadTable("SELECT * FROM PLAYERS", Constants.tblPlayers);
			Constants.PESTDB.LoadTable("SELECT * FROM USERS", Constants.tblUsers);
			Constants.PESTDB.LoadTable("SELECT * FROM STATS", Constants.tblStats);
			Constants.PESTDB.LoadTable("SELECT * FROM SETTINGS", Constants.tblSettings);
			return file;
		}

		/// <summary>
		/// Opens a separate connection on each call and returns the first column of the first row;
		/// SQLite counts come back as long, hence the 2L and 0L in tests, and an UPDATE can be run
		/// too, its result ignored.
		/// </summary>
		public static object Query(string file, string sql)
		{
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
			{
				conn.Open();
				using (SqliteCommand cmd = new SqliteCommand(sql, conn))
					return cmd.ExecuteScalar();
			}
		}

		public static T Get<T>(object form, string name)
		{
			// A wrong name makes GetField return null, so this line throws NullReferenceException.
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		public static string Text(object form, string name)
		{
			return Get<Control>(form, name).Text;
		}

		public static string[] Items(object form, string name)
		{
			ListBox list = Get<ListBox>(form, name);
			string[] items = new string[list.Items.Count];
			for (int i = 0; i < items.Length; i++)
				items[i] = list.Items[i].ToString();
			return items;
		}

		public static object Call(object form, string name, params object[] args)
		{
			MethodInfo method = form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
			// A handler called with no arguments but taking two gets a null sender and
			// EventArgs.Empty, so a test can simply write Call(form, "btnSave_Click").
			if (args.Length == 0 && method.GetParameters().Length == 2)
				args = new object[] { null, EventArgs.Empty };
			return method.Invoke(form, args);
		}

		/// <summary>
		/// Runs the action, closing each message box or frmError that it shows, and returns their
		/// messages.
		/// </summary>
		public static List<string> Answering(Action action)
		{
			List<string> messages = new List<string>();
			// A Windows Forms timer ticks on the UI thread, so it runs inside the message loop of
			// whatever modal dialog the action opens and can close it.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					// Copied first, because closing a form removes it from Application.OpenForms
					// during the loop.
					foreach (Form f in new List<Form>(OpenForms()))
					{
						if (!f.Modal)
							continue;
						// A form with a msgbox_text field gives its text from there; any other
						// modal form must have a lblMessage label.
						FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						messages.Add(text != null ? (string)text.GetValue(f) : Get<Label>(f, "lblMessage").Text);
						f.Close();
					}
				};
				timer.Start();
				action();
			}
			return messages;
		}

		static IEnumerable<Form> OpenForms()
		{
			foreach (Form f in Application.OpenForms)
				yield return f;
		}
	}
}
