using System;
using System.Collections;
using System.Data;
using ADODB;
using System.Data.OleDb;   


namespace DBWrapper
{
	public class DBWrapper
	{
	

		private ADODB.Connection conn;
		DataSet dset;
		/// <summary>
		/// These are static, so every instance shares them. A second instance replaces the path and
		/// password that a later Connect would use.
		/// </summary>
		static string DB_PATH;
		static string pwd;

		public DBWrapper(string path, string password)
		{
			dset = new DataSet();
			DB_PATH = path;
			pwd = password;			
			Connect();			
		}

		/// <summary>
		/// This runs at finalization, not at a set time. Any exception from closing is swallowed.
		/// </summary>
		~DBWrapper()
		{ 			
			try 
			{	
				// Cleanup
				dset.Dispose();
				conn.Close();	
			}
			catch (Exception)
			{
			}
		}
		
		public int Count 
		{
			get 
			{
				return dset.Tables.Count;
			
			}
		
		
		} 

		/// <summary>
		/// A database that does not open (a missing file, a wrong password) throws here, so the
		/// constructor fails instead of giving a wrapper with no connection.
		/// </summary>
		private void Connect()
		{
		
			conn = new ADODB.Connection();
			string conn_string = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}",DB_PATH);					
			conn.Open(conn_string,"",pwd,-1);
		}

		private ADODB.Recordset GetRecordSet (string sql, object[] values)
		{
				
			ADODB.Recordset rs = new ADODB.RecordsetClass();
			// The read-only recordset is copied into the DataSet by FillTable. Nothing written to
			// the resulting table goes back to the database.
			if (values.Length == 0)
				rs.Open(sql,conn, ADODB.CursorTypeEnum.adOpenDynamic ,ADODB.LockTypeEnum.adLockReadOnly,1 );
			else
				rs.Open(NewCommand(sql, values), Type.Missing, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockReadOnly, -1);
			return rs;

		}

		/// <summary>
		/// A command whose '?' marks take the values, in order.
		/// </summary>
		private ADODB.Command NewCommand(string sql, object[] values)
		{
			ADODB.Command cmd = new ADODB.Command();
			cmd.ActiveConnection = conn;
			cmd.CommandText = sql;
			foreach (object value in values)
				cmd.Parameters.Append(cmd.CreateParameter("", ADODB.DataTypeEnum.adVariant, ADODB.ParameterDirectionEnum.adParamInput, 0, value));
			return cmd;
		}

		/// <summary>
		/// Errors are written to the console and reported as false. Nothing is thrown to the
		/// caller. Values given go to the query's '?' marks, in order.
		/// </summary>
		public bool LoadTable(string sql, string tableName, params object[] values)
		{
				
			bool returnStatus = false;
			try 
			{				
				Recordset rs = GetRecordSet(sql, values);
				FillTable(rs, tableName);
				returnStatus=true;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				Console.WriteLine(" DBWrapper - UpdateTable : {0} : SQL:\"{1}\"" , tableName ,sql);
				returnStatus=false;
			
			}
			return returnStatus;
		}
		
		/// <summary>
		/// Reads the recordset into the table named tableName, as a data adapter's Fill does: the
		/// table is made or added to, a repeated column name gets a number, and each column takes
		/// the type of its values (object where they differ or are all null).
		/// </summary>
		private void FillTable(Recordset rs, string tableName)
		{
			ArrayList rows = new ArrayList();
			for (; !rs.EOF; rs.MoveNext())
			{
				object[] row = new object[rs.Fields.Count];
				for (int i = 0; i < row.Length; i++)
					row[i] = rs.Fields[i].Value;
				rows.Add(row);
			}
			DataTable table = dset.Tables.Contains(tableName) ? dset.Tables[tableName] : new DataTable(tableName);
			string[] names = new string[rs.Fields.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = rs.Fields[i].Name;
				for (int n = 1; Array.IndexOf(names, names[i]) < i; n++)
					names[i] = rs.Fields[i].Name + n;
				if (!table.Columns.Contains(names[i]))
				{
					Type type = null;
					foreach (object[] row in rows)
						if (!(row[i] is DBNull))
							type = (type == null || type == row[i].GetType()) ? row[i].GetType() : typeof(object);
					table.Columns.Add(names[i], type == null ? typeof(object) : type);
				}
			}
			foreach (object[] row in rows)
			{
				DataRow dataRow = table.NewRow();
				for (int i = 0; i < names.Length; i++)
					dataRow[names[i]] = row[i];
				table.Rows.Add(dataRow);
			}
			if (!dset.Tables.Contains(tableName))
				dset.Tables.Add(table);
		}

		/// <summary>
		/// Loads the table from the db unless it is already cached.
		/// </summary>
		public DataTable GetTable(string tableName)
		{
			if (!dset.Tables.Contains(tableName)) 
				LoadTable("SELECT * FROM " + tableName ,tableName);

			return dset.Tables[tableName];		
		}

		public DataView GetView(string tableName)
		{
			if (!dset.Tables.Contains(tableName)) 
				LoadTable("SELECT * FROM " + tableName ,tableName);

			return new DataView(GetTable(tableName));
		}

		public void ClearTable(string tableName)
		{
			if (dset.Tables.Contains(tableName))
				dset.Tables.Remove(tableName);
		}

		/// <summary>
		/// Only rows are emptied. The tables stay in the DataSet, so Count is unchanged and
		/// GetTable will not reload them.
		/// </summary>
		public bool Clear() 
		{
			bool returnStatus;
			try 
			{
				dset.Clear();
				returnStatus = true;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				Console.WriteLine(" DBWrapper - Clear()  ");
				returnStatus = false;
			}
			return returnStatus;		
		}

		public DataTable GetSQLTable(string sql, params object[] values)
		{
			DataTable dt = new DataTable();
			try 
			{
			   // The SQL text itself is the cache key. Removing it first makes every call query
			   // the database again instead of returning cached rows. A query that fails gives
			   // the empty table.
			   ClearTable(sql);
			   if (LoadTable (sql, sql, values))
				   dt =  GetTable  (sql);				
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				Console.WriteLine(" DBWrapper - GetTable : SQL:\"{0}\"" , sql);
			}

			return dt;
		}

		public DataView GetSQLView(string sql, params object[] values)
		{
			return new DataView(GetSQLTable(sql, values));
		}

		public void ExecuteSQL(string sql, params object[] values)
		{
			bool inTrans = false;
			try 
			{
				conn.BeginTrans();
				inTrans = true;
				Object recordsAffected;
				Object parameters = Type.Missing;
				if (values.Length == 0)
					conn.Execute(sql,out recordsAffected,-1);
				else
					NewCommand(sql, values).Execute(out recordsAffected, ref parameters, -1);
				conn.CommitTrans();
				inTrans = false;
				conn.BeginTrans();
				conn.CommitTrans();		
			}
			catch (Exception ex)
			{
				// A statement that fails is rolled back, so the shared connection is not left
				// inside its transaction.
				if (inTrans)
					conn.RollbackTrans();
				Console.WriteLine(ex.Message);
				Console.WriteLine(" DBWrapper - ExecuteSQL : SQL:\"{0}\"", sql);
			}
		}
	}
}
