/*
 * Runs NONA in the output directory. It copies the executable, the matrix and, optionally, the
 * batch file there, starts the program on their bare file names and waits for it to exit. It then
 * deletes the executable, the matrix copy and, if asked, the batch file.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Lorsavel.Pest.Model
{
	public abstract class NonaRunner
	{
		public static void RunNona(string argPathToNona, string argPathToBatch, string argOutputDir, string argPathToMatrix, bool argCopyBatToOut, bool argDeleteBatAtEnd)
		{
			File.Copy(argPathToNona, argOutputDir+"\\nona.exe", true);
			string matrixFileName = "";
			int index = argPathToMatrix.LastIndexOfAny(new char[] {'\\', '/'});
			// With no separator the index is -1, so the whole path is taken as the name.
			matrixFileName = argPathToMatrix.Substring(index+1);
			File.Copy(argPathToMatrix, argOutputDir+"\\"+matrixFileName, true);
			string batchFileName = "";
			index = argPathToBatch.LastIndexOfAny(new char[] {'\\', '/'});
			batchFileName = argPathToBatch.Substring(index+1);
			if(argCopyBatToOut)
				File.Copy(argPathToBatch, argOutputDir+"\\"+batchFileName, true);

			// The arguments name files without a directory, so they are found through this
			// process-wide current directory, which stays changed afterwards.
			Directory.SetCurrentDirectory(argOutputDir);

			Process nonaProcess = new Process();
			nonaProcess.StartInfo.FileName = argOutputDir+"\\nona.exe";
			nonaProcess.StartInfo.Arguments = " p "+matrixFileName+"; p "+batchFileName;
			nonaProcess.Start();
			nonaProcess.WaitForExit();
			nonaProcess.Dispose();

			File.Delete(argOutputDir+"\\nona.exe");
			File.Delete(argOutputDir+"\\"+matrixFileName);
			if(argDeleteBatAtEnd)
				File.Delete(argOutputDir+"\\"+batchFileName);
		}
	}
}
