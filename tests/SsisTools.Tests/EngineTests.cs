/*
 * Runs Validate and Execute on the sample packages. Validation is checked first on the untouched
 * project and then on Orders broken in two ways, one that gives a warning and one that gives an
 * error. Execution runs through ExecutionHelper with real WinForms controls, so its log has to be
 * waited for by pumping messages.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using SsisTools.VdtExec.Components;
using SsisTools.VdtExec.UI;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace SsisTools.Tests
{
	public class EngineTests
	{
		readonly string data = TestData.Copy();

		[Fact]
		public void ValidateGivesSuccessOnAGoodPackageAndFailureWithItsMessagesOnABadOne()
		{
			PackageCollectionUtil packages = new PackageCollectionUtil(new FileInfo(Path.Combine(data, "SampleProject", "SampleProject.dtproj")));
			// One result per package, in project order.
			Assert.Equal(new[] { DTSExecResult.Success, DTSExecResult.Success }, packages.Validate("").ToArray());
			PackageUtil orders = packages.Lookup("Orders");
			Assert.Equal("Success", orders.ValidationStatus);
			// The info messages name the executables, such as "Load Orders".
			Assert.Contains(orders.InfoMessages, m => m.Contains("\"Load Orders\""));
			Assert.Empty(orders.WarningMessages);
			Assert.StartsWith("DTEXEC.EXE /FILE \"", packages.GetValidateScript()[1]);

			// A configuration pointing at a missing file gives the one warning, and the empty
			// Sales connection string the one error.
			orders.AddConfiguration("Missing", DTSConfigurationType.ConfigFile, Path.Combine(data, "missing.dtsConfig"), "");
			orders.SsisPackage.Connections["Sales"].ConnectionString = "";
			Assert.Equal(DTSExecResult.Failure, orders.Validate(Path.Combine(data, "SampleProject", "Orders.dtsConfig")));
			// The dtsConfig passed to Validate is still applied even though validation fails.
			Assert.Equal(500, orders.SsisPackage.Variables["BatchSize"].Value);
			Assert.Contains("missing.dtsConfig", Assert.Single(orders.WarningMessages));
			Assert.Contains("\"Sales\"", Assert.Single(orders.ErrorMessages));
		}

		[Fact]
		public void ExecuteLogsEachExecutableAndReportsTheVariablesTheConfigurationChanged()
		{
			Package orders = new PackageUtil(new FileInfo(Path.Combine(data, "SampleProject", "Orders.dtsx"))).SsisPackage;
			TextBox log = new TextBox();
			// Reading Handle creates the TextBox's window before the helper starts writing to it.
			Assert.NotEqual(IntPtr.Zero, log.Handle);
			ExecutionHelper helper = new ExecutionHelper(orders, new MyProgressBar(new ProgressBar()), new MyControl(new Label()), new MyControl(log));

			Assert.Equal(DTSExecResult.Success, helper.Execute(Path.Combine(data, "SampleProject", "Orders.dtsConfig")));
			// One line per changed variable, "qualified name = new [old:previous]", trimmed of
			// padding.
			string[] changed = helper.ChangedVariables.Trim().Split('\n');
			Assert.Equal(new[] { "User::BatchSize = 500 [old:100]", "User::Region = West [old:North]" }, Array.ConvertAll(changed, l => l.Trim()));

			// The log fills in later than Execute returns; messages are pumped every 50 ms for at
			// most 100 rounds, about 5 seconds, until the last line arrives.
			for (int wait = 0; wait < 100 && !log.Text.Contains("End Execute [Orders]"); wait++)
			{
				Thread.Sleep(50);
				Application.DoEvents();
			}
			// Indent grows by three spaces per level: 4 for the package, 7 for the sequence, 10
			// for the task inside it.
			Assert.Contains("       <IMAGE> Start Execute [Load Orders Sequence]", log.Text);
			Assert.Contains("          <IMAGE> Start Execute [Load Orders]", log.Text);
			Assert.Contains("          <IMAGE> End Execute [Load Orders]", log.Text);
			Assert.Contains("    <IMAGE> End Execute [Orders]", log.Text);
		}
	}
}
