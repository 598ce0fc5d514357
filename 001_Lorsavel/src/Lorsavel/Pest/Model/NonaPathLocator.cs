/*
 * Saves one path to nonaPath.txt and reads it back, ignoring every exception: a failed read
 * returns an empty string and a failed write does nothing.
 */
using System.IO;

namespace Lorsavel.Pest.Model
{
	public abstract class NonaPathLocator
	{
		private static string fileName = "nonaPath.txt";
		private static string dirName = "";

		public static void WriteNonaPath(string argPath)
		{
			FileStream fileStream = null;
			StreamWriter streamWriter = null;

			try
			{
				// dirName is set only by GetNonaPath, so writes go to the directory that was
				// current at the last read.
				fileStream = new FileStream(dirName+"\\"+fileName, FileMode.Create);
				streamWriter = new StreamWriter(fileStream);
				streamWriter.WriteLine(argPath);
				streamWriter.Flush();
			}
			catch
			{
			}

			finally
			{
				if(streamWriter != null)
					streamWriter.Close();
				if(fileStream != null)
					fileStream.Close();
			}
		}

		public static string GetNonaPath()
		{
			FileStream fileStream = null;
			StreamReader streamReader = null;
			string path = "";

			try
			{
				dirName = Directory.GetCurrentDirectory();
				fileStream = new FileStream(fileName, FileMode.Open);
				streamReader = new StreamReader(fileStream);
				// Only the first line is kept; an empty file gives null.
				path = streamReader.ReadLine();
			}
			catch
			{
			}
			finally
			{
				if(streamReader != null)
					streamReader.Close();
				if(fileStream != null)
					fileStream.Close();
			}
			return path;
		}
	}
}
