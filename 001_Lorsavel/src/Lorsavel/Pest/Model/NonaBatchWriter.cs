/*
 * Writes a NONA batch file. It first writes commands for a run on the full data that save trees as
 * prefix00.tre and prefixcon.tre. Then, for each resampling percentage that is a multiple of
 * argIntervals below 100, it writes argReplicates runs that all save into one prefixNN.tre file.
 * Returns false if anything throws.
 */
using System.IO;

namespace Lorsavel.Pest.Model
{
	public abstract class NonaBatchWriter
	{
		public static bool WriteNonaBatchFile(string argAmb, string argPrefix, int argIntervals, int argReplicates, bool argUseTreesToKeep, int argTreesToKeep, int argRandom, bool argBranchSwapping, string argOutputFileName)
		{
			bool success = true;
			FileStream fileStream = null;
			StreamWriter streamWriter = null;

			string outPrefix = argPrefix;

			try
			{
				fileStream = new FileStream(argOutputFileName, FileMode.Create);
				streamWriter = new StreamWriter(fileStream);
				streamWriter.Write("h*;");
				streamWriter.Write("\n"+argAmb+";");
				streamWriter.Write("\nrseed0");
				streamWriter.Write("\nh 10000;");
				if(argUseTreesToKeep)
					streamWriter.Write("\nh/"+argTreesToKeep+";");
				streamWriter.Write("\nmult*"+argRandom+";");
				if(argBranchSwapping)
					streamWriter.Write("\nmax*;");
				streamWriter.Write("\nksv* "+outPrefix+"00.tre;\t");
				streamWriter.Write("\nksv/");
				streamWriter.Write("\ninters "+outPrefix+"con.tre;");
				streamWriter.Write("\nsv/");
				streamWriter.Write("\nk0;");
				streamWriter.Write("\ncc [.;");

				// This is integer division: argIntervals 30 gives step 3 and levels 30, 60 and 90,
				// while argIntervals 20 reaches 100, which the check below skips. A value of zero
				// throws, and the method then returns false.
				int step = (100 / argIntervals);
				for(int j = 1; j <= step; j++)
				{
					int intVal = argIntervals * j;
					if(intVal < 100)
					{
						for(int i = 0; i < argReplicates; i++)
						{
							streamWriter.Write("\nresample "+intVal+"; h10000; ");
							if(argUseTreesToKeep)
								streamWriter.Write("h/"+argTreesToKeep+"; ");
							streamWriter.Write("mult*"+argRandom+"; ");
							if(argBranchSwapping)
								streamWriter.Write("max*; ");
							streamWriter.Write("ksv* ");
							string intValStr = ""+intVal;
							// Pads the level to two digits, so level 5 is saved as prefix05.tre.
							if(intVal < 10)
								intValStr = "0"+intVal;
							// Only the first replicate names a tree file; later ones append to it
							// and the last one closes it with ksv/, at once if it is the only one.
							if(i == 0)
							{
								streamWriter.Write(outPrefix+intValStr+".tre;\t"+(argReplicates == 1 ? " ksv/;" : "")+" k0; cc [.;");
							}
							else if(i == (argReplicates - 1))
							{
								streamWriter.Write("ksv/; k0; cc [.;");
							}
							else
							{
								streamWriter.Write("\tk0; cc [.;");
							}
						}
					}
				}
				
				streamWriter.Write("\nz\n\n");
				streamWriter.Flush();
			}
			catch
			{
				// Any exception, I/O or arithmetic, reaches the caller only as false; the finally
				// block still closes both streams.
				success = false;
			}
			finally
			{
				if(streamWriter != null)
					streamWriter.Close();
				if(fileStream != null)
					fileStream.Close();
			}
			return success;
		}
	}
}
