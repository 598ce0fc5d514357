/*
 * Turns a parenthesized tree string into its set of groups and scores this tree's groups against
 * another tree's. The constructor finds each group below the root, reduces it to its sorted,
 * space-joined taxon names and interns that string, so equal groups in any two Clade objects are
 * one string object. The comparison methods then test each group for presence in the other tree by
 * reference, and otherwise for conflict.
 */
namespace Lorsavel.Pest.Model
{
	using System;
	using System.Collections;
	using System.Text;

	public class Clade
	{
		private string						CladeString;
		/// <summary>
		/// Filled once by the constructor, with one interned, sorted name string per group found.
		/// </summary>
		private string[]					SubClades;

		/* Defines whether the most-rootward clade should be collapsed to avoid the
		 * bug in NONA with lots of leading zero length branches.
		 * The initial representation for a rooted tree with the form ((A)(WHOLE...)) */

		private bool						collapseBasalNode = false;

		public Clade(string argCladeString, bool argCollapseBasalNode)
		{
			this.CladeString = argCladeString;
			this.collapseBasalNode = argCollapseBasalNode;
			this.SubClades = FindSubClades();
		}

		public string[] GetSubClades()
		{
			return this.SubClades;
		}

		/// <summary>
		/// Walks back from the last '(' to each earlier '(' except the one at index 0, which is the
		/// root, and finds each one's matching ')' by counting parens. E.g. "(A (B C) (D E))" has
		/// three '(', so count is 2 and the result is "D E" then "B C".
		/// </summary>
		private string[] FindSubClades()
		{
			int count = 0;
			foreach(char ch in CladeString.ToCharArray())
			{
				if(ch == '(')
					count++;
			}
			count--;
			// Collapsing keeps one group fewer, and the break below then skips the leftmost group
			// after the root, which the backward walk reaches last.
			if(collapseBasalNode)
				count--;

			string[] subClades = new string[count];
			if(count > 0)
			{
				int lastOpen = CladeString.LastIndexOf('(');
				int found = 0;
				int start = lastOpen;
				int end = lastOpen;
				string rest = "";
				while(start > 0)
				{
					rest = CladeString.Substring(start);
					int opens = 0;
					int closes = 0;
					for(int p = 0; p < rest.Length; p++)
					{
						char ch = rest[p];
						if(ch == '(')
						{
							opens++;
						}
						else if(ch == ')')
						{
							closes++;
							if(opens == closes)
							{
								end = start + p;
								break;
							}
						}
					}
					string subClade = CladeString.Substring(start, (end + 1) - start);
					subClade = ParseSubClade(subClade);
					// IncludesSubClade compares these strings by reference, which only works
					// because equal strings are interned to one object.
					subClades[found] = string.Intern(subClade);
					found++;
					if(collapseBasalNode && found == count)
						break;

					do
					{
						start--;
					}
					while(start > 0 && CladeString[start] != '(');
				}
			}
			return subClades;
		}

		/// <summary>
		/// Sorting makes a group give the same string whatever order its taxa were written in, e.g.
		/// "(C (B A))" gives "A B C".
		/// </summary>
		private string ParseSubClade(string argSubClade)
		{
			string subClade = argSubClade;
			subClade = subClade.Replace(")", " ");
			subClade = subClade.Replace("(", " ");
			char[] delims = new char[] {' '};
			string[] names = subClade.Split(delims);
			ArrayList nameList = new ArrayList(names.Length);
			for(int i = 0; i < names.Length; i++)
			{
				if(!names[i].Equals(""))
					nameList.Add(string.Intern(names[i]));
			}
			nameList.Sort();
			StringBuilder builder = new StringBuilder();
			foreach(string name in nameList)
			{
				builder.Append(name);
				builder.Append(" ");
			}
			subClade = builder.ToString();
			subClade = subClade.TrimEnd(new char[0]);
			return subClade;
		}

		public int DoComparisonForMatches(Clade argOtherClade)
		{
			int matches = 0;
			string subClade = null;
			for(int i = 0; i < SubClades.Length; i++)
			{
				subClade = SubClades[i];
				if(IncludesSubClade(subClade, argOtherClade))
					matches++;
			}
			return matches;
		}

		public Score DoComparison(Clade argOtherClade)
		{
			string subClade = null;
			int matches = 0;
			int conflicts = 0;
			int unresolved = 0;
			for(int i = 0; i < SubClades.Length; i++)
			{
				subClade = SubClades[i];
				if(IncludesSubClade(subClade, argOtherClade))
					matches++;
				else if(IsConflict(subClade, argOtherClade))
					conflicts++;
				else
					unresolved++;
			}
			Score score = new Score(matches, conflicts, unresolved);
			return score;
		}

		/// <summary>
		/// A conflict means some group of the other tree shares part but not all of this group's
		/// taxa and also holds a taxon outside it. E.g. "A B" conflicts with "B C", but not with "A
		/// B C".
		/// </summary>
		private bool IsConflict(string argMySubClade, Clade argOtherClade)
		{
			bool conflict = false;
			char[] delims = new char[] {' '};
			string[] myTaxa = argMySubClade.Split(delims);
			for(int j = 0; j < argOtherClade.SubClades.Length; j++)
			{
				string[] otherTaxa = argOtherClade.SubClades[j].Split(delims);
				ArrayList otherList = new ArrayList(otherTaxa);
				int shared = 0;
				for(int m = 0; m < myTaxa.Length; m++)
				{
					if(otherList.Contains(myTaxa[m]))
						shared++;
				}
				if(shared > 0 && shared < myTaxa.Length)
				{
					bool outside = false;
					ArrayList myList = new ArrayList(myTaxa);
					for(int p = 0; p < otherTaxa.Length; p++)
					{
						if(!myList.Contains(otherTaxa[p]))
						{
							outside = true;
							break;
						}
					}
					if(outside)
					{
						conflict = true;
						break;
					}
				}
			}
			return conflict;
		}

		private bool IncludesSubClade(string argSubClade, Clade argClade)
		{
			string[] otherSubClades = argClade.GetSubClades();
			string otherSubClade = null;
			for(int i = 0; i < otherSubClades.Length; i++)
			{
				otherSubClade = otherSubClades[i];
				if(object.ReferenceEquals(argSubClade, otherSubClade))
					return true;
			}
			return false;
		}

		public override string ToString()
		{
			return this.CladeString;
		}
	}
}
