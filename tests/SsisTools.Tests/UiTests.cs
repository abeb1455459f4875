/*
 * Drives the main window through its private controls, found by field name through reflection, and
 * clicks buttons as a user would. Clicking a button that opens a modal dialog blocks inside that
 * dialog's message loop, so a WinForms timer, whose Tick runs on that loop, answers dialogs: each
 * visible modal form gets the next answer queued by Answer, and a dialog with nothing queued is
 * closed and its title put in unexpected. Each test therefore queues its answers before the click
 * that opens the dialogs, in the order they appear.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Runtime;
using SsisTools.VdtExec.Components;
using SsisTools.VdtExec.UI;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace SsisTools.Tests
{
	/// <summary>The main window's tabs driven through their own controls; dialogs are answered as a user would.</summary>
	public class UiTests : IDisposable
	{
		readonly string data = TestData.Copy();
		readonly PackageApplication form = new PackageApplication();

		public UiTests()
		{
			// The timer starts after the form is shown and keeps running for the whole test.
			form.Show();
			answerTimer.Tick += AnswerDialog;
			answerTimer.Start();
		}

		public void Dispose()
		{
			answerTimer.Stop();
			form.Hide();
		}

		/// <summary>
		/// GetField returns null for an unknown name, so a misspelled field ends in a
		/// NullReferenceException here.
		/// </summary>
		T Get<T>(string field)
		{
			return (T)typeof(PackageApplication).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		string Sample(string name) { return Path.Combine(data, "SampleProject", name); }

		/// <summary>
		/// The tab is selected first, as a user would, then the button on it is clicked.
		/// </summary>
		void Click(string tab, string button)
		{
			Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(tab);
			Get<Button>(button).PerformClick();
		}

		/// <summary>
		/// Walks every control below parent depth first, each parent before its children.
		/// </summary>
		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
				foreach (Control c in new[] { child }.Concat(All(child)))
					yield return c;
		}

		/// <summary>Answers the next modal dialogs, one answer each; an unexpected dialog is closed, so nothing waits.</summary>
		void Answer(params Action<Form>[] answers)
		{
			foreach (Action<Form> answer in answers)
				answerQueue.Enqueue(answer);
		}

		readonly Queue<Action<Form>> answerQueue = new Queue<Action<Form>>();
		readonly List<string> unexpected = new List<string>();
		readonly HashSet<Form> answered = new HashSet<Form>();
		readonly Timer answerTimer = new Timer { Interval = 50 };

		void AnswerDialog(object sender, EventArgs e)
		{
			// The answered set keeps a dialog that is still open after its answer from being
			// answered again on the next tick.
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
			if (dialog == null)
				return;
			answered.Add(dialog);
			EventHandler closed = null;
			// When the dialog is hidden it leaves the set, so a dialog object shown again later is
			// answered again; the handler is declared first so it can remove itself.
			closed = delegate { answered.Remove(dialog); dialog.VisibleChanged -= closed; };
			dialog.VisibleChanged += closed;
			try
			{
				// Dequeue throws on an empty queue, and an answer that cannot find its control
				// throws too; both land in catch.
				answerQueue.Dequeue()(dialog);
			}
			catch
			{
				unexpected.Add(dialog.Text);
				dialog.Close();
			}
		}

		/// <summary>
		/// Clicks the first button anywhere in the dialog with exactly this text.
		/// </summary>
		static Action<Form> Press(string button) { return f => All(f).OfType<Button>().First(b => b.Text == button).PerformClick(); }

		/// <summary>
		/// Fills the dialog's first text box, then presses OK.
		/// </summary>
		static Action<Form> Type(string text) { return f => { All(f).OfType<TextBox>().First().Text = text; Press("OK")(f); }; }

		/// <summary>
		/// Answers a file dialog by walking its controls: the first combo box is taken as the
		/// file-type filter and the second as the file name; filter 1 is used for projects and 2
		/// for solutions.
		/// </summary>
		static Action<Form> File(string path, int filter = 0)
		{
			return f =>
			{
				List<ComboBox> combos = All(f).OfType<ComboBox>().ToList();
				combos[0].SelectedIndex = filter;
				combos[1].Text = path;
				All(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			};
		}

		void OpenProject()
		{
			// The answer is queued before the click, since the click blocks until the dialog
			// closes.
			Answer(File(Sample("SampleProject.dtproj"), 1));
			Get<Button>("buttonSelectPackage").PerformClick();
		}

		[Fact]
		public void OpensAPackageAProjectASolutionAndAFolderTree()
		{
			Answer(File(Sample("Orders.dtsx")));
			Get<Button>("buttonSelectPackage").PerformClick();
			Assert.Equal(Sample("Orders.dtsx"), Get<TextBox>("textPackagePath").Text);
			Assert.Single(Get<ComboBox>("cExec_ComboPackages").Items);

			OpenProject();
			Assert.Equal("Project", Get<Label>("labelPackageType").Text);
			Assert.Equal("2 Package(s) will be affected by this Operation", Get<Label>("affectedPackagesLabel").Text);

			Answer(File(Path.Combine(data, "Sample.sln"), 2));
			Get<Button>("buttonSelectPackage").PerformClick();
			Assert.Equal("Solution", Get<Label>("labelPackageType").Text);
			Assert.Equal(2, Get<ComboBox>("cEval_comboPackages").Items.Count);

			string warning = null;
			Get<FolderBrowserDialog>("folderDialog").SelectedPath = Path.Combine(data, "Tree");
			// The folder dialog is confirmed with OK; the second dialog is a warning about the
			// duplicate package, whose texts are gathered and which closes once DialogResult is
			// set.
			Answer(Press("OK"), f => { warning = All(f).Aggregate("", (s, c) => s + c.Text) + f.Text; f.DialogResult = DialogResult.OK; });
			Get<Button>("buttonSelectRootFolder").PerformClick();
			Assert.Equal("Folder Tree", Get<Label>("labelPackageType").Text);
			Assert.Equal(2, Get<ComboBox>("cConfig_comboPackage").Items.Count);
			Assert.Contains("Warning", warning);
		}

		[Fact]
		public void ExecuteTabAddsAVariableToThePackageChosenThere()
		{
			OpenProject();
			Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabExecute");
			// Customers is chosen on the Execute tab; the Evaluate combo is then moved away and
			// back to show that it leaves this choice alone.
			Get<ComboBox>("cExec_ComboPackages").SelectedIndex = 1;
			// Another package chosen on the Evaluate tab does not carry over to the Execute tab.
			Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabEvaluate");
			Get<ComboBox>("cEval_comboPackages").SelectedIndex = 1;
			Get<ComboBox>("cEval_comboPackages").SelectedIndex = 0;
			Get<ComboBox>("cExec_comboVariableType").SelectedItem = TypeCode.Int32;
			Get<TextBox>("cExec_textVarDetailValue").Text = "3";
			Answer(Type("Attempts"));
			// The dialog asks for the name; the value "3" becomes the Int32 3, in Customers only.
			Click("tabExecute", "cExec_buttonAddVariable");

			PackageCollectionUtil packages = Get<PackageCollectionUtil>("mPackages");
			Assert.Equal(3, packages.Lookup("Customers").SsisPackage.Variables["User::Attempts"].Value);
			Assert.False(packages.Lookup("Orders").VariableExists("Attempts"));
		}

		[Fact]
		public void ExecuteTabRunsWithAConfigurationAndShowsTheLogAndTheChangedVariables()
		{
			OpenProject();
			Answer(File(Sample("Orders.dtsConfig")));
			Click("tabExecute", "cExec_ButtonLoadDtsConfig");
			Click("tabExecute", "cExec_ButtonRun");
			Click("tabExecute", "cExec_ButtonRun");
			Stopwatch watch = Stopwatch.StartNew();
			// Messages are pumped until Reload is enabled again, at most 20 seconds, then up to 50
			// more rounds until the "Duration" line is logged.
			while (!Get<Button>("cExec_ButtonReload").Enabled && watch.ElapsedMilliseconds < 20000)
				Application.DoEvents();
			for (int i = 0; i < 50 && !form.cExecTextNotifications.Text.Contains("Duration"); i++)
				Application.DoEvents();

			string log = form.cExecTextNotifications.Text;
			Assert.Contains("      Start Execute [Load Orders Sequence]", log);
			Assert.Contains("End (Duration : 00.00.", log);
			// The changed variables appear as the error text on the variable combo box.
			Assert.Contains("User::BatchSize = 500 [old:100]", form.ValidationErrorProvider.GetError(form.cExecComboVariables));

			// Choosing another package clears the loaded config path and resets the button text.
			Get<ComboBox>("cExec_ComboPackages").SelectedIndex = 1;
			Assert.Equal("", Get<TextBox>("cExec_textDtsConfigFile").Text);
			Assert.Equal("...", Get<Button>("cExec_ButtonLoadDtsConfig").Text);

			string bad = Path.Combine(data, "bad.dtsConfig"), error = null;
			// An unclosed root element makes the config file unreadable, so the run must end in an
			// error message box, whose title the second answer records.
			System.IO.File.WriteAllText(bad, "<DTSConfiguration>");
			Answer(File(bad), f => { error = f.Text; f.Close(); });
			Click("tabExecute", "cExec_ButtonLoadDtsConfig");
			Click("tabExecute", "cExec_ButtonRun");
			// Waits up to 20 seconds, pumping messages, for the error box to appear.
			for (watch.Restart(); error == null && watch.ElapsedMilliseconds < 20000; )
				Application.DoEvents();
			Assert.Equal("There was an error during execution", error);
		}

		[Fact]
		public void VariableValuesFileIsCreatedLoadedAndUnloaded()
		{
			OpenProject();
			string values = Path.Combine(data, "values.dtsConfig");
			Answer(File(values), f => f.DialogResult = DialogResult.OK, File(Sample("Orders.dtsConfig")), f => f.DialogResult = DialogResult.OK);
			Click("tabExecute", "cExec_ButtonCreateVariableValuesFile");
			// The values file holds six items, one per Orders variable.
			Assert.Equal(6, LoadCount(values));
			Click("tabExecute", "cExec_ButtonLoadVariableValueFile");

			Click("tabExecute", "cExec_ButtonLoadVariableValueFile");
			Assert.Equal(500, Get<PackageUtil>("mPackage").SsisPackage.Variables["BatchSize"].Value);
			Click("tabExecute", "cExec_ButtonLoadVariableValueFile");
			// A further click unloads the file: BatchSize returns to 100, its detail box shows
			// "100" and the path box is emptied.
			Assert.Equal(100, Get<PackageUtil>("mPackage").SsisPackage.Variables["BatchSize"].Value);
			Assert.Equal("100", Get<TextBox>("cExec_textVarDetailValue").Text);
			Assert.Equal("", Get<TextBox>("cExec_textVariableValuesFile").Text);
		}

		/// <summary>
		/// Counts the items a config file holds, read through a new DtsConfig.
		/// </summary>
		static int LoadCount(string file)
		{
			DtsConfig config = new DtsConfig(file, "");
			config.Load();
			return config.Configurations.Count;
		}

		[Fact]
		public void ValidateTabShowsTheResultTreeWithIcons()
		{
			OpenProject();
			Click("tabValidate", "cValidate_buttonValidate");
			// One DTEXEC line per package.
			Assert.Equal(2, Get<TextBox>("textBoxValidationScripts").Lines.Count(l => l.StartsWith("DTEXEC.EXE")));
			// The tree is keyed by the project file name, with one child per package in project
			// order.
			TreeNode project = Get<TreeView>("treeViewValidationResults").Nodes["SampleProject.dtproj"];
			Assert.Equal(new[] { "Orders", "Customers" }, project.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(2, project.Nodes[0].ImageIndex);
			Assert.Equal(5, project.Nodes[0].Nodes[0].ImageIndex);
		}

		[Fact]
		public void ConfigurationsTabShowsChangesAddsDeletesAndSavesConfigurations()
		{
			Answer(File(Sample("Orders.dtsx")));
			Get<Button>("buttonSelectPackage").PerformClick();
			Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabConfiguration");
			// The package's existing configuration is selected on opening, so its type shows in
			// the combo.
			Assert.Equal(DTSConfigurationType.EnvVariable, Get<ComboBox>("cConfig_comboConfigType").SelectedItem);
			Get<TextBox>("cConfig_textConfigDescription").Text = "from the environment";
			Get<TextBox>("cConfig_textConfigPackagePath").Text = @"\Package.Variables[User::Region].Properties[Description]";
			// Add/Change with the selected configuration's name changes it instead of adding one.
			Click("tabConfiguration", "cConfig_ButtonAddChange");
			Configuration changed = Get<PackageUtil>("mPackage").GetConfigurations()[0];
			Assert.Equal(DTSConfigurationType.EnvVariable, changed.ConfigurationType);
			Assert.Equal("from the environment", changed.Description);
			Assert.Equal(@"\Package.Variables[User::Region].Properties[Description]", changed.PackagePath);

			Get<TextBox>("cConfig_textConfigName").Text = "BatchFromFile";
			Get<ComboBox>("cConfig_comboConfigType").SelectedItem = DTSConfigurationType.ConfigFile;
			Get<TextBox>("cConfig_textConfigString").Text = "batch.dtsConfig";
			Click("tabConfiguration", "cConfig_ButtonAddChange");
			Get<ComboBox>("cConfig_comboConfigurations").SelectedIndex = 0;
			// The first configuration is deleted, so after saving only the new one is left in the
			// file.
			Click("tabConfiguration", "cConfig_buttonDeleteConfiguration");
			Click("tabConfiguration", "cConfig_ButtonSave");

			Configuration saved = Assert.Single(new PackageUtil(new FileInfo(Sample("Orders.dtsx"))).GetConfigurations());
			Assert.Equal("BatchFromFile", saved.Name);
			Assert.Equal(DTSConfigurationType.ConfigFile, saved.ConfigurationType);

			Answer(File(Path.Combine(data, "fromPackage.dtsConfig")));
			Click("tabConfiguration", "cConfig_buttonCreateConfigFromConfiguration");
			// Six items, one per Orders variable.
			Assert.Equal(6, LoadCount(Path.Combine(data, "fromPackage.dtsConfig")));

			// With several packages, "No" saves only the package of this tab.
			OpenProject();
			Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabConfiguration");
			Get<TextBox>("cConfig_textConfigDescription").Text = "this package only";
			Click("tabConfiguration", "cConfig_ButtonAddChange");
			Answer(Press("No"));
			Click("tabConfiguration", "cConfig_ButtonSave");
			// Every dialog opened so far had a queued answer.
			Assert.Empty(unexpected);
			Assert.Equal("this package only", new PackageUtil(new FileInfo(Sample("Orders.dtsx"))).GetConfigurations()[0].Description);
		}

		[Fact]
		public void ConfigFilesTabLoadsEditsDeletesRowsAndSaves()
		{
			OpenProject();
			Answer(File(Sample("Orders.dtsConfig")));
			Click("tabConfigFiles", "cConfigFile_buttonLoad");
			Get<ComboBox>("cExec_ComboPackages").SelectedIndex = 1;
			DataGridView grid = Get<DataGridView>("cConfigFile_dataGridConfigContent");
			Assert.Equal("User::BatchSize", grid[0, 0].Value);
			Click("tabChangeVariable", "cVar_buttonDo");

			grid.Rows.RemoveAt(0);
			// Column 2 holds the value; the cell is edited through its editing control and
			// committed with EndEdit, as typing would.
			grid.CurrentCell = grid[2, 0];
			grid.BeginEdit(true);
			grid.EditingControl.Text = "East";
			grid.EndEdit();
			Click("tabConfigFiles", "cConfigFile_buttonSave");

			DtsConfig saved = new DtsConfig(Sample("Orders.dtsConfig"), "");
			saved.Load();
			// The first row, BatchSize, is gone and Region carries the edited value.
			Assert.Equal("User::Region=East", string.Join(",", saved.Configurations.Select(c => c.Namespace + "::" + c.VariableName + "=" + c.Value)));
		}

		[Fact]
		public void ChangeVariableTabChangesAddsAndDeletesVariablesWithNameAndValueChecks()
		{
			OpenProject();
			Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabChangeVariable");
			ComboBox variables = Get<ComboBox>("cVar_comboVariables");
			// The combo holds Variable objects, whose ToString is the name; this picks one by
			// name.
			Action<string> select = n => variables.SelectedItem = variables.Items.Cast<Variable>().First(v => v.Name == n);
			select("Region");
			Get<TextBox>("cVar_textVarDetailValue").Text = "South";
			Click("tabChangeVariable", "cVar_buttonDo");
			select("Region");
			Get<TextBox>("cVar_textVarDetailValue").Text = "West";
			// Choosing another variable with an unsaved edit asks a question; "Yes" keeps the
			// edit, which the reload expects in Customers.
			Answer(Press("Yes"));
			select("BatchSize");

			TextBox name = Get<TextBox>("cVar_textVariableName");
			name.Text = "Owner";
			Get<ComboBox>("cVar_comboDataTypes").SelectedItem = TypeCode.String;
			Get<TextBox>("cVar_textVarDetailValue").Text = "me";
			// A new name in the name box creates the variable, in every package of the project.
			Click("tabChangeVariable", "cVar_buttonDo");
			PackageCollectionUtil saved = new PackageCollectionUtil(new FileInfo(Sample("SampleProject.dtproj")));
			Assert.Equal("West", saved.Lookup("Customers").SsisPackage.Variables["Region"].Value);
			Assert.Equal(PackageCollectionUtil.AffectedScope.All, saved.VariableExists("Owner"));

			select("Ratio");
			Click("tabChangeVariable", "cVar_buttonDeleteVariable");
			Assert.Equal(PackageCollectionUtil.AffectedScope.None, new PackageCollectionUtil(new FileInfo(Sample("SampleProject.dtproj"))).VariableExists("Ratio"));
			Assert.Empty(unexpected);

			name.Text = "1st";
			// The Validated handler is called directly, since no focus change raises it here;
			// "1st" must be refused.
			typeof(PackageApplication).GetMethod("cVar_textVariableName_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { name, EventArgs.Empty });
			Assert.NotEqual("", form.ValidationErrorProvider.GetError(name));
			Get<TextBox>("cVar_textVarDetailValue").Text = "many";
			Get<ComboBox>("cVar_comboDataTypes").SelectedItem = TypeCode.Boolean;
			// Switching the type to Boolean revalidates the value, and the error names the type.
			Assert.Contains("'Boolean'", form.ValidationErrorProvider.GetError(Get<TextBox>("cVar_textVarDetailValue")));
		}

		[Fact]
		public void EvaluateTabBuildsThePackageTreeAndFindsALineageID()
		{
			OpenProject();
			Click("tabEvaluate", "cEval_buttonEvaluate");
			TreeView tree = Get<TreeView>("cEval_treeViewPackage");
			Assert.Equal("Orders", tree.Nodes[0].Nodes[0].Text);

			// The search dialog is answered with the lineage ID 32; the matching column node is
			// marked with an aqua background.
			Answer(Type("32"));
			Click("tabEvaluate", "cEval_buttonSearcnode");
			TreeNode total = tree.Nodes[0].Nodes[0].Nodes[2].Nodes[1].Nodes[7].Nodes[0].Nodes[0];
			Assert.Equal("Total - 32 [32]", total.Text);
			Assert.Equal(System.Drawing.Color.Aqua, total.BackColor);

			// Without the header row, and a line one level under a top-level line.
			TreeView other = new TreeView();
			// The same package is built into a separate tree, and the column must be found
			// somewhere in it.
			new IteratorTreeGrid(other, null, "", "", false).Exec(Get<PackageUtil>("mPackage").SsisPackage, false);
			Func<TreeNodeCollection, IEnumerable<TreeNode>> nodes = null;
			// Flattens a tree, each node before its children; declared first so the lambda can
			// call itself.
			nodes = c => c.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(nodes(n.Nodes)));
			Assert.Contains(nodes(other.Nodes), n => n.Text == "Total - 32 [32]");
			IteratorTreeGrid lines = new IteratorTreeGrid(other, null, "", "", false);
			foreach (string line in new[] { "Package", "PACKAGE=P", "Step" })
				lines.Printout(0, PackageIterator.InternalObjectType.Unkown, line, false);
			lines.Printout(1, PackageIterator.InternalObjectType.Unkown, "Inner", false);
			Assert.Equal("Inner", other.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text);
		}
	}
}
