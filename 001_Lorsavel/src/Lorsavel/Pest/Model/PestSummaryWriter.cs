using System;
using System.IO;
using System.Collections;

namespace Lorsavel.Pest.Model
{
	/// <summary>
	/// Class for writing 'pest' summaries; output files from the Pest suite of programs.
	/// </summary>
	public abstract class PestSummaryWriter
	{

		/// <summary>
		/// Writes the heading, then one row per input file whose rarefaction code is not "on",
		/// averaged and scaled, sorted by percent descending.
		/// </summary>
		public static void WritePestSummary(StreamWriter argWriter,
											string argTreeFileDir,
											Hashtable argFileScores,
											string argInputFileFilter,
											OutputDataType argOutputDataType)
		{
			// write out header for the file
			WriteHeading(argOutputDataType, argWriter);
			
			// write out rows of scores for each file based on the output data type
			SummaryData[] scoreData = new SummaryData[argFileScores.Count];

			// calculate the scale factor for these scores
			int scaleFactor = CalculateScaleFactor(argTreeFileDir, argInputFileFilter);

			string rarefactionValue = "";
			string fileName = "";
			CladeScore[] scores = null;
			
			// now write out all the calculated scores
			IDictionaryEnumerator scoreEnum = argFileScores.GetEnumerator();
			int rowCount = 0;
			while(scoreEnum.MoveNext())
			{
				fileName = (string)scoreEnum.Key;
				scores = (CladeScore[])scoreEnum.Value;

				// get the rarefaction rate (typically hover around 9.0)
				rarefactionValue = FindPercentRarefied(fileName, argInputFileFilter);

				// don't use files rarefied with 'all' (on)
				// want to calculate averages and scaled averages
				if (!rarefactionValue.Equals("on"))
				{
					//calculate congruence, conflict, and unresolved averages
					double[] avg = CalculateAverage(scores);
					double[] scaledAvg = CalculateScaledAverage(scaleFactor, avg);

					// Slots are filled in enumeration order; Hashtable order is arbitrary, which
					// is why WriteData sorts before writing.
					scoreData[rowCount] = new SummaryData(rarefactionValue,
						avg[0], scaledAvg[0],
						avg[1], scaledAvg[1], 
						avg[2], scaledAvg[2]);
					rowCount++;
				}
			} // done calculating averages
			// Rows reach WriteData unsorted; ordering happens there.
			WriteData(argOutputDataType, argWriter, scoreData);
		} // done 'WritePestSummary'


		/// <summary>
		/// Writes the column titles, then a fixed first row of 100 with zeros in every score
		/// column. An enum value outside these cases writes nothing.
		/// </summary>
		private static void WriteHeading(OutputDataType argOutputDataType, StreamWriter argWriter)
		{
			switch(argOutputDataType)
			{
				case OutputDataType.Matches:
					argWriter.WriteLine("percent probability character removal" + "\t"
										+ "congruence" + "\t"
										+ "scaled congruence score");
					// The same fixed 100/zero row follows every heading, so data rows always come
					// after it.
					argWriter.WriteLine("100" + "\t" + "0" + "\t" + "0");
					break;
				case OutputDataType.Conflicts:
					argWriter.WriteLine("percent probability character removal" + "\t"
										+ "conflicts" + "\t"
										+ "scaled conflicts score");
					argWriter.WriteLine("100" + "\t" + "0" + "\t" + "0");
					break;
				case OutputDataType.Unresolved:
					argWriter.WriteLine("percent probability character removal" + "\t"
										+ "unresolved" + "\t"
										+ "scaled unresolved score");
					argWriter.WriteLine("100" + "\t" + "0" + "\t" + "0");
					break;
				case OutputDataType.MatchAndConf:
					argWriter.WriteLine("percent probability character removal" + "\t"
										+ "congruence" + "\t"
										+ "scaled congruence score" + "\t"
										+ "conflicts" + "\t" 
										+ "scaled conflicts score");
					argWriter.WriteLine("100" + "\t"
										+ "0" + "\t" + "0" + "\t" + "0" + "\t" + "0");
					break;
				case OutputDataType.MatchAndUnres:
					argWriter.WriteLine("percent probability character removal" + "\t"
										+ "congruence" + "\t"
										+ "scaled congruence score" + "\t"
										+ "unresolved" + "\t" 
										+ "scaled unresolved score");
					argWriter.WriteLine("100" + "\t"
										+ "0" + "\t" + "0" + "\t" + "0" + "\t" + "0");
					break;
				case OutputDataType.ConfAndUnres:
					argWriter.WriteLine("percent probability character removal" + "\t"
										+ "conflicts" + "\t"
										+ "scaled conflicts score" + "\t"
										+ "unresolved" + "\t" 
										+ "scaled unresolved score");
					argWriter.WriteLine("100" + "\t"
										+ "0" + "\t" + "0" + "\t" + "0" + "\t" + "0");
					break;
				case OutputDataType.All:
					argWriter.WriteLine("percent probability character removal" + "\t"
										+ "congruence" + "\t"
										+ "scaled congruence score" + "\t"
										+ "conflicts" + "\t" 
										+ "scaled conflicts score" + "\t"
										+ "unresolved" + "\t" 
										+ "scaled unresolved score");
					argWriter.WriteLine("100" + "\t"
										+ "0" + "\t" + "0" + "\t" + "0" + "\t" + "0" 
										+ "\t" + "0" + "\t" + "0");
					break;
			}
		}

		/// <summary>
		/// Sorts in place through SummaryData.CompareTo and then reverses, so the caller's array
		/// ends up in descending percent order. Null slots must be skipped during the write.
		/// </summary>
		private static void WriteData(OutputDataType argOutputDataType, StreamWriter argWriter, SummaryData[] data)
		{
			//sort the data
			Array.Sort(data);
			Array.Reverse(data);

			for(int i = 0; i < data.Length; i++)
			{ 
				if (data[i] != null)
				{
					switch(argOutputDataType)
					{
						case OutputDataType.Matches:
							// Doubles are written with the current culture's default formatting,
							// so the decimal separator depends on the machine.
							argWriter.WriteLine(data[i].Percent + "\t"
												+ data[i].CongruenceAvg + "\t"
												+ data[i].CongruenceScaledAvg);
							argWriter.Flush();
							break;

						case OutputDataType.Conflicts:
							argWriter.WriteLine(data[i].Percent + "\t"
												+ data[i].ConflictsAvg + "\t"
												+ data[i].ConflictsScaledAvg);
							argWriter.Flush();
							break;

						case OutputDataType.Unresolved:
							argWriter.WriteLine(data[i].Percent + "\t"
												+ data[i].UnresolvedAvg + "\t"
												+ data[i].UnresolvedScaledAvg);
							argWriter.Flush();
							break;

						case OutputDataType.MatchAndConf:
							argWriter.WriteLine(data[i].Percent + "\t"
												+ data[i].CongruenceAvg + "\t"
												+ data[i].CongruenceScaledAvg + "\t"
												+ data[i].ConflictsAvg + "\t"
												+ data[i].ConflictsScaledAvg);
							argWriter.Flush();
							break;

						case OutputDataType.MatchAndUnres:
							argWriter.WriteLine(data[i].Percent + "\t"
												+ data[i].CongruenceAvg + "\t"
												+ data[i].CongruenceScaledAvg + "\t"
												+ data[i].UnresolvedAvg + "\t"
												+ data[i].UnresolvedScaledAvg);
							argWriter.Flush();
							break;

						case OutputDataType.ConfAndUnres:
							argWriter.WriteLine(data[i].Percent + "\t"
												+ data[i].ConflictsAvg + "\t"
												+ data[i].ConflictsScaledAvg + "\t"
												+ data[i].UnresolvedAvg + "\t"
												+ data[i].UnresolvedScaledAvg);
							argWriter.Flush();
							break;

						case OutputDataType.All:
							argWriter.WriteLine(data[i].Percent + "\t"
												+ data[i].CongruenceAvg + "\t"
												+ data[i].CongruenceScaledAvg + "\t"
												+ data[i].ConflictsAvg + "\t"
												+ data[i].ConflictsScaledAvg + "\t"
												+ data[i].UnresolvedAvg + "\t"
												+ data[i].UnresolvedScaledAvg);
							argWriter.Flush();
							break;
					} 
				} // end null check
			} 
		}


		/// <summary>
		/// Calculates the scale factor for a set of clade scores.
		/// 
		/// Summary calculation requires that congruence, conflicts, and
		/// unrecovered be scaled by the scale factor.
		/// 
		/// This is defined as the number of clades or the 
		/// maximum number of clades in the set minus an adjustable number
		/// from the %rarefied = 'on' file.  The 'on' files have the value 3,
		/// so the scale factor is calculated as (#clades - 3).
		/// </summary>
		/// <param name="argTreeFileDir"></param>
		/// <param name="argInputFileFilter"></param>
		/// <returns></returns>
		private static int CalculateScaleFactor(string argTreeFileDir,
												string argInputFileFilter)
		{
			// This value is used if the "00" file is missing or unreadable: with no match
			// probFileName stays empty, FileStream throws, and the catch keeps 100.
			int scaleFactor = 100; //default in case there is a problem finding file

			// create a string of the filename for the probFile of 00
			string probFileName = "";
			string fileName = "";
			string[] fileArray = Directory.GetFiles(argTreeFileDir, argInputFileFilter);
			FileInfo fInfo = null;
			string shortFileName = "";

			//find the 00probFile//
			for(int i = 0; i < fileArray.Length; i++)
			{
				fileName = (string)fileArray[i];
				fInfo = new FileInfo(fileName);
				shortFileName = fInfo.Name;

				// Names here are short file names, matching the keys used by WritePestSummary, so
				// the percent is taken at the same offset.
				if (( FindPercentRarefied(shortFileName, argInputFileFilter) ).Equals("00"))
				{
					probFileName = fileName;
					break;
				}
			} 

			Stream fs = null;
			StreamReader reader = null;
			
			try
			{
				fs = new FileStream(probFileName, FileMode.Open);
				reader = new StreamReader(fs);

				string strLine = "";
				int strLength = 0;
				int numParen = 0;
				int maxParen = 0;

				// The clade count is taken as the largest number of '(' on any single line, not a
				// total across the file.
				while (strLine != null)
				{
					numParen = 0; //reset for new line

					strLine = reader.ReadLine();

					//get out of the while loop when there are no more lines to read
					if (strLine == null)
					{
						break;
					}
					
					// check if length of strLine is not 0
					// get number of characters in the string read
					if (strLine.Trim().Length != 0)
					{
						for (int i = 0; i < strLine.Length; i++)
						{
							if ((strLine[i] + "").Equals("("))
							{
								numParen++;
							}
						}

						if (numParen > maxParen)
						{
							maxParen = numParen;
						}
					}
				} //end while strLine != null

				// For example, a line with 23 opening parentheses gives 23 - 3 = 20. If the most
				// is 3 the factor is 0, and the scaled averages become infinite or NaN.
				scaleFactor = maxParen - 3;
			}
			catch (Exception e)
			{
				// generic error catch that should rarely be caught
				// reports the message to the console
				Console.WriteLine(e.Message);
			}
			
			finally
			{
				// clean up any streams that got through this
				try
				{
					// close reader.
					if (reader != null)
						reader.Close();
					
					// close stream
					if (fs != null)
						fs.Close();		
					
				}
				catch (System.IO.IOException ioe)
				{
					//something happened with one of the closes.  Report it.
					Console.WriteLine(ioe.StackTrace);
					Console.WriteLine(ioe.Message);
				}
			}

			return scaleFactor;
		} // end calc_scale_factor //

		


		/// <summary>
		/// Calculates the average score of an array of scores.
		/// Returns the average of a CladeScore array
		/// 	[0] -- Matches
		/// 	[1] -- Conflicts
		/// 	[2] -- Unresolved
		/// </summary>
		/// <param name="argScores"></param>
		/// <returns></returns>
		private static double[] CalculateAverage(CladeScore[] argScores)
		{
			// Index 0 holds matches, 1 conflicts and 2 unresolved; callers depend on this order.
			double[] avgScore = new double[3];
			int total = 0;

			//Calculate Congruence Average
			for (int i = 0; i < argScores.Length; i++)
			{
				total += argScores[i].GetMatchesScore();
			}
			// An empty score array divides 0 by 0 and gives NaN rather than throwing.
			avgScore[0] = (double)total / (double)argScores.Length;

			//Calculate Conflicts Average
			total = 0;
			for (int i = 0; i < argScores.Length; i++)
			{
				total += argScores[i].GetConflictsScore();
			}
			avgScore[1] = (double)total / (double)argScores.Length;

			//Calculate Unresolved Average
			total = 0;
			for (int i = 0; i < argScores.Length; i++)
			{
				total += argScores[i].GetUnresolvedScore();
			}
			avgScore[2] = (double)total / (double)argScores.Length;
			return avgScore;
		}


		/// <summary>
		/// For example, an average of 5 with a factor of 20 gives 25. Dividing a double by an int
		/// factor of 0 gives infinity or NaN, not an exception.
		/// </summary>
		private static double[] CalculateScaledAverage(int argScaleFactor, double[] argAverages)
		{
			double[] scaledAvg = new double[3];
			// the calculation is 100 * (X / scaleFactor)
			// which is essentially %recovery where 'recovery' is the X, or avg
			scaledAvg[0] = (argAverages[0] / argScaleFactor) * 100; 
			scaledAvg[1] = (argAverages[1] / argScaleFactor) * 100;
			scaledAvg[2] = (argAverages[2] / argScaleFactor) * 100;

			return scaledAvg;
		}

		/// <summary>
		/// Returns the two characters just before the part of the name matched by the filter. For
		/// example, for a 7-character filter and a 26-character name this is Substring(18, 2). It
		/// throws when the name is too short.
		/// </summary>
		private static string FindPercentRarefied(string argFileName, string argInputFileFilter)
		{
			// This initial value is always overwritten by the Substring result.
			string rarefactionValue = "00";

			// if this is not the outgroup data,
			// parse out the % rarefied from the data

			// get the index for where the rarefied value should be in the string
			// %rarefied is at end of string followed by a '.'
			// add one to go past '.'

			// start past the last character in the name being passed in
			int secondIndex = argInputFileFilter.Length;

			// the string.length - further into the line by the length
			// of the file name (so that to account for prob or seq result names)
			// return the first two characters to get the rarefaction result
			//
			// a seq result file name may be pstat_NNt4075t.probmatch, where NN might be 00, 06, 07 or so
			// this allows the string index to return '00', '06', '07' and so on for the first two
			// characters in the new string.
			int firstIndex = argFileName.Length - (secondIndex+1);
			rarefactionValue = argFileName.Substring(firstIndex, 2);

			return rarefactionValue;
		}
	}
}
