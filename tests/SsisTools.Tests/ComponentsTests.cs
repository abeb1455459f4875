/*
 * Exercises the package, project and configuration helpers on a fresh copy of tests/data per test.
 * Most tests change packages through PackageCollectionUtil or PackageUtil, call Save, then open
 * the project again in a new collection, so the asserts read what reached the files rather than
 * the objects held in memory. The last tests subclass PackageIterator to capture the lines it
 * reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.SqlServer.Dts.Runtime;
using SsisTools.VdtExec.Components;
using Xunit;

namespace SsisTools.Tests
{
	public class ComponentsTests
	{
		/// <summary>
		/// Each test gets its own instance and so its own copy, which lets tests save into the
		/// files freely.
		/// </summary>
		readonly string data = TestData.Copy();

		string Orders { get { return Path.Combine(data, "SampleProject", "Orders.dtsx"); } }
		FileInfo Project { get { return new FileInfo(Path.Combine(data, "SampleProject", "SampleProject.dtproj")); } }

		[Fact]
		public void OpensPackagesProjectSolutionAndFolderTree()
		{
			// The names come back in the order the files were given.
			PackageCollectionUtil files = new PackageCollectionUtil(new[] { Orders, Path.Combine(data, "SampleProject", "Customers.dtsx") });
			Assert.Equal(new[] { "Orders", "Customers" }, files.GetNames());

			PackageCollectionUtil project = new PackageCollectionUtil(Project);
			Assert.Equal(new[] { "Orders", "Customers" }, project.GetNames());
			// Index 1 is Customers; its ProjectName is the .dtproj file name.
			Assert.Equal("SampleProject.dtproj", project[1].ProjectName);

			PackageCollectionUtil solution = new PackageCollectionUtil(new FileInfo(Path.Combine(data, "Sample.sln")));
			// The solution names the same project, so it opens the same package paths.
			Assert.Equal(project.GetPathes(), solution.GetPathes());

			PackageCollectionUtil tree = new PackageCollectionUtil(new DirectoryInfo(Path.Combine(data, "Tree")));
			Assert.Equal(2, tree.Count);
			// The Tree folder holds Orders.dtsx twice: only two packages are kept, and the
			// duplicate is listed once in DoublePackages.
			Assert.Contains("Orders.dtsx", Assert.Single(tree.DoublePackages));
			// Lookup by package name returns the same PackageUtil instance, not a second load.
			Assert.Same(tree[1], tree.Lookup(tree[1].SsisPackage.Name));
		}

		[Fact]
		public void OpeningSomethingElseThanAPackageOrProjectThrows()
		{
			// A package passed as a project or solution throws ApplicationException; a project
			// passed as a package throws some exception.
			Assert.Throws<ApplicationException>(() => new PackageCollectionUtil(new FileInfo(Orders)));
			Assert.ThrowsAny<Exception>(() => new PackageUtil(Project));
		}

		[Fact]
		public void VariablesAreCreatedChangedComparedAndDeletedAcrossPackages()
		{
			PackageCollectionUtil packages = new PackageCollectionUtil(Project);
			// Region has different values across the packages, BatchSize the same in all.
			Assert.False(packages.IsVariableIdentical("Region"));
			Assert.True(packages.IsVariableIdentical("BatchSize"));
			packages.CreateVariable("Retries", TypeCode.Int32, "3");
			// Changes the type from Int32 to String along with the value; the last argument is the
			// description, checked after reload.
			packages.ChangeVariable("Retries", TypeCode.String, false, "User", "three", false, "", "now text");
			packages.ChangeVariable("Region", TypeCode.String, false, "User", "South", false, "", "Region");
			packages.DeleteVariable("BatchSize", "User");
			packages.Save();

			PackageCollectionUtil reloaded = new PackageCollectionUtil(Project);
			// Variables can be indexed both by qualified name, as here, and by plain name, as
			// below.
			Variable retries = reloaded[1].SsisPackage.Variables["User::Retries"];
			Assert.Equal(TypeCode.String, retries.DataType);
			Assert.Equal("three", retries.Value);
			Assert.Equal("now text", retries.Description);
			Assert.Equal("South", reloaded[0].SsisPackage.Variables["Region"].Value);
			Assert.True(reloaded.IsVariableIdentical("Region"));
			// None after the delete from every package, Some for a variable only one package has,
			// All for the one created in every package.
			Assert.Equal(PackageCollectionUtil.AffectedScope.None, reloaded.VariableExists("BatchSize", "User"));
			Assert.Equal(PackageCollectionUtil.AffectedScope.Some, reloaded.VariableExists("LoadDate"));
			Assert.Equal(PackageCollectionUtil.AffectedScope.All, reloaded.VariableExists("Retries"));
		}

		[Fact]
		public void VariableRulesRefuseBadValuesSystemVariablesAndMissingNames()
		{
			PackageUtil package = new PackageUtil(new FileInfo(Orders));
			// "many" is not an Int32, so the change is refused and the value stays 100.
			Assert.Throws<ApplicationException>(() => package.ChangeVariable("BatchSize", false, "User", TypeCode.Int32, "many", false, "", ""));
			Assert.Equal(100, package.SsisPackage.Variables["BatchSize"].Value);
			// New variables in the System namespace are refused.
			Assert.Throws<ApplicationException>(() => package.CreateVariable("Start", TypeCode.Int32, false, "System", 1));
			Assert.Throws<ApplicationException>(() => package.DeleteVariable("Missing", "User"));
			Assert.DoesNotContain(package.GetVariables(), v => v.SystemVariable);
			// None of the refused calls marked the package as changed.
			Assert.False(package.IsDirty);
		}

		[Fact]
		public void CastRulesFollowTheDataType()
		{
			// A Char takes exactly one character; null is refused for Int32 but allowed for
			// Object; TypeCode.Empty refuses any value.
			Assert.True(SsisHelper.IsCastValid(TypeCode.Char, "a"));
			Assert.False(SsisHelper.IsCastValid(TypeCode.Char, "ab"));
			Assert.False(SsisHelper.IsCastValid(TypeCode.Int32, null));
			Assert.True(SsisHelper.IsCastValid(TypeCode.Object, null));
			Assert.False(SsisHelper.IsCastValid(TypeCode.Empty, "1"));
		}

		[Fact]
		public void ConfigurationsAreAddedChangedAndDeleted()
		{
			PackageCollectionUtil packages = new PackageCollectionUtil(Project);
			PackageUtil orders = packages.Lookup("Orders");
			// The new configuration is appended: after reload it is at index 1, behind the
			// existing one.
			orders.AddConfiguration("BatchFile", DTSConfigurationType.ConfigFile, "batch.dtsConfig", @"\Package.Variables[User::BatchSize].Properties[Value]");
			// The description is changed on an object from the list; the reload expects that edit
			// in the saved file.
			orders.GetConfigurations()[0].Description = "changed";
			// Deleting through the collection removes the configuration by name from each package,
			// leaving Customers with none.
			packages.DeleteConfiguration("BatchSizeFromParent");
			packages.Save();

			PackageCollectionUtil reloaded = new PackageCollectionUtil(Project);
			List<Configuration> configurations = reloaded.Lookup("Orders").GetConfigurations();
			Assert.Equal("changed", configurations[0].Description);
			Assert.Equal(DTSConfigurationType.ConfigFile, configurations[1].ConfigurationType);
			Assert.Equal("batch.dtsConfig", configurations[1].ConfigurationString);
			Assert.Equal(@"\Package.Variables[User::BatchSize].Properties[Value]", configurations[1].PackagePath);
			Assert.Empty(reloaded.Lookup("Customers").GetConfigurations());
		}

		[Fact]
		public void VersionsConnectionsAndPropertiesAreChangedAndSaved()
		{
			PackageCollectionUtil packages = new PackageCollectionUtil(Project);
			// The version is expected back as 2.5.0 with "release" as its comments.
			packages.SetVersion(2, 5, "release", true);
			packages.UpdateConnectionManagerExpression("Sales", "ConnectionString", "@[User::Connection]");
			packages[0].DeleteConnectionManager("OrdersFile");
			packages.Save();
			// Called after Save, yet the reload sees its values, so ChangeProperties is expected
			// to write the package itself; the minor version is given and read back as the string
			// "7".
			packages[1].ChangeProperties(new Dictionary<string, object> { { "Description", "Customer load" }, { "VersionMinor", "7" } });

			PackageCollectionUtil reloaded = new PackageCollectionUtil(Project);
			Package orders = reloaded[0].SsisPackage;
			Assert.Equal("2.5.0 release", string.Format("{0}.{1}.{2} {3}", orders.VersionMajor, orders.VersionMinor, orders.VersionBuild, orders.VersionComments));
			Assert.Equal("@[User::Connection]", orders.Connections["Sales"].Properties["ConnectionString"].GetExpression(orders.Connections["Sales"]));
			Assert.False(orders.Connections.Contains("OrdersFile"));
			// Deleting a connection manager leaves the package's executables in place.
			Assert.Equal(2, orders.Executables.Count);
			Assert.Equal("Customer load", reloaded[1].Properties["Description"]);
			Assert.Equal("7", reloaded[1].Properties["VersionMinor"]);
			Assert.Equal(new[] { "Sales" }, reloaded[1].GetConnectionManagers(true).ConvertAll(c => c.Name));
			// The collection-wide list has Sales once and no OrdersFile, which was deleted.
			Assert.Equal(new[] { "Sales", "CustomersFile" }, reloaded.GetConnectionManagers().ConvertAll(c => c.Name));
		}

		[Fact]
		public void DeleteDataSourcesEmptiesTheProjectsDataSources()
		{
			DtprojHelper.DeleteDataSources(Project);
			XmlDocument project = new XmlDocument();
			project.Load(Project.FullName);
			// The DataSources element is kept but emptied, while both package entries of the
			// project stay.
			Assert.False(project.DocumentElement.SelectSingleNode("DataSources").HasChildNodes);
			Assert.Equal(2, DtprojHelper.GetPackageFiles(Project).Count);
		}

		[Fact]
		public void DtsConfigIsWrittenLoadedEditedSavedAndApplied()
		{
			Package orders = new PackageUtil(new FileInfo(Orders)).SsisPackage;
			string file = Path.Combine(data, "written.dtsConfig");
			// A config file written from a package holds one item per variable, six for Orders.
			new DtsConfig(file, orders).Save();

			DtsConfig config = new DtsConfig(file, "");
			config.Load();
			Assert.Equal(6, config.Configurations.Count);
			config.ChangeConfigurationItemValue(config.Configurations.FindIndex(c => c.VariableName == "Region"), "South");
			// Item 0 is BatchSize, which the reload below no longer finds.
			config.DeleteConfigurationItem(0);
			// Lookup takes the qualified name, while VariableName holds the plain one.
			Assert.Equal("FilePath", config.getConfigurationItem("User::FilePath").VariableName);
			// The value is the string "True"; applied below to a Boolean variable, Variable.Value
			// converts it to true.
			config.getConfigurationItem("User::IsFullLoad").Value = "True";
			config.Save();

			DtsConfig saved = new DtsConfig(file, "");
			saved.Load();
			Assert.Null(saved.getConfigurationItem("User::BatchSize"));
			saved.SetVariables(orders);
			Assert.Equal("South", orders.Variables["Region"].Value);
			Assert.Equal(true, orders.Variables["IsFullLoad"].Value);

			// Importing Orders.dtsConfig replaces both values, overriding the "South" set just
			// before.
			orders.ImportConfigurationFile(Path.Combine(data, "SampleProject", "Orders.dtsConfig"));
			Assert.Equal(500, orders.Variables["BatchSize"].Value);
			Assert.Equal("West", orders.Variables["Region"].Value);

			ConfigurationItem region = saved.getConfigurationItem("User::Region");
			saved.Clear();
			saved.Add(region);
			// The item is changed after Add and the change is still saved; a null value comes back
			// from the file as an empty string.
			region.Value = null;
			saved.Save();
			DtsConfig cleared = new DtsConfig(file, "");
			cleared.Load();
			Assert.Equal("", Assert.Single(cleared.Configurations).Value);

			// A truncated document makes Load throw an XmlException.
			File.WriteAllText(file, "<DTSConfiguration><Configuration Path=");
			Assert.ThrowsAny<XmlException>(() => new DtsConfig(file, "").Load());
		}

		/// <summary>
		/// Keeps each reported line as "type:line" instead of printing it, and exposes the package
		/// the iterator loaded.
		/// </summary>
		class Recorder : PackageIterator
		{
			public readonly List<string> Lines = new List<string>();
			public Recorder() : base("", "", false) { }
			public Package Package { get { return mPackage; } }
			public override void Printout(int tabcount, InternalObjectType objType, string line, bool continuingData)
			{
				Lines.Add(objType + ":" + line);
			}
		}

		[Fact]
		public void IteratorReportsTasksComponentsAndColumnsToAFileAndTheConsole()
		{
			string report = Path.Combine(data, "report.txt");
			// Writes the report to a file with ";" between levels; the file is read only after
			// EndParsing.
			PackageIterator iterator = new PackageIterator(report, ";", false);
			Assert.True(iterator.Exec(Orders, true));
			iterator.EndParsing();
			string text = File.ReadAllText(report);
			// Each line gets one separator per level: the script component sits two levels in, its
			// columns five.
			Assert.StartsWith("Package;Controlflow Task;DataFlow Task;Task type;Connector;Column Name;ID;Lineage-ID\nPACKAGE=Orders\n;Load Orders Sequence\n;Truncate OrderTotals\n;Load Orders\n;;Read Orders [OLE DB Source (1)]", text);
			Assert.Contains("\n;;Compute Total [Executes a custom script. (20)]", text);
			// Column Total with ID 32 and lineage ID 32.
			Assert.Contains("\n;;;;;Total;32;32\n", text);
			Assert.Equal(3, iterator.ComponentList.Count);

			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			// Console output is captured and restored in finally, so later tests write to the real
			// console even when Exec throws.
			Console.SetOut(output);
			try
			{
				// With no file name the report goes to the console, indented with tabs, with a
				// "name : class," line for each component.
				new PackageIterator("", "", false).Exec(new PackageUtil(new FileInfo(Orders)).SsisPackage, false);
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.Contains("\t\tRead Orders [OLE DB Source (1)]", output.ToString());
			Assert.Contains("Read Orders : OT_SOURCE,\n", output.ToString());
			Assert.Contains("Write Totals : OT_DESTINATION,\n", output.ToString());
		}

		[Fact]
		public void IteratorClassesComponentsByTheirDescription()
		{
			Recorder recorder = new Recorder();
			recorder.Exec(Orders, false);
			// Components are classed by their description: source, script and destination each
			// land in their own object type.
			Assert.Contains("Input_Objects:Read Orders [OLE DB Source (1)]", recorder.Lines);
			Assert.Contains("Script_Objects:Compute Total [Executes a custom script. (20)]", recorder.Lines);
			Assert.Contains("Output_Objects:Write Totals [OLE DB Destination (40)]", recorder.Lines);

			// A second walk over the same components, one of them with an empty property value.
			recorder.ComponentList["Read Orders [OLE DB Source (1)]"].CustomPropertyCollection[0].Value = null;
			recorder.Lines.Clear();
			// The walk is repeated over the same package file after a property of the kept
			// component was set to null.
			recorder.Exec(Orders, false);
			Assert.Contains("Output_Objects:Write Totals [OLE DB Destination (40)]", recorder.Lines);
		}

		[Fact]
		public void RegenerateGUIDsGivesThePackageANewID()
		{
			Recorder recorder = new Recorder();
			string before = new PackageUtil(new FileInfo(Orders)).SsisPackage.ID;
			// The new ID has the same form DtsContainer.NewID gives: upper-case GUID in braces.
			Assert.True(recorder.RegenerateGUIDs(Orders, false));
			Assert.NotEqual(before, recorder.Package.ID);
			Assert.Matches("^{[0-9A-F-]{36}}$", recorder.Package.ID);
		}
	}
}
