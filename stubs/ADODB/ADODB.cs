// Stand-in for ADODB (Microsoft ActiveX Data Objects) and the Jet engine, which are COM and Windows
// only. It has just the members that DBWrapper calls, and hands the work on to SQLite through
// Mono.Data.Sqlite. The Data Source of the connection string names the database file: backslashes
// become '/', and a drive letter stands for the folder that ADODB_ROOT names (default '/').
// Jet's '&' concatenation and "SELECT TOP n" are turned into SQLite's '||' and "LIMIT n". A
// Command passes the values of its Parameters to the '?' marks of its text, in order.
namespace ADODB
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	using Mono.Data.Sqlite;

	public enum CursorTypeEnum { adOpenUnspecified = -1, adOpenForwardOnly = 0, adOpenKeyset = 1, adOpenDynamic = 2, adOpenStatic = 3 }

	public enum LockTypeEnum { adLockUnspecified = -1, adLockReadOnly = 1, adLockPessimistic = 2, adLockOptimistic = 3, adLockBatchOptimistic = 4 }

	public enum DataTypeEnum { adVariant = 12 }

	public enum ParameterDirectionEnum { adParamInput = 1 }

	public class Connection
	{
		internal SqliteConnection Sqlite;
		internal SqliteTransaction Transaction;

		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			Match source = Regex.Match(ConnectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
			string path = DatabasePath(source.Groups[1].Value.Trim());
			if (!File.Exists(path))
				throw new FileNotFoundException("Could not find file '" + path + "'.", path);
			Sqlite = new SqliteConnection("Data Source=" + path);
			Sqlite.Open();
		}

		/// <summary>
		/// C:\a\b.mdb is $ADODB_ROOT/a/b.mdb.
		/// </summary>
		internal static string DatabasePath(string source)
		{
			string path = source.Replace('\\', '/');
			if (Regex.IsMatch(path, "^[A-Za-z]:"))
			{
				string root = Environment.GetEnvironmentVariable("ADODB_ROOT");
				if (root == null || root.Length == 0)
					root = "/";
				path = root.TrimEnd('/') + "/" + path.Substring(2).TrimStart('/');
			}
			return path;
		}

		public int BeginTrans()
		{
			Transaction = Sqlite.BeginTransaction();
			return 1;
		}

		public void CommitTrans()
		{
			Transaction.Commit();
			Transaction = null;
		}

		public void RollbackTrans()
		{
			Transaction.Rollback();
			Transaction = null;
		}

		public Recordset Execute(string CommandText, out object RecordsAffected, int Options)
		{
			RecordsetClass rs = new RecordsetClass();
			rs.Read(this, CommandText, null);
			RecordsAffected = rs.RecordsAffected;
			return rs;
		}

		public void Close()
		{
			if (Sqlite != null)
				Sqlite.Close();
			Sqlite = null;
		}

		/// <summary>
		/// Jet SQL to SQLite: '&' outside string literals becomes '||', and "SELECT TOP n ..."
		/// becomes "SELECT ... LIMIT n".
		/// </summary>
		internal static string ToSqlite(string sql)
		{
			StringBuilder sb = new StringBuilder(sql.Length + 8);
			char quote = '\0';
			foreach (char ch in sql)
			{
				if (quote != '\0')
				{
					if (ch == quote)
						quote = '\0';
					sb.Append(ch);
				}
				else if (ch == '\'' || ch == '"')
				{
					quote = ch;
					sb.Append(ch);
				}
				else if (ch == '&')
					sb.Append("||");
				else
					sb.Append(ch);
			}
			string result = sb.ToString();
			Match top = Regex.Match(result, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
			if (top.Success)
				result = "SELECT " + result.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
			return result;
		}
	}

	/// <summary>
	/// A query whose '?' marks take the values of its Parameters, in order.
	/// </summary>
	public class Command
	{
		public Connection ActiveConnection { get; set; }

		public string CommandText { get; set; }

		public Parameters Parameters { get; } = new Parameters();

		public Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value)
		{
			return new Parameter { Value = Value };
		}

		public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options)
		{
			RecordsetClass rs = new RecordsetClass();
			rs.Read(ActiveConnection, CommandText, this.Parameters.List);
			RecordsAffected = rs.RecordsAffected;
			return rs;
		}
	}

	public class Parameter
	{
		public object Value { get; set; }
	}

	public class Parameters
	{
		internal List<Parameter> List = new List<Parameter>();

		public void Append(object Object)
		{
			List.Add((Parameter)Object);
		}
	}

	public class Field
	{
		private string name;
		private Func<object> value;

		internal Field(string name, Func<object> value)
		{
			this.name = name;
			this.value = value;
		}

		public string Name { get { return name; } }

		public object Value { get { return value(); } }
	}

	public class Fields
	{
		private List<Field> list = new List<Field>();

		internal void Add(Field field)
		{
			list.Add(field);
		}

		public int Count { get { return list.Count; } }

		public Field this[object Index]
		{
			get { return Index is string ? list.Find(f => string.Equals(f.Name, (string)Index, StringComparison.OrdinalIgnoreCase)) : list[Convert.ToInt32(Index)]; }
		}
	}

	public interface _Recordset
	{
		void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options);
		Fields Fields { get; }
		bool EOF { get; }
		void MoveNext();
	}

	public interface Recordset : _Recordset
	{
	}

	/// <summary>
	/// Reads every row of the query at Open; EOF and MoveNext walk them.
	/// </summary>
	public class RecordsetClass : Recordset
	{
		private List<object[]> rows = new List<object[]>();
		private Fields fields = new Fields();
		private int position;
		internal int RecordsAffected;

		/// <summary>
		/// The source is SQL text on the given connection, or a Command with its own.
		/// </summary>
		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			Command command = Source as Command;
			if (command != null)
				Read(command.ActiveConnection, command.CommandText, command.Parameters.List);
			else
				Read((Connection)ActiveConnection, (string)Source, null);
		}

		internal void Read(Connection conn, string sql, List<Parameter> parameters)
		{
			using (SqliteCommand cmd = new SqliteCommand(Connection.ToSqlite(sql), conn.Sqlite, conn.Transaction))
			{
				if (parameters != null)
					foreach (Parameter parameter in parameters)
						cmd.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
				Fill(cmd);
			}
		}

		private void Fill(SqliteCommand cmd)
		{
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				for (int i = 0; i < reader.FieldCount; i++)
				{
					int column = i;
					fields.Add(new Field(reader.GetName(i), () => rows[position][column]));
				}
				while (reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
				RecordsAffected = reader.RecordsAffected;
			}
		}

		public Fields Fields { get { return fields; } }

		public bool EOF { get { return position >= rows.Count; } }

		public void MoveNext()
		{
			position++;
		}
	}
}
