/*
 * Holds three counts, matches, conflicts and unresolved, set only by the constructor and read
 * through get-only properties; a default Score has all three at zero.
 */
namespace Lorsavel.Pest.Model
{
	public struct Score
	{
		private int matches;
		private int conflicts;
		private int unresolved;

		public int Matches
		{
			get
			{
				return this.matches;
			}
		}

		public int Conflicts
		{
			get
			{
				return this.conflicts;
			}
		}

		public int Unresolved
		{
			get
			{
				return this.unresolved;
			}
		}

		public Score(int matches, int conflicts, int unresolved)
		{
			this.matches = matches;
			this.conflicts = conflicts;
			this.unresolved = unresolved;
		}
	}
}
