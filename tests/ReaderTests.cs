/*
 * Tests tree parsing and comparison. Clade reads a parenthesised tree, optionally dropping its
 * most rootward grouping, lists its groupings and scores another tree against them. PestReader
 * reads every tree of an Xread or Nexus file, and FindRefClade takes one of them as the reference.
 * Write gives each reader test its own file in a new folder.
 */
using System;
using System.IO;
using Lorsavel.Pest.Model;
using Xunit;

namespace Tests
{
	public class ReaderTests
	{
		[Fact]
		public void CladeScoresMatchConflictAndUnresolved()
		{
			Clade reference = new Clade("(A (B (C (D (E F)))))", false);
			// The whole tree is not a grouping, so five taxa nested this way give four.
			Assert.Equal(new[] { "E F", "D E F", "C D E F", "B C D E F" }, reference.GetSubClades());

			Score conflict = reference.DoComparison(new Clade("(A (B (C (E (D F)))))", false));
			// Traced: the other tree's groupings are D F, E D F, C E D F and B C E D F. Three of
			// them equal reference groupings, D F contradicts E F, and none is left unresolved.
			Assert.Equal(new[] { 3, 1, 0 }, new[] { conflict.Matches, conflict.Conflicts, conflict.Unresolved });
			Score unresolved = reference.DoComparison(new Clade("(A (B (C D E F)))", false));
			// C D E F and B C D E F match, while E F and D E F are neither found nor contradicted.
			Assert.Equal(new[] { 2, 0, 2 }, new[] { unresolved.Matches, unresolved.Conflicts, unresolved.Unresolved });
			// Order and nesting within a grouping do not matter.
			Assert.Equal(4, reference.DoComparisonForMatches(new Clade("(A ((((F E) D) C) B))", false)));
		}

		[Fact]
		public void CollapsingDropsTheMostRootwardGrouping()
		{
			Clade collapsed = new Clade("(A (B (C (D (E F)))))", true);
			Assert.Equal(new[] { "E F", "D E F", "C D E F" }, collapsed.GetSubClades());
			// Three groupings remain, all found in the other tree; its A C D E F grouping isn't
			// counted.
			Assert.Equal(3, collapsed.DoComparisonForMatches(new Clade("(B (A (C (D (E F)))))", false)));
		}

		static string Write(string text)
		{
			string file = Path.Combine(CongruenceTests.NewDir(), "t.tre");
			File.WriteAllText(file, text);
			return file;
		}

		[Fact]
		public void XreadReadsOneTreePerLineAndTheLastAsReference()
		{
			// Trees follow tread, one to a line ending in * or ;, until proc/;.
			string file = Write("xread\ntread\n\n(A (B C))*\n(C (A B));\nproc/;\n");
			Clade[] trees = new PestReader(file, null, TreeType.Xread, false).GetTestClades();
			Assert.Equal(new[] { "(A (B C))", "(C (A B))" }, Array.ConvertAll(trees, c => c.ToString()));
			Assert.Equal("(C (A B))", PestReader.FindRefClade(file, TreeType.Xread, false).ToString());
		}

		[Fact]
		public void NexusReadsTreeStatementsWithCommas()
		{
			string file = Write("#NEXUS\nbegin trees;\n  tree one = [&U] (A,(B,C));\n  TREE two = (C,(A,B));\nend;\n");
			Clade[] trees = new PestReader(file, null, TreeType.Nexus, false).GetTestClades();
			Assert.Equal(new[] { "(A (B C))", "(C (A B))" }, Array.ConvertAll(trees, c => c.ToString()));
			// The reference is the last tree, (C,(A,B)), whose one grouping is A B.
			Assert.Equal(new[] { "A B" }, PestReader.FindRefClade(file, TreeType.Nexus, false).GetSubClades());
		}

		[Fact]
		public void WrongFormatsAreRefused()
		{
			string nexus = Write("\n#NEXUS\nbegin trees;\ntree one = (A,(B,C));\nend;\n");
			Exception e = Assert.Throws<Exception>(() => new PestReader(nexus, null, TreeType.Xread, false));
			Assert.Contains("nexus tree", e.Message);
			Assert.Throws<Exception>(() => PestReader.FindRefClade(nexus, TreeType.Xread, false));

			string noTree = Write("#NEXUS\nbegin taxa;\nend;\n");
			Assert.Throws<Exception>(() => new PestReader(noTree, null, TreeType.Nexus, false));
			Assert.Throws<Exception>(() => PestReader.FindRefClade(noTree, TreeType.Nexus, false));
		}
	}
}
