/*
 * Lists each player row of a three-table join, tab-separated, through DBWrapper, then runs one
 * update statement on the Players table.
 */
using System;
using System.Data;
using ADODB;
using System.Data.OleDb;   

namespace DBWrapper
{
   
	public class RosterPrinter
	{
		public static void Main()
		{
			Console.WriteLine("HELLO WORLD");
			DBWrapper db = new DBWrapper("C:\\Backup\\Dev\\LANLAREL\\database\\LANLAREL.mdb","");

			string sql = "SELECT * FROM Players P, LookupPositions POS, Teams T WHERE POS.posID=P.posID AND T.tid=P.Nation";
			DataTable dt = db.GetSQLTable(sql);
			// A query that fails gives an empty table, and nothing is listed.
			if (dt!=null) 
			{
				for(int row=0;  row < dt.Rows.Count ; row++)
				{
					// Each named column must come from the joined query, since a name missing from
					// the result throws here.
					Console.WriteLine("{0} \t {1} \t {2} \t {3}",
						dt.Rows[row]["Jersey"],dt.Rows[row]["LastName"],dt.Rows[row]["PosInit"],dt.Rows[row]["TeamName"]);
				}
			} 

			db.ExecuteSQL("Update Players SET Jersey=7 WHERE LASTNAME='Beckham'");
		}
	}
}
