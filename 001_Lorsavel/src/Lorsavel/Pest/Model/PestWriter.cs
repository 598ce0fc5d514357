using System.IO;

namespace Lorsavel.Pest.Model
{
	/// <summary>
	/// Class for writing 'pest' data; output files from the Pest suite of programs.
	/// </summary>
	public abstract class PestWriter
	{
		/// <summary>
		/// For writing out rows of scores
		/// </summary>
		/// <param name="argNameOfScore">Format as 'score name_fileName'</param>
		/// <param name="argScores"></param>
		/// <param name="argWriter"></param>
		/// <param name="argOutputDataType"></param>
		public static void WriteScoresToSingleFile(string argNameOfScore, CladeScore[] argScores, StreamWriter argWriter, OutputDataType argOutputDataType)
		{
			//write the file name and then the data
			for (int i = 0; i < argScores.Length; i++)
			{
				// Each Score calculation will be placed in its own file
				// with the name of the data collected and the file it was 
				// collected from appended to the front wit '_' separating
				// the data collected from the filename

				// add the file name to the appended string
				string outputForEachScore = argNameOfScore + "\t";

				// add the 'x' number of scores to each row
				switch(argOutputDataType)
				{
					// Each case appends the counts for its output type in the same column order as
					// the header from WriteFileHeader; the two must be changed together.
					case OutputDataType.Matches:
						outputForEachScore += argScores[i].GetMatchesScore();
						break;
					case OutputDataType.Conflicts:
						outputForEachScore += argScores[i].GetConflictsScore();
						break;
					case OutputDataType.Unresolved:
						outputForEachScore += argScores[i].GetUnresolvedScore();
						break;
					case OutputDataType.MatchAndConf:
						outputForEachScore += argScores[i].GetMatchesScore()
                                            + "\t" + argScores[i].GetConflictsScore();
						break;
					case OutputDataType.MatchAndUnres:
						outputForEachScore += argScores[i].GetMatchesScore()
											+ "\t" + argScores[i].GetUnresolvedScore();
						break;
					case OutputDataType.ConfAndUnres:
						outputForEachScore += argScores[i].GetConflictsScore()
											+ "\t" + argScores[i].GetUnresolvedScore();
						break;
					case OutputDataType.All:
						outputForEachScore += argScores[i].GetMatchesScore()
											+ "\t" + argScores[i].GetConflictsScore()
											+ "\t" + argScores[i].GetUnresolvedScore();
						break;
				}
				
				// The flush after every row pushes each row to the stream as soon as it is
				// written.
				argWriter.WriteLine(outputForEachScore);
				argWriter.Flush();
			}
		}

		

		/// <summary>
		/// Header columns must match the cases in WriteScoresToSingleFile. An enum value outside
		/// these cases writes an empty line.
		/// </summary>
		public static void WriteFileHeader(StreamWriter argWriter, OutputDataType argOutputDataType)
		{
			string header = "";

			//what we do here depends on the outputDataType
			switch(argOutputDataType)
			{
				case OutputDataType.Matches:
					header = "file name" + "\t" + "matches";
					break;
				case OutputDataType.Conflicts:
					header = "file name" + "\t" + "conflicts";
					break;
				case OutputDataType.Unresolved:
					header = "file name" + "\t" + "unresolved";
					break;
				case OutputDataType.MatchAndConf:
					header = "file name" + "\t" + "matches" + "\t"
						+ "conflicts";
					break;
				case OutputDataType.MatchAndUnres:
					header = "file name" + "\t" + "matches" + "\t"
						+ "unresolved";
					break;
				case OutputDataType.ConfAndUnres:
					header = "file name" + "\t" + "conflicts" + "\t"
						+ "unresolved";
					break;
				case OutputDataType.All:
					header = "file name" + "\t" + "matches" + "\t"
						+ "conflicts" + "\t" + "unresolved"; 
					break;

			} 
			//the header for all file is then:
			//file name <tab> <outputDataType per level></outputDataType>
			//i.e. file name <tab> matches

			argWriter.WriteLine(header);
			argWriter.Flush();
		}

	}
}
