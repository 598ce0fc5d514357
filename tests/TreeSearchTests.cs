/*
 * Tests the tree-search side: the batch text NonaBatchWriter produces, a real NONA run through
 * NonaRunner followed by a congruence pass with PestController, and the PestGUI and
 * DirectorySelector windows driven by reflection. Batch writes to a fresh folder and returns the
 * text, so the format can be matched line by line. The GUI runs go through InAFolder, which
 * changes the working folder and turns on cross-thread checks for the test's duration, and through
 * Run, which clicks Run and pumps messages until the named worker thread ends while Pest.Answering
 * closes the dialogs the run shows.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Lorsavel.Pest.Model;
using Xunit;

namespace Tests
{
	public class TreeSearchTests
	{
		/// <summary>
		/// The 7 and 25 reappear in the text, as h/7 when trees are kept and as mult*25.
		/// </summary>
		static string Batch(string amb, int interval, int replicates, bool keep, bool swap)
		{
			string file = Path.Combine(CongruenceTests.NewDir(), "b.bat");
			Assert.True(NonaBatchWriter.WriteNonaBatchFile(amb, "t", interval, replicates, keep, 7, 25, swap, file));
			return File.ReadAllText(file);
		}

		[Fact]
		public void NonaSearchThenCongruenceWithTheConsensusAsReference()
		{
			string dir = CongruenceTests.NewDir();
			string trees = Path.Combine(dir, "trees");
			Directory.CreateDirectory(trees);
			string matrix = Path.Combine(dir, "m.ss");
			// Five taxa with eight characters each, in the Xread matrix form.
			File.WriteAllText(matrix, "xread\n'five taxa'\n8 5\nA 00000000\nB 11000000\nC 11110000\nD 11111100\nE 11111111\n;\n");
			string batch = Path.Combine(trees, "tmp.bat");
			string nona = Path.Combine(Path.GetDirectoryName(typeof(TreeSearchTests).Assembly.Location), "nona.exe");
			string cwd = Directory.GetCurrentDirectory();

			Assert.True(NonaBatchWriter.WriteNonaBatchFile("amb-", "t", 50, 2, true, 10, 5, false, batch));
			// RunNona changes the working folder, so it is set back even on failure.
			try { NonaRunner.RunNona(nona, batch, trees, matrix, false, true); }
			finally { Directory.SetCurrentDirectory(cwd); }

			// t00 is the search without resampling, t50 the one at interval 50 and tcon the
			// consensus; GetFiles order is not fixed, hence the sort.
			Assert.Equal(new[] { "t00.tre", "t50.tre", "tcon.tre" }, Array.ConvertAll(Directory.GetFiles(trees), Path.GetFileName).OrderedCopy());
			// Two replicates leave two trees in t50.tre.
			Assert.Equal(2, new PestReader(Path.Combine(trees, "t50.tre"), null, TreeType.Xread, false).GetTestClades().Length);
			string output = Path.Combine(dir, "out.txt");
			// The consensus is the reference, and every .tre file in the folder, tcon.tre
			// included, is scored for matches.
			new PestController().ProcessClades(Path.Combine(trees, "tcon.tre"), trees, output, "*.tre", TreeType.Xread, OutputDataType.Matches, false);
			string[] summary = File.ReadAllLines(output);
			Assert.Equal(4, summary.Length);
			// The consensus (A ((B C) (D E))) has 4 opening parentheses: the scale factor is 1.
			Assert.Equal("00\t3\t300", summary[3]);
			// Only the name on the t50 line is checked; its scores are not asserted.
			Assert.StartsWith("50\t", summary[2]);
		}

		[Fact]
		public void BatchStepsEveryIntervalBelowAHundredWithPaddedNames()
		{
			string batch = Batch("amb=", 30, 1, false, false);
			// Stepping by 30 stops below 100, so 90 is the last interval.
			Assert.Equal(new[] { "30", "60", "90" }, Matches(batch, @"resample (\d+);"));
			Assert.Equal(new[] { "t00.tre", "t30.tre", "t60.tre", "t90.tre" }, Matches(batch, @"ksv\* (t\d\d\.tre);"));
			// With one replicate and neither flag, the opening block is these eleven lines, ahead
			// of the resample lines.
			Assert.StartsWith("h*;\namb=;\nrseed0\nh 10000;\nmult*25;\nksv* t00.tre;\t\nksv/\ninters tcon.tre;\nsv/\nk0;\ncc [.;", batch);
			Assert.EndsWith("\nz\n\n", batch);
			Assert.Equal(new[] { "t05.tre" }, Matches(Batch("amb-", 5, 1, false, false), @"ksv\* (t05\.tre);"));
			// 50 steps only once, because 100 itself is not run.
			Assert.Equal(new[] { "50" }, Matches(Batch("amb-", 50, 1, false, false), @"resample (\d+);"));
		}

		[Fact]
		public void OnlyTheFirstReplicateNamesAFileAndTheLastClosesIt()
		{
			string[] lines = Batch("amb=", 50, 3, false, false).Split('\n');
			Assert.Equal("resample 50; h10000; mult*25; ksv* t50.tre;\t k0; cc [.;", lines[11]);
			Assert.Equal("resample 50; h10000; mult*25; ksv* \tk0; cc [.;", lines[12]);
			Assert.Equal("resample 50; h10000; mult*25; ksv* ksv/; k0; cc [.;", lines[13]);
		}

		[Fact]
		public void TreesToKeepAndBranchSwappingAddTheirCommands()
		{
			string batch = Batch("amb=", 50, 1, true, true);
			// Keeping trees adds h/7 and swapping adds max*, in the opening block and in each
			// resample line alike.
			Assert.Contains("\nh/7;\nmult*25;\nmax*;\nksv* t00.tre;", batch);
			Assert.Contains("resample 50; h10000; h/7; mult*25; max*; ksv* t50.tre;", batch);
			Assert.DoesNotContain("h/", Batch("amb=", 50, 1, false, true));
			Assert.DoesNotContain("max*", Batch("amb=", 50, 1, true, false));
		}

		[Fact]
		public void WindowPassesTheChosenAmbiguityOption()
		{
			string dir = CongruenceTests.NewDir();
			using (Lorsavel.Pest.PestGUI gui = new Lorsavel.Pest.PestGUI())
			{
				Type type = typeof(Lorsavel.Pest.PestGUI);
				Func<string, object> field = name => type.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(gui);
				((System.Windows.Forms.TextBox)field("txtNonaTrees")).Text = dir;
				((System.Windows.Forms.TextBox)field("txtInterval")).Text = "50";
				((System.Windows.Forms.RadioButton)field("rbAmbMinus")).Checked = true;
				// writeBatchFile reads the form's boxes and writes tmp.bat into the tree folder.
				Assert.True((bool)type.GetMethod("writeBatchFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(gui, null));
			}
			// Choosing rbAmbMinus gives amb- as the second line.
			Assert.StartsWith("h*;\namb-;\n", File.ReadAllText(Path.Combine(dir, "tmp.bat")));
		}

		[Fact]
		public void FolderSelectorWalksDownToAFolderAndSelectsIt()
		{
			string dir = CongruenceTests.NewDir();
			Directory.CreateDirectory(Path.Combine(dir, "inner"));
			using (Lorsavel.Pest.DirectorySelector selector = new Lorsavel.Pest.DirectorySelector())
			{
				Type type = typeof(Lorsavel.Pest.DirectorySelector);
				System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
				System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)type.GetField("treeDirs", flags).GetValue(selector);
				selector.Show();
				System.Windows.Forms.TreeNode node = tree.Nodes[0];
				// Drops the leading slash of the absolute path and walks its parts from the root
				// node, expanding each node before searching its children; Find returns null for a
				// missing part, and the next Expand then throws.
				foreach (string name in dir.Substring(1).Split('/'))
				{
					node.Expand();
					node = node.Nodes.Cast().Find(n => n.Text == name);
				}
				node.Expand();
				Assert.Equal(new[] { "inner" }, Array.ConvertAll(node.Nodes.Cast().ToArray(), n => n.Text));
				tree.SelectedNode = node;
				type.GetMethod("btnSelect_Click", flags).Invoke(selector, new object[] { null, EventArgs.Empty });
				// selectedDir holds the chosen path exactly as dir, with no trailing slash.
				Assert.Equal(dir, type.GetField("selectedDir", flags).GetValue(selector));
				Assert.Equal(System.Windows.Forms.DialogResult.OK, selector.DialogResult);
			}
		}

		/// <summary>
		/// Fills the form for a tree search in NONA, with congruence against the user's own reference
		/// tree, clicks Run and answers each message until the thread named ends. Controls touched
		/// from any other thread than the form's throw, as CheckForIllegalCrossThreadCalls asks.
		/// </summary>
		static System.Collections.Generic.List<string> Run(Lorsavel.Pest.PestGUI gui, string dir, string matrix, string thread)
		{
			string trees = Path.Combine(dir, "trees");
			Directory.CreateDirectory(trees);
			File.WriteAllText(matrix, "xread\n8 5\nA 00000000\nB 11000000\nC 11110000\nD 11111100\nE 11111111\n;\n");
			File.WriteAllText(Path.Combine(dir, "ref.tre"), "xread\ntread\n(A (B (C (D E))));\nproc/;\n");
			gui.Show();
			Pest.Get<CheckBox>(gui, "cbUseNona").Checked = true;
			Pest.Get<CheckBox>(gui, "cbAssessCongruence").Checked = true;
			Pest.Get<CheckBox>(gui, "cbUseDefaultRefTree").Checked = false;
			Pest.Get<TextBox>(gui, "txtBxRefTree").Text = Path.Combine(dir, "ref.tre");
			Pest.Get<TextBox>(gui, "txtBxOutput").Text = Path.Combine(dir, "out.txt");
			// nona.exe is expected beside the test assembly, as in the direct search test.
			Pest.Get<TextBox>(gui, "txtPathToNona").Text = Path.Combine(Path.GetDirectoryName(typeof(TreeSearchTests).Assembly.Location), "nona.exe");
			Pest.Get<TextBox>(gui, "txtPathToMatrix").Text = matrix;
			Pest.Get<TextBox>(gui, "txtNonaTrees").Text = trees;
			Pest.Get<TextBox>(gui, "txtInterval").Text = "50";
			Pest.Get<TextBox>(gui, "txtReplicates").Text = "2";
			return Pest.Answering(() =>
			{
				Pest.Call(gui, "btnRun_Click");
				// Pumps messages for up to 60 seconds so the worker's calls back to the form and
				// the Answering timer can run, and stops once the named thread exists and has
				// ended.
				for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(10))
				{
					Application.DoEvents();
					// Read on each pass, since the thread is created by the click and the field
					// stays null until then.
					Thread worker = Pest.Get<Thread>(gui, thread);
					if (worker != null && !worker.IsAlive)
						break;
				}
			});
		}

		static void InAFolder(Action<Lorsavel.Pest.PestGUI, string> test)
		{
			string cwd = Directory.GetCurrentDirectory();
			string dir = CongruenceTests.NewDir();
			// The form keeps nonaPath.txt in the folder it starts in, and NONA changes the folder.
			Directory.SetCurrentDirectory(dir);
			// Makes any control use from the worker threads throw; it is set back to false
			// afterwards.
			Control.CheckForIllegalCrossThreadCalls = true;
			try
			{
				using (Lorsavel.Pest.PestGUI gui = new Lorsavel.Pest.PestGUI())
					test(gui, dir);
			}
			finally
			{
				Control.CheckForIllegalCrossThreadCalls = false;
				Directory.SetCurrentDirectory(cwd);
			}
		}

		[Fact]
		public void RunSearchesInNonaThenAssessesCongruenceWithTheUsersReferenceTree()
		{
			InAFolder((gui, dir) =>
			{
				// The whole run shows one message.
				Assert.Equal(new[] { "Analysis Complete  " }, Run(gui, dir, Path.Combine(dir, "m.ss"), "AnalysisThread"));
				Assert.Equal(Path.Combine(dir, "ref.tre"), Pest.Text(gui, "txtBxRefTree"));
				// The t00 line now scores 1 match, not the 3 it scored against the consensus, so
				// the user's reference tree was the one used.
				Assert.Equal("00\t1\t100", File.ReadAllLines(Path.Combine(dir, "out.txt"))[3]);
				// Run is enabled again once the analysis thread ends.
				Assert.True(Pest.Get<Button>(gui, "btnRun").Enabled);
				// Stop clicked as the analysis ends only asks.
				Assert.Equal(new[] { "Stop Analysis?   " }, Pest.Answering(() => Pest.Call(gui, "btnStop_Click")));
			});
		}

		[Fact]
		public void AFailedNonaRunIsShownAndGivesTheFormBack()
		{
			InAFolder((gui, dir) =>
			{
				// A matrix in the tree folder can't be copied onto itself.
				string matrix = Path.Combine(dir, "trees", "m.ss");
				// The copy's IOException text is shown as the only message, and the form is given
				// back with its controls enabled.
				Assert.Equal(new[] { "Sharing violation on path " + matrix }, Run(gui, dir, matrix, "RunBtnThread"));
				Assert.True(Pest.Get<Button>(gui, "btnRun").Enabled);
				Assert.True(Pest.Get<CheckBox>(gui, "cbUseNona").Enabled);
				Assert.True(Pest.Get<TextBox>(gui, "txtPathToNona").Enabled);
				Assert.True(Pest.Get<TextBox>(gui, "txtBxOutput").Enabled);
			});
		}

		[Fact]
		public void IntervalOfZeroIsReportedAsFailure()
		{
			// An interval of 0 can't step toward 100, and the writer returns false.
			Assert.False(NonaBatchWriter.WriteNonaBatchFile("amb=", "t", 0, 1, false, 0, 1, false, Path.Combine(CongruenceTests.NewDir(), "b.bat")));
		}

		static string[] Matches(string text, string pattern)
		{
			// Returns the first group of each match, in order.
			MatchCollection found = Regex.Matches(text, pattern);
			string[] result = new string[found.Count];
			for (int i = 0; i < found.Count; i++)
				result[i] = found[i].Groups[1].Value;
			return result;
		}
	}

	static class ArrayExtensions
	{
		/// <summary>
		/// Copies the non-generic node collection into a List, so Find and ToArray can be used.
		/// </summary>
		public static System.Collections.Generic.List<System.Windows.Forms.TreeNode> Cast(this System.Windows.Forms.TreeNodeCollection nodes)
		{
			System.Collections.Generic.List<System.Windows.Forms.TreeNode> list = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();
			foreach (System.Windows.Forms.TreeNode node in nodes)
				list.Add(node);
			return list;
		}

		public static string[] OrderedCopy(this string[] items)
		{
			// Clones before sorting so the caller's array keeps its order; the ordinal comparison
			// keeps culture out of the result.
			string[] copy = (string[])items.Clone();
			Array.Sort(copy, StringComparer.Ordinal);
			return copy;
		}
	}
}
