/*
 * Runs PestController.ProcessClades end to end on small xread tree files in a fresh temporary
 * folder. The setup is a reference tree tcon.tre plus a trees folder of files whose two digits
 * give the percent of the summary row. Each test reads back the summary file and the _RawData file
 * written beside it. It checks the columns that OutputDataType selects, the per-tree counts of
 * matches, conflicts and unresolved clades, and the averaged and scaled summary rows. Run fails
 * the test if the controller reports any error through ErrListener.
 */
using System;
using System.Collections;
using System.IO;
using Lorsavel.Pest.Model;
using Xunit;

namespace Tests
{
	public class CongruenceTests
	{
		/// <summary>
		/// Conflict swaps D and E against Ref, which the raw rows count as 3 matches and 1
		/// conflict. Unresolved collapses C, D, E and F into one group, counted as 2 matches and 2
		/// unresolved.
		/// </summary>
		const string Ref = "(A (B (C (D (E F)))))";
		const string Conflict = "(A (B (C (E (D F)))))";
		const string Unresolved = "(A (B (C D E F)))";

		internal static string NewDir()
		{
			// Each call makes a folder with a new Guid in its name, so tests never share files.
			string dir = Path.Combine(Path.GetTempPath(), "pest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		static string[] Run(string dir, OutputDataType type, out string[] raw)
		{
			string outFile = Path.Combine(dir, "out.txt");
			var controller = new PestController();
			Exception error = null;
			controller.ErrListener += e => error = e;
			controller.ProcessClades(Path.Combine(dir, "tcon.tre"), Path.Combine(dir, "trees"), outFile, "*.tre", TreeType.Xread, type, false);
			Assert.Null(error);
			// The raw data file takes the output file's name with _RawData added before the
			// extension, so out.txt gives out_RawData.txt.
			raw = File.ReadAllLines(Path.Combine(dir, "out_RawData.txt"));
			return File.ReadAllLines(outFile);
		}

		static string Trees(params string[] trees)
		{
			// Builds an xread tree file: the trees are separated by "*" and a newline, then closed
			// with ";" and proc/.
			return "xread\ntread\n" + string.Join("*\n", trees) + ";\nproc/;\n";
		}

		[Fact]
		public void ProcessCladesWritesSummaryAndRawData()
		{
			string dir = NewDir();
			Directory.CreateDirectory(Path.Combine(dir, "trees"));
			File.WriteAllText(Path.Combine(dir, "tcon.tre"), Trees(Ref));
			File.WriteAllText(Path.Combine(dir, "trees", "tcon.tre"), Trees(Ref));
			File.WriteAllText(Path.Combine(dir, "trees", "t00.tre"), Trees(Ref));
			File.WriteAllText(Path.Combine(dir, "trees", "t10.tre"), Trees(Conflict, Unresolved));

			string[] raw;
			string[] summary = Run(dir, OutputDataType.All, out raw);

			// t10 averages its two trees: matches (3 + 2) / 2 = 2.5, conflicts 0.5 and unresolved
			// 1. The scale comes from t00, whose Ref line has 5 '(', so 5 - 3 = 2. Scaled scores
			// are value * 100 / 2, giving 125, 25 and 50, and 200 for t00's 4 matches.
			Assert.Equal(new[] {
				"percent probability character removal\tcongruence\tscaled congruence score\tconflicts\tscaled conflicts score\tunresolved\tscaled unresolved score",
				"100\t0\t0\t0\t0\t0\t0",
				"10\t2.5\t125\t0.5\t25\t1\t50",
				"00\t4\t200\t0\t0\t0\t0" }, summary);
			Assert.Equal("file name\tmatches\tconflicts\tunresolved", raw[0]);
			string[] rows = new string[raw.Length - 1];
			Array.Copy(raw, 1, rows, 0, rows.Length);
			// The data rows are sorted ordinally, so the check does not depend on the order in
			// which the files are processed.
			Array.Sort(rows, StringComparer.Ordinal);
			Assert.Equal(new[] { "t00.tre\t4\t0\t0", "t10.tre\t2\t0\t2", "t10.tre\t3\t1\t0", "tcon.tre\t4\t0\t0" }, rows);
		}

		[Fact]
		public void SummaryTakesScaleFromTheZeroFileAndSortsDescending()
		{
			string dir = NewDir();
			Directory.CreateDirectory(Path.Combine(dir, "trees"));
			File.WriteAllText(Path.Combine(dir, "tcon.tre"), Trees(Ref));
			// "00" holds a tree with 7 '(' on one line: the scale factor is 7 - 3 = 4.
			File.WriteAllText(Path.Combine(dir, "trees", "t00.tre"), Trees("(((A) (B (C (D (E F))))))"));
			File.WriteAllText(Path.Combine(dir, "trees", "t05.tre"), Trees(Ref));
			File.WriteAllText(Path.Combine(dir, "trees", "t20.tre"), Trees(Unresolved));
			File.WriteAllText(Path.Combine(dir, "trees", "tcon.tre"), Trees(Conflict));

			string[] raw;
			string[] summary = Run(dir, OutputDataType.Matches, out raw);

			// Rows run in descending percent order. With a scale of 4, the 4 matches of 05 and 00
			// give 100 and the 2 matches of 20 give 50.
			Assert.Equal(new[] { "percent probability character removal\tcongruence\tscaled congruence score",
				"100\t0\t0", "20\t2\t50", "05\t4\t100", "00\t4\t100" }, summary);
			// Raw data has a header plus one row per tree file, tcon.tre included.
			Assert.Equal(5, raw.Length);
		}

		[Theory]
		[InlineData(OutputDataType.Conflicts, "file name\tconflicts", "t10.tre\t1", "conflicts\tscaled conflicts score", "10\t1\t")]
		[InlineData(OutputDataType.Unresolved, "file name\tunresolved", "t10.tre\t0", "unresolved\tscaled unresolved score", "10\t0\t")]
		[InlineData(OutputDataType.MatchAndConf, "file name\tmatches\tconflicts", "t10.tre\t3\t1", "congruence\tscaled congruence score\tconflicts\tscaled conflicts score", "10\t3\t")]
		[InlineData(OutputDataType.MatchAndUnres, "file name\tmatches\tunresolved", "t10.tre\t3\t0", "congruence\tscaled congruence score\tunresolved\tscaled unresolved score", "10\t3\t")]
		[InlineData(OutputDataType.ConfAndUnres, "file name\tconflicts\tunresolved", "t10.tre\t1\t0", "conflicts\tscaled conflicts score\tunresolved\tscaled unresolved score", "10\t1\t")]
		public void OutputColumnsFollowTheCombinedType(OutputDataType type, string rawHeader, string rawRow, string sumColumns, string sumRowStart)
		{
			string dir = NewDir();
			Directory.CreateDirectory(Path.Combine(dir, "trees"));
			File.WriteAllText(Path.Combine(dir, "tcon.tre"), Trees(Ref));
			File.WriteAllText(Path.Combine(dir, "trees", "t10.tre"), Trees(Conflict));

			string[] raw;
			string[] summary = Run(dir, type, out raw);

			Assert.Equal(new[] { rawHeader, rawRow }, raw);
			Assert.Equal("percent probability character removal\t" + sumColumns, summary[0]);
			// summary[2] is the t10 row, after the header and the 100 row. Only its percent and
			// first value are compared. The column count check expects the chosen columns plus the
			// percent column.
			Assert.StartsWith(sumRowStart, summary[2]);
			Assert.Equal(sumColumns.Split('\t').Length + 1, summary[2].Split('\t').Length);
		}
	}
}
