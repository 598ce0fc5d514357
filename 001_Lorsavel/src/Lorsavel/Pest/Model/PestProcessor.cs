/*
 * Scores each test tree of one file against the reference tree, giving one CladeScore per test
 * tree in input order.
 */
namespace Lorsavel.Pest.Model
{
	public class PestProcessor
	{
		private Clade RefClade = null;
		private Clade[] TestClades = null;
		private CladeScore[] CladeScores = null;
		private OutputDataType OutDataType = OutputDataType.Matches;

		public PestProcessor(Clade argRefClade, Clade[] argTestClades, OutputDataType argOutputDataType)
		{
			this.RefClade = argRefClade;
			this.TestClades = argTestClades;
			this.OutDataType = argOutputDataType;
		}

		public CladeScore[] GetCladeScores()
		{
			// Scores are computed on the first call, and the same array is returned after that.
			if(this.CladeScores == null)
			{
				CladeScores = new CladeScore[TestClades.Length];
				int CladeScoreMatchesScore = -1;
				int CladeScoreConflictsScore = -1;
				int CladeScoreUnresolvedScore = -1;
				for(int i = 0; i < TestClades.Length; i++)
				{
					switch(OutDataType)
					{
						case OutputDataType.Matches:
							CladeScoreMatchesScore = RefClade.DoComparisonForMatches(TestClades[i]);
							// Only matches are counted in this mode, and -1 in the other two
							// counts marks them as not computed.
							CladeScoreConflictsScore = -1;
							CladeScoreUnresolvedScore = -1;
							break;
						// Every other OutputDataType runs the full comparison, which sorts each
						// reference group into match, conflict or unresolved.
						default:
							Score scores = RefClade.DoComparison(TestClades[i]);
							CladeScoreMatchesScore = scores.Matches;
							CladeScoreConflictsScore = scores.Conflicts;
							CladeScoreUnresolvedScore = scores.Unresolved;
							break;
					}
					CladeScores[i] = new CladeScore(RefClade, TestClades[i], CladeScoreMatchesScore, CladeScoreConflictsScore, CladeScoreUnresolvedScore);
				}
			}
			return this.CladeScores;
		}
	}
}
