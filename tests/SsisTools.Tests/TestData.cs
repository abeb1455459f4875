/*
 * Gives each test its own copy of tests/data in a new, uniquely named temp folder and returns that
 * folder's path. The assembly attribute turns off parallel runs, since tests also change
 * process-wide state such as environment variables, Console.Out and open forms.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SsisTools.Tests
{
	/// <summary>A fresh copy of tests/data for each test, since the jobs save into the files.</summary>
	static class TestData
	{
		public static string Copy([CallerFilePath] string caller = "")
		{
			// CallerFilePath makes the source folder relative to this file's compile-time
			// location, not to the working directory.
			string source = Path.Combine(Path.GetDirectoryName(caller), "..", "data");
			string target = Path.Combine(Path.GetTempPath(), "ssis-tests-" + Guid.NewGuid().ToString("N"));
			// Folders are created first so every File.Copy below has its target folder; the part
			// of each path after the source folder is appended to the target.
			foreach (string dir in Directory.GetDirectories(source, "*", SearchOption.AllDirectories))
				Directory.CreateDirectory(target + dir.Substring(source.Length));
			// The target itself is created as well, in case the data has no subfolders.
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
				File.Copy(file, target + file.Substring(source.Length));
			return target;
		}
	}
}
