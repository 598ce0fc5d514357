using System;
using System.IO;
using System.Collections;

namespace Lorsavel.Pest.Model
{
	/// <summary>
	/// Runs an analysis of every matching tree file against the reference and reports progress and
	/// errors through events.
	/// </summary>
	public class PestController
	{
		public event ProgressListener ProgListener;
		public event ErrorListener ErrListener;

		/// <summary>
		/// Set by the caller to stop between files; also set here on error so the completion
		/// message is not sent.
		/// </summary>
		public bool Abort = false;

		/// <summary>
		/// The main engine of the Pest application.
		/// Processes NONA tree files and compares subclades to a reference clade.
		/// Outputs one file with raw matching scores with this structure rawDataFile 
		/// argOutputFileName + _RawData + .txt, and one summary file
		/// with summarized statistical information about the matching scores.
		/// </summary>
		/// <param name="argRefFileName">The full file name of the reference tree</param>
		/// <param name="argInputDirName">The directory which holds the trees to be analyzed</param>
		/// <param name="argOutputFileName">A filename which would be used as the basis for the raw data and the summary data</param>
		/// <param name="argInputFileFilter">A filter to filter files in the input directory</param>
		/// <param name="argTreeType">Xread or Nexus</param>
		/// <param name="argCollapseBasalNode">Whether or not to collapse the most-rootward clade</param>
		public void ProcessClades(string argRefFileName, string argInputDirName, string argOutputFileName, string argInputFileFilter, TreeType argTreeType, OutputDataType argOutputDataType, bool argCollapseBasalNode)
		{
			DateTime datetimeBefore = DateTime.UtcNow;
			PestReader pestReader = null;
			PestProcessor pestProcessor = null;
			CladeScore[] cladeScores = null;
			Hashtable allCladeScores = new Hashtable();
			FileStream rawFileStream = null;
			StreamWriter rawStreamWriter = null;
			FileStream sumFileStream = null;
			StreamWriter sumStreamWriter = null;

			try
			{
				string[] nonaFiles = Directory.GetFiles(argInputDirName, argInputFileFilter);

				string nonaFile = "";
				string nonaFileName = "";
				FileInfo nonaFileInfo = null;

				int numberOfFiles = nonaFiles.Length;
				
				// Step size for progress: 40 files gives raw 2.5 per file rounded to 2; 300 files
				// gives raw 1 with a report every 3 files.
				double raw = 1;
				double modByHundred = (double) numberOfFiles / 100;
				if(modByHundred < 1)
				{
					raw = 1 / modByHundred;
				}

				int rawBeforeRounding = (int) Math.Round(raw);
				int modInt = (int) Math.Round(modByHundred);
				// Keeps the modulo below from dividing by zero when fewer than 50 files are found.
				if(modInt < 1)
					modInt = 1;

				Clade referenceClade = PestReader.FindRefClade(argRefFileName, argTreeType, argCollapseBasalNode);
				Clade[] candidateClades = null;

				string rawOutputFileName = "";
				// The output name must contain a '.', otherwise Substring throws and the error
				// listener is called.
				int endIndex = argOutputFileName.LastIndexOf(".");
				string tempFileName = argOutputFileName.Substring(0, endIndex);
				string tempFileExt = argOutputFileName.Substring(endIndex);
				// For example "out.txt" gives "out_RawData.txt".
				rawOutputFileName = tempFileName+"_RawData"+tempFileExt;
				rawFileStream = new FileStream(rawOutputFileName, FileMode.Create);
				rawStreamWriter = new StreamWriter(rawFileStream);
				
				PestWriter.WriteFileHeader(rawStreamWriter, argOutputDataType);

				for(int i = 0; i < nonaFiles.Length; i++)
				{
					if(this.Abort)
					{
						if(this.ProgListener != null)
						{
							DateTime datetimeAfter		= DateTime.UtcNow;
							TimeSpan span				= datetimeAfter.Subtract(datetimeBefore);
							this.ProgListener.Invoke("Analysis Stopped\nProcessing Time: "+span, 0, TypeOfProgress.Completed);
						}
						break;
					}

					nonaFile = nonaFiles[i];
					nonaFileInfo = new FileInfo(nonaFile);
					nonaFileName = nonaFileInfo.Name;
					pestReader = new PestReader(nonaFile, referenceClade, argTreeType, argCollapseBasalNode);
					candidateClades = pestReader.GetTestClades();
					pestProcessor = new PestProcessor(referenceClade, candidateClades, argOutputDataType);

					if(this.ProgListener != null && i%modInt == 0)
					{
						this.ProgListener.Invoke("", rawBeforeRounding, TypeOfProgress.Continuing);
					}

					cladeScores = pestProcessor.GetCladeScores();
					PestWriter.WriteScoresToSingleFile(nonaFileName, cladeScores, rawStreamWriter, argOutputDataType);
					// Keyed by file name; a duplicate name throws and ends the run.
					allCladeScores.Add(nonaFileName, cladeScores);
					pestReader = null;
					pestProcessor = null;
					cladeScores = null;
				}

				// Now write the summary stats
				sumFileStream = new FileStream(argOutputFileName, FileMode.Create);
				sumStreamWriter = new StreamWriter(sumFileStream);
				PestSummaryWriter.WritePestSummary(sumStreamWriter, argInputDirName, allCladeScores, argInputFileFilter, argOutputDataType);

			}
			catch(Exception e)
			{
				Console.WriteLine(e.StackTrace);
				Exception e0 = new Exception("An error has occurred.\nPlease make sure the arguments you supplied\npoint to real files and directories and that\nthe tree format specified is correct.", e);
				Abort = true;
				if(this.ErrListener != null)
				{
					this.ErrListener.Invoke(e0);
				}
			}
			finally
			{
				if(sumStreamWriter != null)
					sumStreamWriter.Close();
				if(sumFileStream != null)
					sumFileStream.Close();
				if(rawStreamWriter != null)
					rawStreamWriter.Close();
				if(rawFileStream != null)
					rawFileStream.Close();
			}

			// Completion is reported outside the try so it follows closing the files.
			if(this.ProgListener != null)
			{
				if(!Abort)
				{
					DateTime datetimeAfter		= DateTime.UtcNow;
					TimeSpan span				= datetimeAfter.Subtract(datetimeBefore);
					this.ProgListener.Invoke("Analysis Complete\nProcessing Time: "+span, 0, TypeOfProgress.Completed);
				}
			}
		}
	}
}
