/*
 * Checks that CodeGenerator compiles the Visual Basic of the sample package's script component,
 * and that a compile error is reported with its line, column and code. The constructor sets up the
 * environment the compiler run needs, loads a fresh copy of Orders.dtsx, walks it with
 * PackageIterator and keeps the script component. xUnit builds a new instance for each test, so
 * every test starts from a newly loaded package, and the source edited in one test does not reach
 * the other.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using SsisTools.VdtExec.Components;
using Xunit;

namespace SsisTools.Tests
{
	/// <summary>The Evaluate tab's compile of the "Compute Total" script component, through stubs/vbnc.</summary>
	public class CompileTests
	{
		readonly Package package;
		readonly IDTSComponentMetaData90 component;

		public CompileTests()
		{
			// As the README's start command sets them: the folder CodeGenerator writes to, and vbnc on PATH
			// (Mono's Process.Start looks PATH up when it is called).
			if (Environment.GetEnvironmentVariable("temp") == null)
				Environment.SetEnvironmentVariable("temp", Path.GetTempPath());
			// The folder is found from this source file's own folder, two levels up, so it does
			// not depend on the directory the tests run in.
			string vbnc = Path.GetFullPath(Path.Combine(SourceFolder(), "..", "..", "stubs", "vbnc"));
			string path = Environment.GetEnvironmentVariable("PATH") ?? "";
			// Prepended only when it is not already an entry, since this constructor runs once per
			// test and would otherwise add it again each time.
			if (!path.Split(Path.PathSeparator).Contains(vbnc))
				Environment.SetEnvironmentVariable("PATH", vbnc + Path.PathSeparator + path);

			package = new PackageUtil(new FileInfo(Path.Combine(TestData.Copy(), "SampleProject", "Orders.dtsx"))).SsisPackage;
			PackageIterator iterator = new PackageIterator("", "\t", false);
			iterator.Exec(package, false);
			// ComponentList keys read like "Compute Total [Executes a custom script. (20)]", so
			// the "(20)]" suffix picks the script component; Single throws unless exactly one key
			// matches.
			component = iterator.ComponentList.Single(c => c.Key.EndsWith("(20)]")).Value;
		}

		/// <summary>
		/// CallerFilePath fills in the compile-time path of this file.
		/// </summary>
		static string SourceFolder([CallerFilePath] string file = "") { return Path.GetDirectoryName(file); }

		[Fact]
		public void TheSampleScriptComponentCompiles()
		{
			CodeGenerator generator = new CodeGenerator(component, package);
			Assert.True(generator.Compile(), generator.CompileErrors);
			Assert.Equal("", generator.CompileErrors);
			// The compiled assembly is kept Base64-encoded in a private field; its first two
			// decoded bytes must be "MZ", the header every Windows executable starts with.
			string binary = (string)typeof(CodeGenerator).GetField("mBinaryCodeGenerated", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(generator);
			Assert.Equal("MZ", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(binary), 0, 2));
		}

		[Fact]
		public void AnErrorInTheScriptIsReportedWithItsLine()
		{
			string[] source = (string[])component.CustomPropertyCollection["SourceCode"].Value;
			// The fourth source line's AddRow call is replaced by an undeclared name, so the
			// compile has to fail.
			source[3] = source[3].Replace("Output0Buffer.AddRow()", "UndefinedName()");
			CodeGenerator generator = new CodeGenerator(component, package);
			Assert.False(generator.Compile());
			// FindIndex is 0-based while the reported line is 1-based: if the name is in element
			// 40, the message must start "Error at 41:9".
			int line = generator.Code.Split('\n').ToList().FindIndex(l => l.Contains("UndefinedName()")) + 1;
			Assert.Matches("^Error at " + line + ":9 \\(BC30451\\) : 'UndefinedName' is not declared", generator.CompileErrors);
		}
	}
}
