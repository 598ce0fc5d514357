using System;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// The start of the statistics program: PEST.dat is opened and read, then the competition screen
	/// opens the others.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Constants.RunFirst();
			Constants.LoadTables();
			Application.Run(new frmCompetition_old());
		}
	}
}
