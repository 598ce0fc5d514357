/*
 * Reads tree files in Xread or Nexus form into Clade objects. The constructor reads the whole file
 * at once into the test clades, one per tree line, while FindRefClade reads a reference file and
 * keeps only its last tree. Xread lines are taken as they are; Nexus lines must start with "tree"
 * or "TREE" and have their commas turned into the spaces Clade splits on. Both Nexus readers throw
 * when no tree is found, but the Xread ones do not.
 */
using System;
using System.IO;
using System.Collections;

namespace Lorsavel.Pest.Model
{
	public class PestReader
	{
		private string FileName = "";
		private Clade RefClade = null;
		/// <summary>
		/// Set only while the constructor reads the file; it stays null for a TreeType other than
		/// Xread or Nexus.
		/// </summary>
		private Clade[] TestClades = null;
		private TreeType treeType = TreeType.Xread;
		private bool collapseBasalNode = false;

		public PestReader(string argFileName, Clade argRefClade, TreeType argTreeType, bool argCollapseBasalNode)
		{
			this.FileName = argFileName;
			this.RefClade = argRefClade;
			this.treeType = argTreeType;
			this.collapseBasalNode = argCollapseBasalNode;

			// Reading happens here, so file errors and format exceptions surface from the
			// constructor.
			switch(treeType)
			{
				case TreeType.Xread:
					GetCladesXread(argCollapseBasalNode);
					break;
				case TreeType.Nexus:
					GetCladesNexus(argCollapseBasalNode);
					break;
			}
		}

		private void GetCladesXread(bool argCollapseBasalNode)
		{
			System.Collections.ArrayList theClades = new System.Collections.ArrayList();
			Clade clade = null;
			Stream theReader = null;
			StreamReader st = null;
			try
			{
				theReader = new FileStream(FileName, FileMode.Open);
				st = new StreamReader(theReader);
				string theText = "";
				while(theText != null)
				{
					theText = st.ReadLine();
					if(theText == null)
						break;
					if(theText.Trim().Length == 0)
						continue;
					// Lines are not trimmed first, so the marker is only caught at the very start
					// of a line.
					if(theText.StartsWith("#NEXUS"))
						throw new Exception("xread specified as tree format, but file contains nexus tree");
					// Any line holding both a '(' and a ')' counts as a tree; the text before the
					// first '(' and after the last ')' is dropped.
					int firstDelim = theText.IndexOf("(");
					int lastDelim = theText.LastIndexOf(")");

					if(firstDelim > -1 && lastDelim > -1)
					{
						theText = theText.Substring(firstDelim, (lastDelim - firstDelim)+1);
						clade = new Clade(theText, argCollapseBasalNode);
						theClades.Add(clade);
					}
				}

				// An input with no tree lines gives an empty array, not an exception.
				TestClades = new Clade[theClades.Count];
				for(int i = 0; i < theClades.Count; i++)
				{
					TestClades[i] = (Clade) theClades[i];
				}
			}
			finally
			{
				// Exceptions from reading pass to the caller; only an IOException while closing is
				// caught and printed.
				try
				{
					if(st != null)
						st.Close();
					if(theReader != null)
						theReader.Close();
				}
				catch(IOException e)
				{
					Console.WriteLine(e.StackTrace);
					Console.WriteLine(e.Message);
				}
			}
		}

		/// <summary>
		/// Same loop as the Xread reader, but it trims each line and accepts only tree statements.
		/// </summary>
		private void GetCladesNexus(bool argCollapseBasalNode)
		{
			System.Collections.ArrayList theClades = new System.Collections.ArrayList();
			Clade clade = null;
			Stream theReader = null;
			StreamReader st = null;
			try
			{
				theReader = new FileStream(FileName, FileMode.Open);
				st = new StreamReader(theReader);
				string theText = "";
				while(theText != null)
				{
					theText = st.ReadLine();
					if(theText == null)
						break;
					if(theText.Trim().Length == 0)
						continue;
					theText = theText.Trim();
					// The match is case-sensitive, so a line starting with "Tree" is ignored.
					if(theText.StartsWith("tree") || theText.StartsWith("TREE"))
					{
						int firstDelim = theText.IndexOf("(");
						int lastDelim = theText.LastIndexOf(")");

						if(firstDelim > -1 && lastDelim > -1)
						{
							theText = theText.Substring(firstDelim, (lastDelim - firstDelim)+1);
							// E.g. "tree t1 = (A,(B,C));" becomes "(A (B C))", whose one group is
							// "B C".
							theText = theText.Replace(",", " ");
							clade = new Clade(theText, argCollapseBasalNode);
							theClades.Add(clade);
						}
					}
				}

				TestClades = new Clade[theClades.Count];
				for(int i = 0; i < theClades.Count; i++)
				{
					TestClades[i] = (Clade) theClades[i];
				}
			}
			finally
			{
				try
				{
					if(st != null)
						st.Close();
					if(theReader != null)
						theReader.Close();
				}
				catch(IOException e)
				{
					Console.WriteLine(e.StackTrace);
					Console.WriteLine(e.Message);
				}
			}
			// Checked after the streams are closed, so the error is raised without leaving the
			// file open.
			if(TestClades == null || TestClades.Length == 0)
				throw new Exception("nexus was specified as the tree format, but the files does not contain a nexus tree");
		}

		/// <summary>
		/// Any other TreeType gives null.
		/// </summary>
		public static Clade FindRefClade(string argFileName, TreeType argTreeType, bool argCollapseBasalNode)
		{
			Clade returnClade = null;
			switch(argTreeType)
			{
				case TreeType.Xread:
					returnClade = FindRefCladeXread(argFileName, argCollapseBasalNode);
					break;
				case TreeType.Nexus:
					returnClade = FindRefCladeNexus(argFileName, argCollapseBasalNode);
					break;
			}
			return returnClade;
		}

		private static Clade FindRefCladeXread(string argFileName, bool argCollapseBasalNode)
		{
			Clade returnClade = null;
			Stream theReader = null;
			StreamReader st = null;
			try
			{
				theReader = new FileStream(argFileName, FileMode.Open);
				st = new StreamReader(theReader);
				string theText = "";				
				while(theText != null)
				{
					theText = st.ReadLine();
					if(theText == null)
						break;
					if(theText.Trim().Length == 0)
						continue;
					if(theText.StartsWith("#NEXUS"))
						throw new Exception("xread specified as tree format, but file contains nexus tree");
					int firstDelim = theText.IndexOf("(");
					int lastDelim = theText.LastIndexOf(")");

					if(firstDelim > -1 && lastDelim > -1)
					{
						theText = theText.Substring(firstDelim, (lastDelim - firstDelim)+1);
						// Each tree line overwrites the previous one, so the reference is the
						// file's last tree, or null if it has none.
						returnClade = new Clade(theText, argCollapseBasalNode);
					}
				}
			}
			finally
			{
				try
				{
					if(st != null)
						st.Close();
					if(theReader != null)
						theReader.Close();
				}
				catch(IOException e)
				{
					Console.WriteLine(e.StackTrace);
					Console.WriteLine(e.Message);
				}
			}
			return returnClade;
		}

		private static Clade FindRefCladeNexus(string argFileName, bool argCollapseBasalNode)
		{
			Clade returnClade = null;
			Stream theReader = null;
			StreamReader st = null;
			try
			{
				theReader = new FileStream(argFileName, FileMode.Open);
				st = new StreamReader(theReader);
				string theText = "";
				while(theText != null)
				{
					theText = st.ReadLine();
					if(theText == null)
						break;
					if(theText.Trim().Length == 0)
						continue;
					theText = theText.Trim();
					if(theText.StartsWith("tree") || theText.StartsWith("TREE"))
					{
					int firstDelim = theText.IndexOf("(");
					int lastDelim = theText.LastIndexOf(")");

						if(firstDelim > -1 && lastDelim > -1)
						{
							theText = theText.Substring(firstDelim, (lastDelim - firstDelim)+1);
							theText = theText.Replace(",", " ");
							// As in the Xread reader, later tree lines replace earlier ones.
							returnClade = new Clade(theText, argCollapseBasalNode);
						}
					}
				}
			}
			finally
			{
				try
				{
					if(st != null)
						st.Close();
					if(theReader != null)
						theReader.Close();
				}
				catch(IOException e)
				{
					Console.WriteLine(e.StackTrace);
					Console.WriteLine(e.Message);
				}
			}
			// Unlike the Xread version, a file with no tree line is an error here rather than a
			// null result.
			if(returnClade == null)
				throw new Exception("nexus was specified as the tree format, but the files does not contain a nexus tree");
			return returnClade;
		}
		

		public Clade GetRefClade()
		{
			return this.RefClade;
		}

		public void SetRefClade(Clade argRefClade)
		{
			this.RefClade = argRefClade;
		}

		public Clade[] GetTestClades()
		{
			return this.TestClades;
		}
	}
}
