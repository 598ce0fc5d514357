/*
 * Holds one comparison result: the reference and test Clade objects and the matches, conflicts and
 * unresolved counts, all set only by the constructor and read through getters. A count of -1 means
 * it was not computed, which is what PestProcessor passes for conflicts and unresolved in Matches
 * mode.
 */
namespace Lorsavel.Pest.Model
{
	public class CladeScore
	{
		private Clade RefClade = null;
		private Clade TestClade = null;
		private int MatchesScore = -1;
		private int ConflictsScore = -1;
		private int UnresolvedScore = -1;

		public CladeScore(Clade argRefClade, Clade argTestClade, int argMatchesScore, int argConflictsScore, int argUnresolvedScore)
		{
			this.RefClade = argRefClade;
			this.TestClade = argTestClade;
			this.MatchesScore = argMatchesScore;
			this.ConflictsScore = argConflictsScore;
			this.UnresolvedScore = argUnresolvedScore;
		}

		public Clade GetRefClade()
		{
			return this.RefClade;
		}

		public Clade GetTestClade()
		{
			return this.TestClade;
		}

		public int GetMatchesScore()
		{
			return this.MatchesScore;
		}

		public int GetConflictsScore()
		{
			return this.ConflictsScore;
		}

		public int GetUnresolvedScore()
		{
			return this.UnresolvedScore;
		}
	}
}
