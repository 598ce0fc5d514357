/*
 * Tests DBWrapper.DBWrapper and DBWrapper.RosterPrinter against a SQLite database built from a
 * repository schema script and filled with three players. Each test lays the file out under a
 * fresh folder named by ADODB_ROOT, at the same relative path as the C: path the wrapper is opened
 * with. The assembly attribute turns off parallel tests because ADODB_ROOT and Console.Out are
 * shared by the whole process. The tests cover printing and updating through RosterPrinter,
 * loading named tables and views, re-reading after ExecuteSQL, failures that leave no table or
 * open transaction, and clearing rows versus dropping tables.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class DBWrapperTests
	{
		/// <summary>
		/// Makes a database from a schema file of the repository under a new ADODB_ROOT and returns
		/// the root; the SQL given after the schema fills it.
		/// </summary>
		internal static string MakeDatabase(string schema, string relativePath, string sql)
		{
			string root = CongruenceTests.NewDir();
			// The variable is process-wide and every call overwrites it, so each test builds its
			// own database before opening a wrapper.
			Environment.SetEnvironmentVariable("ADODB_ROOT", root);
			string file = Path.Combine(root, relativePath);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			// The schema path is resolved one folder above the test assembly's folder.
			string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(DBWrapperTests).Assembly.Location), "..", schema));
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
			{
				conn.Open();
				// The schema and the fill SQL run as one command, so the rows go into the tables
				// the schema has just created.
				using (SqliteCommand cmd = new SqliteCommand(script + sql, conn))
					cmd.ExecuteNonQuery();
			}
			return root;
		}

		/// <summary>
		/// The Players rows read (Jersey, LastName, posID, team id). For example, Beckham wears 23,
		/// plays MF (3) and belongs to England (1).
		/// </summary>
		const string Roster = "INSERT INTO Teams VALUES (1, 'England'), (2, 'France');" +
			"INSERT INTO LookupPositions VALUES (3, 'MF'), (4, 'FW');" +
			"INSERT INTO Players VALUES (23, 'Beckham', 3, 1), (12, 'Henry', 4, 2), (10, 'Owen', 4, 1);";

		static DBWrapper.DBWrapper Lanlarel()
		{
			MakeDatabase("004_DBWrapper/LANLAREL.sql", "Backup/Dev/LANLAREL/database/LANLAREL.mdb", Roster);
			return new DBWrapper.DBWrapper("C:\\Backup\\Dev\\LANLAREL\\database\\LANLAREL.mdb", "");
		}

		[Fact]
		public void RosterPrinterPrintsPlayersThenSetsBeckhamsJersey()
		{
			Lanlarel();
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try { DBWrapper.RosterPrinter.Main(); }
			finally { Console.SetOut(console); }

			// Players print in insertion order, with position initials and team name joined in.
			// The trailing "" comes from the newline after the last line.
			Assert.Equal(new[] { "HELLO WORLD", "23 \t Beckham \t MF \t England", "12 \t Henry \t FW \t France", "10 \t Owen \t FW \t England", "" },
				output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
			DataTable after = new DBWrapper.DBWrapper("C:\\Backup\\Dev\\LANLAREL\\database\\LANLAREL.mdb", "").GetSQLTable("SELECT Jersey FROM Players WHERE LastName='Beckham'");
			// After Main, a second wrapper sees Beckham's Jersey as 7, read back as a long.
			Assert.Equal(7L, after.Rows[0]["Jersey"]);
		}

		[Fact]
		public void LoadTableGivesTypedTablesAndViews()
		{
			DBWrapper.DBWrapper db = Lanlarel();
			Assert.True(db.LoadTable("SELECT * FROM Players P, LookupPositions POS WHERE POS.posID = P.posID", "Roster"));
			DataTable table = db.GetTable("Roster");
			// Both joined tables have posID, so the second copy is named posID1.
			Assert.Equal(new[] { "Jersey", "LastName", "posID", "Nation", "posID1", "PosInit" },
				Array.ConvertAll(ColumnsOf(table), c => c.ColumnName));
			Assert.Equal(typeof(long), table.Columns["Jersey"].DataType);

			DataView view = db.GetView("Roster");
			view.Sort = "Jersey";
			// AND binds tighter than OR. Henry (12, FW) passes the first part, Beckham passes LIKE
			// 'B%', and Owen's 10 is not above 10. Sorted by Jersey, Henry (12) comes before
			// Beckham (23).
			view.RowFilter = "Jersey > 10 AND PosInit = 'FW' OR LastName LIKE 'B%'";
			Assert.Equal(new object[] { "Henry", "Beckham" }, new object[] { view[0]["LastName"], view[1]["LastName"] });
			Assert.Equal(2, view.Count);
			// A table not loaded yet is read whole by its name.
			Assert.Equal(2, db.GetTable("Teams").Rows.Count);
			// Roster and Teams are both now held, so reading an unloaded table by name adds it to
			// the count.
			Assert.Equal(2, db.Count);
		}

		static DataColumn[] ColumnsOf(DataTable table)
		{
			DataColumn[] columns = new DataColumn[table.Columns.Count];
			table.Columns.CopyTo(columns, 0);
			return columns;
		}

		[Fact]
		public void GetSQLTableReadsAgainAfterExecuteSQL()
		{
			DBWrapper.DBWrapper db = Lanlarel();
			string sql = "SELECT LastName & ' (' & Jersey & ')' AS Shirt FROM Players ORDER BY Jersey";
			Assert.Equal("Owen (10)", db.GetSQLTable(sql).Rows[0]["Shirt"]);
			db.ExecuteSQL("UPDATE Players SET Jersey = 9 WHERE LastName = 'Owen'");
			db.ExecuteSQL("DELETE FROM Players WHERE LastName = 'Henry'");
			DataTable again = db.GetSQLTable(sql);
			Assert.Equal(2, again.Rows.Count);
			// After Owen's jersey becomes 9 and Henry is deleted, two rows remain and Owen is
			// still first by Jersey.
			Assert.Equal("Owen (9)", again.Rows[0]["Shirt"]);
			// Beckham has the highest jersey, 23, so TOP 1 with DESC gives him.
			Assert.Equal("Beckham (23)", db.GetSQLView("SELECT TOP 1 LastName & ' (' & Jersey & ')' AS Shirt FROM Players ORDER BY Jersey DESC")[0]["Shirt"]);
		}

		[Fact]
		public void FailingQueryLoadsNoTable()
		{
			DBWrapper.DBWrapper db = Lanlarel();
			Assert.False(db.LoadTable("SELECT * FROM Nowhere", "Nowhere"));
			Assert.Equal(0, db.Count);
			// A query naming an unknown column gives an empty table with no rows and no columns
			// rather than throwing.
			DataTable failed = db.GetSQLTable("SELECT Nothing FROM Players");
			Assert.Equal(new[] { 0, 0 }, new[] { failed.Rows.Count, failed.Columns.Count });
			// A database file that is not there does not open, and the wrapper says so.
			Assert.Throws<FileNotFoundException>(() => new DBWrapper.DBWrapper("C:\\Backup\\Nowhere.mdb", ""));
		}

		[Fact]
		public void AFailedStatementLeavesNoTransactionOpen()
		{
			DBWrapper.DBWrapper db = Lanlarel();
			db.ExecuteSQL("UPDATE Nowhere SET Jersey = 9");
			db.ExecuteSQL("UPDATE Players SET Jersey = 9 WHERE LastName = 'Owen'");
			// The second update must be committed even after the first statement fails, as a
			// separate wrapper opened on the same file shows.
			DataTable owen = new DBWrapper.DBWrapper("C:\\Backup\\Dev\\LANLAREL\\database\\LANLAREL.mdb", "").GetSQLTable("SELECT Jersey FROM Players WHERE LastName = 'Owen'");
			Assert.Equal(9L, owen.Rows[0]["Jersey"]);
		}

		[Fact]
		public void ClearEmptiesRowsAndClearTableDropsTheTable()
		{
			DBWrapper.DBWrapper db = Lanlarel();
			db.GetTable("Players");
			db.GetTable("Teams");
			// Clear keeps both tables but empties their rows.
			Assert.True(db.Clear());
			Assert.Equal(2, db.Count);
			Assert.Equal(0, db.GetTable("Players").Rows.Count);

			db.ClearTable("Players");
			Assert.Equal(1, db.Count);
			// ClearTable drops Players, so the next GetTable reads it whole again and finds all 3
			// players.
			Assert.Equal(3, db.GetTable("Players").Rows.Count);
		}
	}
}
