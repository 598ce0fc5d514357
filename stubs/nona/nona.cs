// Stand-in for NONA, the outside Windows program that the congruence program runs for its tree
// search. It does no parsimony search: it reads the taxa and characters of an xread matrix and
// builds one tree by joining the closest taxa by character distance, rooted on the first taxon.
// It takes NONA's arguments (" p <matrix>; p <batch>") and carries out the batch commands that
// NonaBatchWriter writes: ksv* <file> opens a tree file and saves the tree, ksv* saves it to the
// open file, ksv/ closes it, inters <file> writes the consensus (here the one tree), resample N
// drops each character with N percent probability (from the seed of rseed), cc [. takes all
// characters back, k0 clears the tree, z ends. Trees are written in xread form, one a line, ended by '*' but the last.
namespace Nona
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text.RegularExpressions;

	public class Program
	{
		static List<string> names = new List<string>();
		static List<string> chars = new List<string>();
		static bool[] active;
		static Random random = new Random(0);
		static string tree;
		static StreamWriter open;
		static int treesInOpen;

		public static int Main(string[] args)
		{
			foreach (string command in string.Join(" ", args).Split(';'))
			{
				string[] words = command.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 2 && words[0] == "p")
					Run(File.ReadAllText(words[1].Trim()));
			}
			CloseTreeFile();
			return 0;
		}

		/// <summary>
		/// Runs a file: a matrix after xread, or batch commands separated by ';' and new lines.
		/// </summary>
		static void Run(string text)
		{
			text = Regex.Replace(text, "'[^']*'", " ");
			foreach (string command in text.Split(';', '\n', '\r'))
			{
				List<string> words = new List<string>(command.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
				while (words.Count > 0)
				{
					string word = words[0];
					words.RemoveAt(0);
					if (word == "xread")
					{
						ReadMatrix(text.Substring(text.IndexOf("xread") + 5));
						return;
					}
					if (word == "z")
						return;
					string argument = words.Count > 0 ? words[0] : null;
					bool fileArgument = argument != null && argument.Contains(".") && !argument.StartsWith("[");
					if (word.StartsWith("mult"))
						tree = Search();
					else if (word == "resample" && argument != null)
						Resample(int.Parse(argument));
					else if (word.StartsWith("rseed"))
						random = new Random(int.Parse("0" + word.Substring(5)));
					else if (word == "cc" && argument == "[.")
						active = null;
					else if (word == "k0")
						tree = null;
					else if (word == "ksv/")
						CloseTreeFile();
					else if (word == "ksv*")
					{
						if (fileArgument)
						{
							CloseTreeFile();
							open = new StreamWriter(argument);
							open.WriteLine("tread 'trees from nona'");
						}
						if (open != null && tree != null)
						{
							open.Write((treesInOpen > 0 ? "*" + Environment.NewLine : "") + tree);
							treesInOpen++;
						}
					}
					else if (word == "inters" && fileArgument && tree != null)
						File.WriteAllText(argument, "tread 'strict consensus'" + Environment.NewLine + tree + ";" + Environment.NewLine + "proc-;" + Environment.NewLine);
					if (fileArgument || word == "resample" || word == "cc")
						words.Clear();
				}
			}
		}

		static void CloseTreeFile()
		{
			if (open == null)
				return;
			open.WriteLine(";");
			open.WriteLine("proc-;");
			open.Close();
			open = null;
			treesInOpen = 0;
		}

		/// <summary>
		/// After xread: the character and taxon counts, then each taxon's name and characters.
		/// </summary>
		static void ReadMatrix(string text)
		{
			string[] words = text.Split(';')[0].Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			int nchars = int.Parse(words[0]);
			int ntaxa = int.Parse(words[1]);
			int w = 2;
			for (int t = 0; t < ntaxa; t++)
			{
				names.Add(words[w++]);
				string states = "";
				while (states.Length < nchars)
					states += Regex.Replace(words[w++], @"\[[^\]]*\]", "?");
				chars.Add(states);
			}
		}

		static void Resample(int percent)
		{
			active = new bool[chars[0].Length];
			for (int c = 0; c < active.Length; c++)
				active[c] = random.Next(100) >= percent;
		}

		/// <summary>
		/// Counts the active characters in which both taxa have a known, different state.
		/// </summary>
		static double Distance(int a, int b)
		{
			int d = 0;
			for (int c = 0; c < chars[a].Length; c++)
				if ((active == null || active[c]) && chars[a][c] != chars[b][c] && "?-".IndexOf(chars[a][c]) < 0 && "?-".IndexOf(chars[b][c]) < 0)
					d++;
			return d;
		}

		/// <summary>
		/// Joins the two closest groups (average distance of their taxa) until one is left, then
		/// roots the tree on the first taxon: (A ((B C) D)).
		/// </summary>
		static string Search()
		{
			List<List<int>> groups = new List<List<int>>();
			List<string> texts = new List<string>();
			for (int t = 1; t < names.Count; t++)
			{
				groups.Add(new List<int> { t });
				texts.Add(names[t]);
			}
			while (groups.Count > 1)
			{
				int bestI = 0, bestJ = 1;
				double best = double.MaxValue;
				for (int i = 0; i < groups.Count; i++)
					for (int j = i + 1; j < groups.Count; j++)
					{
						double sum = 0;
						foreach (int a in groups[i])
							foreach (int b in groups[j])
								sum += Distance(a, b);
						double average = sum / (groups[i].Count * groups[j].Count);
						if (average < best)
						{
							best = average;
							bestI = i;
							bestJ = j;
						}
					}
				groups[bestI].AddRange(groups[bestJ]);
				texts[bestI] = "(" + texts[bestI] + " " + texts[bestJ] + ")";
				groups.RemoveAt(bestJ);
				texts.RemoveAt(bestJ);
			}
			return "(" + names[0] + " " + texts[0] + ")";
		}
	}
}
