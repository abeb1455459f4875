/*
 * Drives the form's package tool. Picking files or a folder builds a PackageCollectionUtil into
 * mPackages, and RefreshPackageCollection then fills every tab's lists and enables the action
 * buttons. Each tab works either on the whole collection (changing or deleting variables,
 * validating, deleting configurations) or on mPackage, the one package chosen in a tab's package
 * list. The combo and tab handlers keep mPackage in step with what is on screen. Edits stay in
 * memory, flagged by IsDirty or mIsVariableDirty, until SaveAndRefreshPackages or the
 * CheckForSavePackage prompt writes them. Package runs happen on backgroundWorker1, which takes
 * its package and configuration path as an argument and passes changed variable names back to the
 * UI thread.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using SsisTools.VdtExec.UI.Properties;
using SsisTools.VdtExec.Components;

using Microsoft.SqlServer.Dts.Runtime;
#endregion

namespace SsisTools.VdtExec.UI
{
	/// <summary>
	/// Description of PackageApplication.
	/// </summary>
	public partial class PackageApplication : Form
	{
		/// <summary>
		/// Maps the position of an entry in the list built by BuildConfigurationFileList to the
		/// text before the '~' in that settings entry.
		/// </summary>
		Dictionary<int, string> mConfigs = new Dictionary<int, string>();
		
		/// <summary>
		/// Set by both the configuration-file load and the create-dtsConfig handlers, so it holds
		/// whichever of the two ran last.
		/// </summary>
		FileInfo packageConfigFile;
		/// <summary>
		/// Null means no DtsConfig is loaded for the execute tab; cExec_ButtonLoadDtsConfig_Click
		/// uses this to choose between loading and unloading.
		/// </summary>
		FileInfo cExec_packageConfigFile;
		/// <summary>
		/// Same load/unload switch as the execute-tab field, for the validate tab; switching to the
		/// validate tab sets it back to null.
		/// </summary>
		FileInfo cValidate_packageConfigFile;
		/// <summary>
		/// Non-null while a variable values file is created or loaded; the load button on the
		/// execute tab then acts as unload.
		/// </summary>
		FileInfo packageVariableSettings;
		/// <summary>
		/// Shared by the execute and validate load buttons, so whichever loaded last owns it;
		/// changing the execute package sets it to null.
		/// </summary>
		DtsConfig mDtsConfig;
		DtsConfig cConfigFile_dtsConfig;
		DtsConfig mVariableConfig;
		/// <summary>
		/// Cell text saved when a grid edit begins, so CellEndEdit can put it back in columns whose
		/// changes are not written.
		/// </summary>
		string mDataGridValue;
		/// <summary>
		/// Set by every editor on the change-variable tab. Cleared on a new selection, a save or a
		/// tab switch; while set, selecting another variable asks to save.
		/// </summary>
		bool mIsVariableDirty;
		/// <summary>
		/// The single package most handlers act on, chosen by the package list of the current tab
		/// or by the Run button.
		/// </summary>
		PackageUtil mPackage;
		/// <summary>
		/// Null until the user first picks packages or a folder; many handlers check this before
		/// using it.
		/// </summary>
		PackageCollectionUtil mPackages;
		/// <summary>
		/// Created by the Evaluate button; the search and compile buttons use it and are enabled
		/// only by that button.
		/// </summary>
		IteratorTreeGrid mPackageTree;
		
		public PackageApplication()
		{
			// Creates the controls and wires their events; no packages exist until the user picks
			// some, so the action buttons start disabled.
			InitializeComponent();
		}
		
		#region Properties
		
		/// <summary>
		/// Read-only accessors that hand the error provider and execute-tab controls to code
		/// outside the form.
		/// </summary>
		public ErrorProvider ValidationErrorProvider
		{
			get { return this.validationErrorProvider; }
		}
		
		public ComboBox cExecComboVariables
		{
			get { return this.cExec_comboVariables; }
		}
		
		public RichTextBox cExecTextNotifications
		{
			get { return this.cExec_TextNotifications; }
		}
		
		public ProgressBar cExecprogressBar
		{
			get { return this.cExec_progressBar; }
		}
		
		public Label cExeclabelProgress
		{
			get { return this.cExec_labelProgress; }
		}
		#endregion Properties
		
		#region Package Selection Events
		
		/// <summary>
		/// FilterIndex is 1-based and follows the filter string order: 1 for .dtsx, 2 for .dtproj,
		/// 3 for .sln. Only case 1 uses every selected file; cases 2 and 3 take the first.
		/// fileDialog is shared with other handlers, which set their own Filter and Title but leave
		/// Multiselect as set here.
		/// </summary>
		private void buttonSelectPackage_Click(object sender, EventArgs e)
		{
			fileDialog.Multiselect = true;
			fileDialog.Filter = "SSIS Packages|*.dtsx|Integration Services Projects|*.dtproj|Visual Studio Solutions|*.sln";
			fileDialog.Title = "Select the Integration Services Package to Open";

			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					switch (fileDialog.FilterIndex) {
						case 1:
							labelPackageType.Text = "Package(s)";
							// With more than one file the box shows a placeholder, and the tooltip
							// set below lists each path on its own line.
							textPackagePath.Text = (fileDialog.FileNames.Length > 1) ? "<Multiple Files>" : fileDialog.FileNames[0];
							this.BuildPackageCollection(fileDialog.FileNames);
							this.RefreshPackageCollection();
							toolTipProvider.SetToolTip(textPackagePath,string.Join("\n",fileDialog.FileNames));
							break;
						case 2:
							if (fileDialog.FileNames.Length > 1)
								MessageBox.Show("You can only select one project at a time, take the first one", "Warning");
							// The collection is built before the label and path change, so a
							// project that fails to load leaves the old scope shown and mPackages
							// unchanged; the catch reports the error.
							this.BuildPackageCollection(new FileInfo(fileDialog.FileNames[0]));
							labelPackageType.Text = "Project";
							textPackagePath.Text = fileDialog.FileNames[0];
							this.RefreshPackageCollection();
							// The tooltip lists the package paths the collection found in the
							// project, not the project file.
							toolTipProvider.SetToolTip(textPackagePath,string.Join("\n",mPackages.GetPathes().ToArray()));
							break;
						case 3:
							if (fileDialog.FileNames.Length > 1)
								MessageBox.Show("You can only select one solution ata a time, take the first one", "Warning");
							this.BuildPackageCollection(new FileInfo(fileDialog.FileNames[0]));
							textPackagePath.Text = fileDialog.FileNames[0];
							labelPackageType.Text = "Solution";
							this.RefreshPackageCollection();
							toolTipProvider.SetToolTip(textPackagePath,string.Join("\n",mPackages.GetPathes().ToArray()));
							break;
					}
				}
				catch (Exception x)
				{
					ShowException("Open Package", x);
				}
			}
		}
		
		private void buttonSelectRootFolder_Click(object sender, EventArgs e)
		{
			folderDialog.Description = "Select the root folder that contains SSIS packages to configure";
			
			if (folderDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// FullName turns the chosen path into an absolute path for the display box.
					DirectoryInfo info = new DirectoryInfo(folderDialog.SelectedPath);
					textPackagePath.Text = info.FullName;
					labelPackageType.Text = "Folder Tree";
					this.BuildPackageCollection(info);
					this.RefreshPackageCollection();
					toolTipProvider.SetToolTip(textPackagePath,string.Join("\n",mPackages.GetPathes().ToArray()));
				}
				catch (Exception ex)
				{
					ShowException("Open Folder", ex);
				}
			}
		}
		
		private void SaveAndRefreshPackages()
		{
			// Saves every package in the collection; does nothing before any packages are picked.
			if (null != mPackages) {
				mPackages.Save();
				this.RefreshPackageCollection();
			}
		}
		
		/// <summary>
		/// With a single package only that package is saved; with more, the user chooses between
		/// this package and all of them.
		/// </summary>
		private void SaveAndRefreshPackages(PackageUtil package)
		{
			if (null != mPackages) {
				if (mPackages.Count == 1) {
					package.Save();
				} else {
					// Yes saves every package in the collection. No saves only the given package.
					if (DialogResult.Yes != MessageBox.Show("Do you want to save this to all packages", "Question", MessageBoxButtons.YesNo))
						package.Save();
					else
						mPackages.Save();
				}
				// Rebuilding the lists resets their selections, because each one gets a new
				// DataSource.
				this.RefreshPackageCollection();
			}
		}
		
		private void BuildPackageCollection(string[] packageFiles)
		{
			// Each overload replaces mPackages; unsaved changes in the old collection are not
			// written.
			mPackages = new PackageCollectionUtil(packageFiles);
			SetAffectedPackagesMessage();
		}
		
		/// <summary>
		/// Overload that wraps one already loaded package in a collection.
		/// </summary>
		private void BuildPackageCollection(PackageUtil package)
		{
			mPackages = new PackageCollectionUtil(package);
			SetAffectedPackagesMessage();
		}
		
		private void BuildPackageCollection(FileInfo projectFile)
		{
			mPackages = new PackageCollectionUtil(projectFile);
			SetAffectedPackagesMessage();
		}
		
		/// <summary>
		/// Builds the collection from every package the collection class finds under the chosen
		/// folder.
		/// </summary>
		private void BuildPackageCollection(DirectoryInfo rootFolder)
		{
			mPackages = new PackageCollectionUtil(rootFolder);
			
			// DoublePackages holds packages the collection reported it could not load; they are
			// listed one per line.
			if (mPackages.DoublePackages.Count > 0)
				MessageBox.Show("We found double packages, maybe in subdirectories, which cannot be loaded : \n\n" +
				               string.Join("\n", mPackages.DoublePackages.ToArray()), "Warning");
			
			SetAffectedPackagesMessage();
		}
		
		private void RefreshPackageCollection()
		{			
			// Lists are filled first, so the buttons enabled below always find data behind them.
			this.BuildSelectionLists();
			
			// The designer creates these buttons disabled; they are enabled here once a collection
			// exists, and nothing shown disables them again.
			cValidate_buttonLoadDtsConfig.Enabled = true;
			cValidate_buttonValidate.Enabled = true;
			
			cVar_buttonDeleteVariable.Enabled = true;
			cVar_buttonDo.Enabled = true;
			
			cConfig_buttonDeleteConfiguration.Enabled = true;
			cConfig_buttonCreateConfigFromConfiguration.Enabled = true;
			cConfig_ButtonAddChange.Enabled = true;
			cConfig_ButtonSave.Enabled = true;
			
			cExec_ButtonRun.Enabled = true;
			cExec_ButtonLoadDtsConfig.Enabled = true;
			
			cEval_buttonEvaluate.Enabled = true;
		}
		
		private void SetAffectedPackagesMessage()
		{
			// With three packages this shows "3 Package(s) will be affected by this Operation".
			affectedPackagesLabel.Text = string.Format("{0} Package(s) will be affected by this Operation", mPackages.Count);
			affectedPackagesLabel.Visible = true;
		}
		#endregion
		
		#region Validation functions
		private bool ValidateVariableValueTextBox(TextBox valueTextBox, ComboBox dataTypeComboBox)
		{
			// The combo's DataSource is UiHelper.TypeCodeList, so SelectedValue unboxes to a
			// TypeCode; the cast needs an item to be selected.
			TypeCode dataType = (TypeCode)dataTypeComboBox.SelectedValue;

			if (!SsisHelper.IsCastValid(dataType, valueTextBox.Text)) {
				this.validationErrorProvider.SetError(valueTextBox, String.Format("Please specify a value that is valid for the '{0}' data type.", dataTypeComboBox.SelectedValue));
				return(false);
			}

			// Setting an empty message removes the error icon from the box.
			this.validationErrorProvider.SetError(valueTextBox, String.Empty);
			return(true);
		}
		
		/// <summary>
		/// Validates a variable name according to the rules specified by SSIS. 
		/// For details see http://msdn2.microsoft.com/en-us/library/ms140285.aspx 
		/// </summary>
		/// <param name="variableName"></param>
		/// <returns></returns>
		static bool IsVariableNameValid(string variableName)
		{
			// Can't be empty
			if (variableName.Length < 1)
				return(false);

			// Can't start with a number or symbol
			char firstChar = variableName.ToCharArray(0, 1)[0];
			// "_count" and "count" pass this check; "1count" and "@count" fail. Char.IsLetter is
			// Unicode-aware, so accented letters also pass.
			if (firstChar != '_' && !Char.IsLetter(firstChar))
				return(false);

			// Can't have symbols besides _ @ $ #
			foreach (char c in variableName.ToCharArray(1, variableName.Length - 1)) {
				// "a#1" passes; "a-b" fails at the '-' character.
				if (!Char.IsLetterOrDigit(c) && c != '_' && c != '@' && c != '$' && c != '#')
					return(false);
			}

			return(true);
		}
		
		private bool ValidateVariableNameTextBox(TextBox variableNameTextBox)
		{
			// Wraps the name rule with the error provider, so a bad name shows an icon next to the
			// box instead of a message box.
			if (!PackageApplication.IsVariableNameValid(variableNameTextBox.Text)) {
				this.validationErrorProvider.SetError(variableNameTextBox, "Please specify a valid variable name - see http://msdn2.microsoft.com/en-us/library/ms140285.aspx for the rules.");
				return(false);
			}

			this.validationErrorProvider.SetError(variableNameTextBox, String.Empty);
			return(true);
		}
		
		private bool ValidatePackagesCollection()
		{
			// Shows a message box and returns false when no packages have been picked yet.
			if (null == mPackages) {
				MessageBox.Show("Please select one or more packages.", "No Packages Selected", MessageBoxButtons.OK);
				return(false);
			}
			return(true);
		}
		#endregion
		
		#region Build Selection Lists
		private void BuildSelectionLists()
		{
			// Setting a DataSource can raise a list's SelectedIndexChanged handler, and several of
			// those handlers set mPackage, so this order decides which handler runs last.
			this.BuildDataTypeList(this.cVar_comboDataTypes);
			this.BuildDataTypeList(this.cExec_comboVariableType);
			
			this.BuildVariableList(this.cVar_comboVariables);
			this.BuildVariableList(this.cExec_comboVariables);
			this.BuildVariableList(this.cConfig_ComboVariables);
			
			this.BuildConfigurationList(this.cConfig_comboConfigurations);
			
			this.BuildPackageList(this.cExec_ComboPackages);
			this.BuildPackageList(this.cConfig_comboPackage);
			
			this.BuildPackageList(this.cEval_comboPackages);
		}
		
		private void BuildConfigurationTypeList(ComboBox list)
		{
			// Lists the DTSConfigurationType values the configuration tab casts SelectedItem back
			// to.
			list.DataSource = UiHelper.DTSConfigurationTypeList;
		}
		
		private void BuildDataTypeList(ComboBox list)
		{
			// Lists the TypeCode values the variable handlers cast SelectedValue back to.
			list.DataSource = UiHelper.TypeCodeList;
		}
		
		private void BuildPackageList(ComboBox list)
		{
			if (null != mPackages) {
				// Items are shown by their Name property; with no collection the list keeps
				// whatever it showed before.
				list.DataSource = mPackages.GetNames();
				list.DisplayMember = "Name";
			}
		}
		
		private void BuildPackageList(ListBox list)
		{
			if (null != mPackages) {
				list.DataSource = mPackages.GetNames();
				list.DisplayMember = "Name";
			}
		}
		
		private void BuildConnectionManagerList(ComboBox list, bool oleDbOnly)
		{
			if (null != mPackages) {
				// oleDbOnly is passed through to the collection, which does the filtering.
				list.DataSource = mPackages.GetConnectionManagers(oleDbOnly);
				list.DisplayMember = "Name";
			}
		}
		
		private void BuildVariableList(ComboBox list)
		{
			if (null != mPackages) {
				list.DataSource = mPackages.GetVariables();
				list.DisplayMember = "Name";
			}
		}
		private void BuildVariableList(ListBox list, PackageUtil source)
		{
			// A null source lists the variables of the whole collection; otherwise only that
			// package's variables are listed.
			if (null != mPackages) {
				if(null == source)
				{
					list.DataSource = mPackages.GetVariables();
				}
				else
				{
					list.DataSource = source.GetVariables();
				}
				list.DisplayMember = "Name";
			}
		}
		
		private void BuildConfigurationList(ComboBox list)
		{
			if (null != mPackages) {
				list.DataSource = mPackages.GetConfigurations();
				list.DisplayMember = "Name";
			}
		}
		
		private void BuildConfigurationFileList(ComboBox list)
		{
			// Fills mConfigs and the display names from the Configurationfiles setting, read from
			// the project's settings class.
			List<string> nameList = new List<string>();
			if (null != mPackages) {

				//
				// Read from Config-File
				//
				string configFiles = SsisTools.VdtExec.UI.Properties.Settings.Default.Configurationfiles;
				// The setting is a ';'-separated list of "key~name" entries. "A~First;B~Second;"
				// yields the names First and Second and the map {0:A, 1:B}. The empty piece after
				// the trailing ';' is skipped, and an entry without '~' throws at index [1].
				foreach (string cfgItem in configFiles.Split(';'))
				{
					if (cfgItem.Length > 0)
					{
						mConfigs.Add(nameList.Count, cfgItem.Split('~')[0]);
						nameList.Add(cfgItem.Split('~')[1]);
					}
				}
				list.DataSource = nameList;
				list.DisplayMember = "Name";
			}
		}
		
		/// <summary>
		/// Shows one item per package, with its name and status, grouped by project.
		/// </summary>
		private void BuildValidationListView(ListView validationListView)
		{
			if (null != mPackages) {
				validationListView.Items.Clear();
				validationListView.Groups.Clear();

				string lastProject = "Unknown";

				foreach (PackageUtil package in mPackages) {
					string fullDescription = package.SsisPackage.Name + ": " + package.ValidationStatus;
					// The status picks a shield icon: 2 for Success, 0 for Failure, 1 for
					// Canceled; any other status keeps -1, which means no image.
					int imageIndex = -1;
					if (package.ValidationStatus == "Success")
						imageIndex = 2;
					if (package.ValidationStatus == "Failure")
						imageIndex = 0;
					if (package.ValidationStatus == "Canceled")
						imageIndex = 1;

					// A group is added only when the project name differs from the previous
					// package's, so grouping depends on the collection yielding each project's
					// packages in a row.
					if (lastProject != package.ProjectName) {
						validationListView.Groups.Add(package.ProjectName, package.ProjectName);
						lastProject = package.ProjectName;
					}
					
					ListViewItem item = validationListView.Items.Add(fullDescription, imageIndex);
					item.Group = validationListView.Groups[package.ProjectName];
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the tree from scratch: one node per project, under it one node per package,
		/// under that its error, warning and info messages.
		/// </summary>
		private void BuildValidationTreeView(TreeView validationTreeView)
		{
			if (null != mPackages) {
				validationTreeView.Nodes.Clear();
				string lastProject = "";
				foreach (PackageUtil package in mPackages) {
					int imageIndex = -1;
					if (package.ValidationStatus == "Success")
						imageIndex = 2;
					if (package.ValidationStatus == "Failure")
						imageIndex = 0;
					if (package.ValidationStatus == "Canceled")
						imageIndex = 1;
					
					if (lastProject != package.ProjectName) {
						// Index 6 is the folder icon in validationIconsSmall; 3, 4 and 5 below are
						// that list's block, caution and green-button icons.
						validationTreeView.Nodes.Add(package.ProjectName, package.ProjectName, 6, 6);
						lastProject = package.ProjectName;
					}
					
					// Nodes[key] returns the first node with that key, which is the project node
					// added when that project first appeared.
					TreeNode projectNode = validationTreeView.Nodes[package.ProjectName];
					if (projectNode != null) {
						projectNode.Expand();
					}
					
					// Package node keys join the project and package names, and message keys add
					// the message text, so identical messages in one package share a key.
					TreeNode mainNode = projectNode.Nodes.Add(package.ProjectName + package.SsisPackage.Name, package.SsisPackage.Name, imageIndex, imageIndex);
					
					// Support for Error, Warning and Event Messages
					foreach (string error in package.ErrorMessages) {
						mainNode.Nodes.Add(package.ProjectName + package.SsisPackage.Name + error, error, 3, 3);
					}
					foreach (string warning in package.WarningMessages) {
						mainNode.Nodes.Add(package.ProjectName + package.SsisPackage.Name + warning, warning, 4, 4);
					}
					foreach (string info in package.InfoMessages) {
						mainNode.Nodes.Add(package.ProjectName + package.SsisPackage.Name + info, info, 5, 5);
					}
				}
			}
		}
		
		/// <summary>
		/// Update the configuration details control
		/// </summary>
		/// <param name="list"></param>
		private void UpdateConfigurationDetailsControl(ComboBox list)
		{			
			// Null when the list is empty; it is dereferenced only after the Items.Count check
			// below.
			Configuration config = (Configuration)list.SelectedItem;
			
			// Only the configurations combo of the configuration tab gets its details filled; any
			// other list gets just the multi-package note at the end.
			if (list.Name == "cConfig_comboConfigurations") {
				this.BuildConfigurationTypeList(cConfig_comboConfigType);
					
				if (list.Items.Count > 0) {
					this.validationErrorProvider.Clear();
					this.cConfig_ButtonAddChange.Text = "Change Configuration";
					cConfig_textConfigName.Text = config.Name;
					// Selecting the matching variable raises
					// cConfig_ComboVariables_SelectedIndexChanged, which overwrites the
					// configuration string and package path boxes. The lines after this loop then
					// put the configuration's own values back. If no variable matches, the
					// selection stays as it was.
					foreach (Variable var in cConfig_ComboVariables.Items) {
						if (var.Name == config.ConfigurationString) {
							cConfig_ComboVariables.SelectedItem = var;
						}
					}
					cConfig_textConfigString.Text = config.ConfigurationString;
					cConfig_textConfigDescription.Text = config.Description;
					cConfig_textConfigPackagePath.Text = config.PackagePath;
					cConfig_comboConfigType.SelectedItem = config.ConfigurationType;
				} else {
					// With no configurations the detail editors are disabled; typing a new name
					// re-enables them through cConfig_textConfigName_TextChanged.
					cConfig_ButtonAddChange.Text = "Add Configuration";
					this.EnableConfigurationDetailsControl(false);
				}
			}
		
			// With more than one package, the details shown come from the merged list and may
			// differ from package to package, so a note is shown.
			if (this.mPackages.Count > 1)
				this.validationErrorProvider.SetError(list, "IMPORTANT! Not all of the details displayed for this configuration are guaranteed to be identical for all affected packages!");
			else
				this.validationErrorProvider.SetError(list, "");
		}
		
		private void EnableConfigurationDetailsControl(bool isEnabled)
		{
			// The name box and the delete button are left alone; the name handler manages those
			// two itself.
			this.cConfig_ButtonAddChange.Enabled = isEnabled;
			this.cConfig_textConfigString.Enabled = isEnabled;
			this.cConfig_ComboVariables.Enabled = isEnabled;
			this.cConfig_textConfigPackagePath.Enabled = isEnabled;
			this.cConfig_comboConfigType.Enabled = isEnabled;
			this.cConfig_textConfigDescription.Enabled = isEnabled;
		}

		/// <summary>
		/// isAdd while the name box differs from the selected variable's name, otherwise isChange;
		/// cVar_buttonDo_Click branches on it.
		/// </summary>
		VariableEditMode mVariableEditMode;
		
		/// <summary>
		/// Update the variable details control
		/// </summary>
		private void UpdateVariableDetailControls(Variable var, VariablesDetails tabControlType)
		{
			// isEdit fills the change-variable tab; isExec fills only the value, namespace and
			// type on the execute tab.
			switch(tabControlType)
			{
				case VariablesDetails.isEdit:
					// The scope is written into the message through its ToString.
					PackageCollectionUtil.AffectedScope scope = this.mPackages.VariableExists(var);
					
					this.cVar_textVarDetailNamespace.Text = var.Namespace;
					this.cVar_textVarDetailValue.Text = var.Value.ToString();
					this.cVar_textVarDetailExpression.Text = var.Expression;
					this.cVar_textVarDetailDescription.Text = var.Description;
					// Setting Text on the list selects the entry whose text matches the TypeCode
					// name, for example "Int32".
					this.cVar_comboDataTypes.Text = var.DataType.ToString();
					this.cVar_checkVarDetailExpression.Checked = var.EvaluateAsExpression;
					this.cVar_checkVarDetailReadOnly.Checked = var.ReadOnly;
					
					// Filling the editors above raised their TextChanged and CheckedChanged
					// handlers, which set the dirty flag; it is cleared afterwards so freshly
					// loaded details do not count as edits.
					this.mIsVariableDirty = false;
					this.cVar_labelVariableAffectedMessage.Visible = true;
					// For example "All of the 5 packages selected will be affected by this
					// operation." when the scope prints as All.
					this.cVar_labelVariableAffectedMessage.Text = string.Format("{0} of the {1} packages selected will be affected by this operation.",scope,mPackages.Count);
					
					if (this.mPackages.Count > 1)
						this.validationErrorProvider.SetError(this.cVar_comboVariables, "IMPORTANT! Not all of the details displayed for this variable are guaranteed to be identical for all affected packages!");
					else
						this.validationErrorProvider.SetError(this.cVar_comboVariables, "");
					break;
				case VariablesDetails.isExec:
					this.cExec_textVarDetailValue.Text = var.Value.ToString();
					this.cExec_TextNamespace.Text = var.Namespace;
					this.cExec_comboVariableType.Text = var.DataType.ToString();
					break;
			}
			
		}
		#endregion
		
		#region Event Handlers or Functions

		/// <summary>
		/// Nothing happens at load; the tabs stay empty until packages are picked.
		/// </summary>
		private void PackageManager_Load(object sender, EventArgs e)
		{
		}

		private static void ShowException(string message, Exception ex)
		{
			// Shows the caller's label, then the exception message and stack trace, each under its
			// own heading line.
			MessageBox.Show(string.Format("{0}\nMessage:\n{1}\nStacktrace:\n{2}", message, ex.Message, ex.StackTrace),
			                "There was an error during execution", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}
		#endregion
		
		#region Tab: View/Change Variables
		
		#region bool CheckForSavePackage(ComboBox list)
		/// <summary>
		/// Returns false only on Cancel, and callers then stop. No clears IsDirty without saving;
		/// Yes saves through SaveAndRefreshPackages, which may ask whether to save all packages.
		/// Cancel tries to put the list back on the current package by its name.
		/// </summary>
		public bool CheckForSavePackage(ComboBox list)
		{
			bool retVal = true;
			if (mPackage != null && mPackage.IsDirty) {
				DialogResult res = MessageBox.Show("You changed some properties of a package, do you want to save this?","Changed Content", MessageBoxButtons.YesNoCancel);
				switch(res)
				{
					case DialogResult.No:
						mPackage.IsDirty = false;
						break;
					case DialogResult.Yes:
						this.SaveAndRefreshPackages(mPackage);
						break;
					case DialogResult.Cancel:
						list.SelectedItem = mPackage.SsisPackage.Name;
						retVal = false;
						break;
				}
			}
			return retVal;
		}
		#endregion
		
		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// clean validation and other settings
			this.validationErrorProvider.Clear();
			// Clearing the flag here means edits left on the change-variable tab no longer cause a
			// save prompt later.
			this.mIsVariableDirty = false;
			
			TabControl tab = (TabControl)sender;
			int detailTabIndex = tab.SelectedIndex;
			TabPage currentTab = tab.TabPages[detailTabIndex];
			ComboBox packageList = null;
			// The variable and validate tabs leave mPackage as it was; the validate tab only
			// forgets its configuration file.
			switch (currentTab.Name)
			{
				case "tabChangeVariable":
					break;
				case "tabExecute":
					packageList = this.cExec_ComboPackages;
					break;
				case "tabConfiguration":
					this.cConfig_ButtonAddChange.Text = "Change Configuration";
					packageList = this.cConfig_comboPackage;
					break;
				case "tabEvaluate":
					packageList = this.cEval_comboPackages;
					break;
				case "tabValidate":
					cValidate_packageConfigFile = null;
					break;
				default:
					break;
			}
			// A tab with its own package list acts on the package shown there, not on one chosen on
			// another tab.
			if (packageList != null && packageList.SelectedIndex >= 0)
				mPackage = mPackages[packageList.SelectedIndex];
		}

		/// <summary>
		/// Name of the variable whose details are on screen; used to notice a switch to another
		/// variable and to restore the list on Cancel.
		/// </summary>
		string mSelectedVariableChange;

		private void cVar_comboVariables_SelectedValueChanged(object sender, EventArgs e)
		{
			cVar_buttonDo.Text = "Change Variable";
			// Setting the name box raises cVar_textVariableName_TextChanged; the next line forces
			// change mode whatever that handler picked.
			cVar_textVariableName.Text = ((Variable)cVar_comboVariables.SelectedItem).Name;
			mVariableEditMode = VariableEditMode.isChange;
			
			// The prompt appears only when details were edited and a different variable is now
			// selected. No drops the edits, because the details are reloaded below; Yes writes the
			// old variable's edits to all packages and saves.
			if (mIsVariableDirty && !(mSelectedVariableChange.Length == 0))
			{
				if (!(cVar_comboVariables.Text == mSelectedVariableChange))
				{
					DialogResult res = MessageBox.Show("You changed the content of a variable, do you want to save this?","Changed Content", MessageBoxButtons.YesNoCancel);
					switch(res)
					{
						case DialogResult.No:
							break;
						case DialogResult.Yes:
							mIsVariableDirty = false;
							// The details still show the edits of the previous variable.
							this.ChangeVariableFromDetails(mSelectedVariableChange);
							this.SaveAndRefreshPackages();
							break;
						case DialogResult.Cancel:
							// On a drop-down list, setting Text selects the matching item again,
							// which raises this handler once more.
							cVar_comboVariables.Text = mSelectedVariableChange;
							return;
					}
				}
			}
			
			mIsVariableDirty = false;
			// Records the new selection before filling its details, so the next switch compares
			// against it.
			mSelectedVariableChange = ((ComboBox)sender).Text;
			Variable selVar = (Variable)((ComboBox)sender).SelectedItem;
			UpdateVariableDetailControls(selVar, VariablesDetails.isEdit);
			// Warns when the packages hold this variable with differing details.
			if (!this.mPackages.IsVariableIdentical(selVar.Name))
				this.validationErrorProvider.SetError(this.cVar_comboVariables, "Not all variables in the packages are identical.");
			else
				this.validationErrorProvider.Clear();
		}
		
		private void cVar_comboDatatypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Re-checks the current value against the new type; for example "abc" with Int32 shows
			// the error icon.
			this.ValidateVariableValueTextBox(this.cVar_textVarDetailValue, this.cVar_comboDataTypes);
		}
		
		private void cVar_textVariableName_Validated(object sender, EventArgs e)
		{
			// Runs when focus leaves the name box, so the icon reflects the last text typed.
			this.ValidateVariableNameTextBox((TextBox)sender);
		}
		
		private void ChangeVariableFromDetails(string variableName)
		{
			// Applies the details to the named variable in every package of the collection. The
			// namespace passed is the fixed "User", which is also what the read-only namespace box
			// shows.
			mPackages.ChangeVariable(variableName,
			                         (TypeCode)this.cVar_comboDataTypes.SelectedValue,
			                         this.cVar_checkVarDetailReadOnly.Checked,
			                         "User",
			                         this.cVar_textVarDetailValue.Text,
			                         this.cVar_checkVarDetailExpression.Checked,
			                         this.cVar_textVarDetailExpression.Text,
			                         this.cVar_textVarDetailDescription.Text);
		}
		
		private void cVar_buttonDo_Click(object sender, EventArgs e)
		{
			if (null != mPackages) {
				if (mVariableEditMode == VariableEditMode.isAdd) {
					if (!this.ValidatePackagesCollection())
						return;

					// Creates the variable named in the name box in every package, then saves them
					// all.
					mPackages.CreateVariable(cVar_textVariableName.Text,
					                         (TypeCode)this.cVar_comboDataTypes.SelectedValue,
					                         this.cVar_checkVarDetailReadOnly.Checked,
					                         this.cVar_textVarDetailNamespace.Text,
					                         this.cVar_textVarDetailValue.Text,
					                         this.cVar_checkVarDetailExpression.Checked,
					                         this.cVar_textVarDetailExpression.Text,
					                         this.cVar_textVarDetailDescription.Text);
					SaveAndRefreshPackages();
				} else {
					try
					{
						ChangeVariableFromDetails(cVar_comboVariables.Text);
						mIsVariableDirty = false;
						SaveAndRefreshPackages();
					}
					catch (Exception ex)
					{
						// Shows the full exception text, including its type and stack.
						MessageBox.Show(ex.ToString(), "Error during change");
					}
				}
			}
		}
		
		private void cVar_buttonDeleteVariable_Click(object sender, EventArgs e)
		{
			if (null != mPackages) {
				// Deletes the selected variable from the collection's packages and saves all of
				// them.
				mPackages.DeleteVariable((Variable)this.cVar_comboVariables.SelectedItem);
				SaveAndRefreshPackages();
			}
		}
		
		private void cVar_textVarDetailExpression_TextChanged(object sender, EventArgs e)
		{
			// Each detail editor sets the flag; it is what makes selecting another variable ask to
			// save.
			mIsVariableDirty = true;
		}
		
		private void cVar_textVarDetailDescription_TextChanged(object sender, EventArgs e)
		{
			mIsVariableDirty = true;
		}
		
		private void cVar_textVarDetailDataType_TextChanged(object sender, EventArgs e)
		{
			mIsVariableDirty = true;
		}
		
		private void cVar_textVarDetailValue_TextChange(object sender, EventArgs e)
		{
			mIsVariableDirty = true;
		}
		
		private void checkVarDetailReadOnlyChange_CheckedChanged(object sender, EventArgs e)
		{
			mIsVariableDirty = true;
		}
		
		private void cVar_checkVarDetailExpression_CheckedChanged(object sender, EventArgs e)
		{
			// The warning about unchecked expressions is shown while the box is checked.
			this.cVar_labelExpressionWarniing.Visible = ((CheckBox)sender).Checked;
			mIsVariableDirty = true;
		}
		
		private void cVar_textVariableName_TextChanged(object sender, EventArgs e)
		{
			// If "Count" is selected, typing "Count2" switches to Add, and typing "Count" again
			// switches back to Change.
			if (((TextBox)sender).Text != ((Variable)cVar_comboVariables.SelectedItem).Name) {
				cVar_buttonDo.Text = "Add Variable";
				mVariableEditMode = VariableEditMode.isAdd;
			} else {
				cVar_buttonDo.Text = "Change Variable";
				mVariableEditMode = VariableEditMode.isChange;
			}
		}
		
	    #endregion

	    #region Tab: Validate Packages	
	    private void cValidate_buttonValidate_Click(object sender, EventArgs e)
		{
			try {
				if (null != mPackages) {
					// Lists each validation script on its own line before the validation starts.
					this.textBoxValidationScripts.Text = "";
					foreach (string script in mPackages.GetValidateScript()) {
						this.textBoxValidationScripts.Text += script;
						this.textBoxValidationScripts.Text += Environment.NewLine;
					}
				}
				labelValidationWait.Visible = true;
				// Passes the path shown in the box; it is empty when no configuration is loaded.
				mPackages.Validate(cValidate_textDtsConfigFile.Text);
				this.BuildValidationTreeView(this.treeViewValidationResults);
				
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
			
			// Runs after both success and failure, so the wait label is hidden again either way.
			this.labelValidationWait.Visible = false;
		}

		private void cValidate_buttonLoadDtsConfig_Click(object sender, EventArgs e)
		{
			// Toggles between loading and unloading. Loading binds the file to mPackage's package
			// and shows "-" on the button; unloading clears the path and the DtsConfig and shows
			// "..." again.
			if (this.cValidate_packageConfigFile == null) {
				fileDialog.Filter = "SSIS Configuration Files|*.dtsconfig";
				fileDialog.Title = "Select the Integration Services Package Configuration to Save";
				if (fileDialog.ShowDialog() == DialogResult.OK) {
					this.cValidate_packageConfigFile = new FileInfo(fileDialog.FileName);
					this.cValidate_textDtsConfigFile.Text = cValidate_packageConfigFile.FullName;
					this.mDtsConfig = new DtsConfig(cValidate_packageConfigFile.FullName, this.mPackage.SsisPackage);
					this.cValidate_buttonLoadDtsConfig.Text = "-";
				}
			} else {
				this.cValidate_packageConfigFile = null;
				this.cValidate_textDtsConfigFile.Text = "";
				this.mDtsConfig.Clear();
				this.cValidate_buttonLoadDtsConfig.Text = "...";
			}
		}
		#endregion
		
		#region Tab: Run Packages
		// This event handler is where the actual execution happens.
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// The form's controls are wrapped before any use on this worker thread, and every
			// update below goes through the wrappers.
			MyProgressBar progressBar = new MyProgressBar(this.cExec_progressBar);
			MyControl notifications = new MyControl(this.cExec_TextNotifications);
			MyControl progressLabel = new MyControl(this.cExec_labelProgress);
			
			// Sets the bar to the range 0 to 100 with step 1.
			progressBar.Reset(0,100,1);
			notifications.Reset();
			
			// The package and the configuration path were read on the UI thread when Run was pressed.
			object[] run = (object[])e.Argument;
			// run[0] is the package and run[1] the configuration path, in the order
			// cExec_ButtonRun_Click builds the array.
			PackageUtil package = (PackageUtil)run[0];
			// Do the long running work here
			notifications.Execute(string.Format("{0:T} Start",DateTime.Now));
			// Execute takes the configuration path; an empty path means no DtsConfig was loaded on
			// the execute tab.
			ExecutionHelper helper = new ExecutionHelper(package.SsisPackage,progressBar, progressLabel,notifications);
			helper.Execute((string)run[1]);
			// Added to default(DateTime), midnight of year 1, so the time part equals the run
			// duration. For example, 83500 ms gives 00:01:23.5, printed as "00.01.23"; runs of 24
			// hours or more wrap in the HH field.
			DateTime duration = default(DateTime).AddMilliseconds(package.SsisPackage.ExecutionDuration);
			// {0:T} prints the current time with the culture's long time pattern.
			notifications.Execute(string.Format("{0:T} End (Duration : {1:HH.mm.ss})",DateTime.Now,duration));
			progressBar.Reset(0, 100, 1);
			//
			// Now set back variables, which changed during run
			//
			// This string is read back in RunWorkerCompleted on the UI thread. An empty string
			// means no variable changed.
			e.Result = helper.ChangedVariables;
		}
		
		// This event handler deals with the results of the background operation.
		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Result is the string set in DoWork, when the run threw nothing. The error icon appears
			// only when at least one variable name came back.
			string variables = "";
			// When DoWork threw, reading e.Result would itself throw, so it is read only when
			// Error is null.
			if (e.Error != null)
				ShowException("Execute Package", e.Error);
			else
				variables = e.Result.ToString();
			if (variables.Length > 0) {
				this.validationErrorProvider.SetError(this.cExec_comboVariables, "These variables where changed.\n----------------------\n" + variables);
			}
			// Reload is enabled after the first run, whether or not it failed.
			this.cExec_ButtonReload.Enabled = true;
		}
		
		private void cExec_ComboPackages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clears the changed-variables icon left by an earlier run.
			validationErrorProvider.Clear();
			if (cExec_ComboPackages.SelectedIndex >= 0)
				mPackage = mPackages[cExec_ComboPackages.SelectedIndex];
			// The variable list is rebuilt from the whole collection, not only from the newly
			// selected package.
			this.BuildVariableList(cExec_comboVariables);
			// A loaded configuration belongs to the previous package, so it is dropped. mDtsConfig
			// is shared with the validate tab, so that tab's object goes as well.
			this.mDtsConfig = null;
			this.cExec_packageConfigFile = null;
			this.cExec_textDtsConfigFile.Text = "";
			this.cExec_ButtonLoadDtsConfig.Text = "...";
		}
		
		private void cExec_comboVariables_SelectedValueChanged(object sender, EventArgs e)
		{
			// Shows the value, namespace and type of the chosen variable in the execute-tab
			// editors.
			Variable selVar = (Variable)((ComboBox)sender).SelectedItem;
			UpdateVariableDetailControls(selVar, VariablesDetails.isExec);
		}
		
		private void cExec_textVarDetailValue_Validated(object sender, EventArgs e)
		{
			Variable var = (Variable)cExec_comboVariables.SelectedItem;

			int i = cExec_ComboPackages.SelectedIndex;
			if (i >= 0) {
				// Writes the edited value into the selected package when focus leaves the box,
				// then marks that package dirty through a name lookup.
				mPackages[i].ChangeVariable(var, this.cExec_textVarDetailValue.Text);
				mPackages.Lookup(cExec_ComboPackages.SelectedItem.ToString()).IsDirty = true;
			}
		}
		
		// Start the background operation
		private void cExec_ButtonRun_Click(object sender, EventArgs e)
		{
			// Does nothing when no package is selected or a run is still in progress.
			int i = cExec_ComboPackages.SelectedIndex;
			if (i >= 0 && !backgroundWorker1.IsBusy)
			{
				// With mPackage set to this package and marked dirty, the next package switch on
				// the configuration or evaluation tab asks whether to save it.
				mPackages[i].IsDirty = true;
				mPackage = mPackages[i];
				
				// Start the asynchronous operation. DoWork gets the package and the configuration
				// path as its argument, so a later choice on any tab does not reach the run.
				backgroundWorker1.RunWorkerAsync(new object[] { mPackages[i], cExec_textDtsConfigFile.Text }); 
			}
		}
		
		private void cExec_ButtonReload_Click(object sender, EventArgs e)
		{
			// Reloads every package, clears the changed-variables icon and shows the reloaded
			// variables.
			mPackages.Reload();
			validationErrorProvider.Clear();
			this.BuildVariableList(cExec_comboVariables);
		}

		private void cExec_ButtonCreateVariableValuesFile_Click(object sender, EventArgs e)
		{
			saveFileDialog.Filter = "Variables Value Configuration|*.dtsconfig";
			saveFileDialog.Title = "Select the Variables Value Configuration file to Save";

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					packageVariableSettings = new FileInfo(saveFileDialog.FileName);
					// Once this path is set, the load button next to it acts as unload.
					cExec_textVariableValuesFile.Text = packageVariableSettings.FullName;
					// The generated name is the current time as twelve digits in yyMMddHHmmss
					// form, followed by "_Generated"; the file is then written from mPackage's
					// package.
					mVariableConfig = new DtsConfig(packageVariableSettings.FullName,string.Format("{0:yyMMddHHmmss}_Generated",DateTime.Now));
					mVariableConfig.Package = this.mPackage.SsisPackage;
					mVariableConfig.Save();
				}
				catch (Exception ex)
				{
					ShowException("Create Variable", ex);
				}
			}
		}
		
		private void cExec_ButtonLoadVariableConfigFile_Click(object sender, EventArgs e)
		{
			// Loading applies the file's values to mPackage's package. Unloading, after
			// confirmation, reloads that package from its saved state and clears the file.
			if (this.packageVariableSettings == null) {
				fileDialog.Filter = "Variables Value Configuration|*.dtsconfig";
				fileDialog.Title = "Select the Variables Value Configuration to Open";

				if (fileDialog.ShowDialog() == DialogResult.OK) {
					try {
						packageVariableSettings = new FileInfo(fileDialog.FileName);
						cExec_textVariableValuesFile.Text = packageVariableSettings.FullName;
						mVariableConfig = new DtsConfig(packageVariableSettings.FullName,string.Format("{0:yyMMddHHmmss}_Generated",DateTime.Now));
						mVariableConfig.Load();
						mVariableConfig.SetVariables(this.mPackage.SsisPackage);
						// Rebuilds the list so the new values appear in the editors.
						this.BuildVariableList(cExec_comboVariables);
					} catch (Exception ex) {
						ShowException("Load Variable Values File", ex);
					}
				}
			} else {
				if (DialogResult.OK == MessageBox.Show("This action would De-Load the Variable-Config-File and set the package to it's persistant state, do you want to continue?" ,"Attention", MessageBoxButtons.OKCancel)) {
					//
					// Clear and re-load all variables
					//
					mPackage.Reload();
					this.BuildVariableList(cExec_comboVariables);
					packageVariableSettings = null;
					cExec_textVariableValuesFile.Text = "";
					mVariableConfig.Clear();
				}
			}
		}
		
		private void cExec_ButtonLoadDtsConfig_Click(object sender, EventArgs e)
		{
			// Same toggle as on the validate tab, but for the execute tab; the path in the box is
			// what Run passes to the worker.
			if (this.cExec_packageConfigFile == null) {
				fileDialog.Filter = "SSIS Configuration Files|*.dtsconfig";
				fileDialog.Title = "Select the Integration Services Package Configuration to Save";
				if (fileDialog.ShowDialog() == DialogResult.OK) {
					this.cExec_packageConfigFile = new FileInfo(fileDialog.FileName);
					this.cExec_textDtsConfigFile.Text = cExec_packageConfigFile.FullName;
					this.mDtsConfig = new DtsConfig(cExec_packageConfigFile.FullName, this.mPackage.SsisPackage);
					this.cExec_ButtonLoadDtsConfig.Text = "-";
				}
			} else {
				this.cExec_packageConfigFile = null;
				this.cExec_textDtsConfigFile.Text = "";
				this.mDtsConfig.Clear();
				this.cExec_ButtonLoadDtsConfig.Text = "...";
			}
		}
		
		private void cExec_buttonAddVariable_Click(object sender, EventArgs e)
		{
			// Asks for a name, then adds a variable with the type, namespace and value from the
			// execute tab to mPackage only, not read-only.
			InputBox cVarName = new InputBox();
			cVarName.Init("Variable Name", "Please type in a unique variable name for the variable to be created with the given values!" ,MessageBoxButtons.OKCancel);
			if (System.Windows.Forms.DialogResult.OK == cVarName.ShowDialog()) {
				try
				{
					this.mPackage.CreateVariable(cVarName.InputMessage,
				                                 (TypeCode)this.cExec_comboVariableType.SelectedValue,
				                                 false,
				                                 this.cExec_TextNamespace.Text,
				                                 this.cExec_textVarDetailValue.Text);
					BuildVariableList(cExec_comboVariables);
				}
				catch (Exception x)
				{
					ShowException("Append Variable (Parent Variable Simulation", x);
				}
			}
		}
		#endregion
		
		#region Tab: Configurations
		#region Event Handlers
		private void cConfig_comboPackage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Asks to save the current package first; Cancel stops before mPackage changes.
			if(!CheckForSavePackage((ComboBox)sender))
			{
				return;
			}
			int packageIndex = ((ComboBox)sender).SelectedIndex;
			mPackage = mPackages[packageIndex];
			
			// The configuration list comes from the whole collection, then the details of its
			// first entry are shown.
			this.BuildConfigurationList(this.cConfig_comboConfigurations);
			this.UpdateConfigurationDetailsControl(this.cConfig_comboConfigurations);
		}
		
		private void cConfig_comboConfigurations_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateConfigurationDetailsControl((ComboBox)sender);
		}
		
		private void cConfig_textConfigName_TextChanged(object sender, EventArgs e)
		{
			// With no configurations the comparison uses "", so any text typed in the name box
			// means Add.
			string configName = (cConfig_comboConfigurations.Items.Count > 0) ? ((Configuration)cConfig_comboConfigurations.SelectedItem).Name : "";
			TextBox nameBox = (TextBox)sender;
			if (configName != nameBox.Text) {
				this.EnableConfigurationDetailsControl(true);
				this.cConfig_buttonDeleteConfiguration.Enabled = false;
				this.cConfig_ButtonAddChange.Text = "Add Configuration";
				// A changed name turns the details into a new configuration, so Delete is disabled
				// until the name matches the selected one again.
				this.validationErrorProvider.SetError(nameBox, "IMPORTANT! You changed the Configuration-Name, so the defined properties could be used to create a new Configuration, which will be added to all effected packages!");

			} else {
				this.cConfig_ButtonAddChange.Text = "Change Configuration";
				this.cConfig_buttonDeleteConfiguration.Enabled = true;
			}
		}
		
		private void cConfig_ComboVariables_SelectedIndexChanged(object sender, EventArgs e)
		{
			cConfig_textConfigString.Text = ((Variable)((ComboBox)sender).SelectedItem).Name;
			// Selecting "Count" gives the path \Package.Variables[User::Count].Properties[Value].
			cConfig_textConfigPackagePath.Text = "\\Package.Variables[User::" + cConfig_textConfigString.Text + "].Properties[Value]";
		}
		#endregion
		#region Button-Events
		private void cConfig_buttonDeleteConfiguration_Click(object sender, EventArgs e)
		{
			// Removes the configuration with this name from every package in the collection; the
			// change stays in memory until a save.
			mPackages.DeleteConfiguration(((Configuration)this.cConfig_comboConfigurations.SelectedItem).Name);
			this.BuildConfigurationList(this.cConfig_comboConfigurations);
			this.validationErrorProvider.SetError(this.cConfig_comboPackage, "IMPORTANT! You changed the Configuration, if you want to make this persistant, you must save the package!");
			this.mPackage.IsDirty = true;
		}
		
		private void cConfig_buttonCreateConfigFromConfiguration_Click(object sender, EventArgs e)
		{
			saveFileDialog.Filter = "SSIS Configuration Files|*.dtsconfig";
			saveFileDialog.Title = "Select the Integration Services Package Configuration to Save";

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				packageConfigFile = new FileInfo(saveFileDialog.FileName);
				// Writes a new dtsconfig file built from mPackage's package.
				DtsConfig tmpConfig = new DtsConfig(packageConfigFile.FullName, this.mPackage.SsisPackage);
				tmpConfig.Save();
			}
		}
		
		private void cConfig_ButtonAddChange_Click(object sender, EventArgs e)
		{
			// The button text, set by the name and details handlers, decides between adding and
			// changing.
			switch (((Button)sender).Text)
			{
				case "Add Configuration":
					if (cConfig_comboConfigType.SelectedItem == null) {
						System.Windows.Forms.MessageBox.Show("You must define a Configuration Type", "Error");
						cConfig_comboConfigType.Focus();
						break;
					} else {
						
						// Adds the new configuration to mPackage only.
						mPackage.AddConfiguration(cConfig_textConfigName.Text,
						                          (DTSConfigurationType) this.cConfig_comboConfigType.SelectedItem,
						                          this.cConfig_textConfigString.Text,
						                          this.cConfig_textConfigPackagePath.Text);
					}
					break;
				case "Change Configuration":
					// Changes the selected Configuration object in place; the name is not written
					// back.
					Configuration config = (Configuration)this.cConfig_comboConfigurations.SelectedItem;
					config.ConfigurationString = cConfig_textConfigString.Text;
					config.ConfigurationType = (DTSConfigurationType)this.cConfig_comboConfigType.SelectedItem;
					config.Description = this.cConfig_textConfigDescription.Text;
					config.PackagePath = this.cConfig_textConfigPackagePath.Text;
					break;
			}
			mPackage.IsDirty = true;
			// Rebuilds the list so the added or changed entry is shown.
			this.BuildConfigurationList(this.cConfig_comboConfigurations);
		}
		#endregion
		#region Save-Button Events
		private void cConfig_ButtonSave_Click(object sender, EventArgs e)
		{
			// Saves mPackage, or all packages if the user chooses so when more than one is loaded.
			this.SaveAndRefreshPackages(mPackage);
		}
		#endregion



		#endregion
		
		#region Tab: Configuration Files
		
		public static void UpdateConfigFileContent(DataGridView dataGridView, DtsConfig dtsConfig)
		{
			int position = 0;
			// Builds four columns, where only Value is editable, and adds one row per
			// configuration item in the DtsConfig's order.
			dataGridView.ColumnCount = 4;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
			columnHeaderStyle.BackColor = Color.LightGray;
			columnHeaderStyle.Font = new Font("Verdana", 9, FontStyle.Bold);
			dataGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
			// The widths are percentages of the grid width: on a 610 pixel grid, 30 gives 183 and
			// 60 gives 366. The four columns total 145 percent, so they are wider than the grid.
			setHeader(dataGridView, "Variablename", true, 30, position++);
			setHeader(dataGridView, "ValueType", true, 15, position++);
			setHeader(dataGridView, "Value", false, 40, position++);
			setHeader(dataGridView, "Path", true, 60, position++);
			dataGridView.Columns[0].Name = "Variable";
						
			foreach (ConfigurationItem configFile in dtsConfig.Configurations)
			{
				object[] row = new object[4];
				position = 0;
				// Namespace User and variable Count give "User::Count", the key CellEndEdit passes
				// to getConfigurationItem.
				row[position++] = configFile.Namespace + "::" + configFile.VariableName;
				row[position++] = configFile.ValueType;
				row[position++] = configFile.Value.ToString();
				row[position++] = configFile.PackagePath;
				dataGridView.Rows.Add(row);
			}
		}
		
		private static void setHeader(DataGridView dataGridView, string name, bool readOnly, int width, int position)
		{
			dataGridView.Columns[position].Name = name;
			dataGridView.Columns[position].ReadOnly = readOnly;
			// Convert.ToInt16 rounds halves to the even number: 15 percent of 610 is 91.5, which
			// becomes 92.
			dataGridView.Columns[position].Width = Convert.ToInt16(width / 100.0 * dataGridView.Width);
		}

		private void cConfigFile_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Saves the text before the edit so CellEndEdit can put it back in the columns that
			// are not written.
			mDataGridValue = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();

			switch (e.ColumnIndex)
			{
				case 0:
					MessageBox.Show("Variable name change not implemented until yet");
					break;
				case 1:
					MessageBox.Show("ValueType change not implemented until yet");
					break;
				case 2:
					break;
				case 3:
					MessageBox.Show("Path change not implemented until yet");
					break;
			}
		}
		
		private void cConfigFile_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			string retVal = "";
			DataGridView grid = (DataGridView)sender;
			// The item is found by the text of column 0 in the edited row.
			string variableName = grid.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
			ConfigurationItem item = cConfigFile_dtsConfig.getConfigurationItem(variableName);
			switch (e.ColumnIndex)
			{
				case 0:
					grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mDataGridValue;
					break;
				case 1:
					grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mDataGridValue;
					break;
				// Only the Value column is written into the DtsConfig; it is then marked dirty and
				// the user is reminded to save.
				case 2:
					retVal = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
					item.Value = retVal;
					this.cConfigFile_dtsConfig.IsDirty = true;
					this.validationErrorProvider.SetError(this.cConfigFile_textConfigFileName, "You modified the content of the DtsConfig File, to make this persistant you must save the changes!");
					break;
				case 3:
					grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mDataGridValue;
					break;
			}			
		}
		
		private void cConfigFile_buttonLoad_Click(object sender, EventArgs e)
		{
			fileDialog.Filter = "SSIS Configuration Files|*.dtsconfig";
			fileDialog.Title = "Select the Integration Services Package Configuration to Open";

			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The grid is emptied before the new file is loaded, so the rows shown belong
					// only to this file.
					this.cConfigFile_dataGridConfigContent.Rows.Clear();
					this.validationErrorProvider.Clear();
					this.packageConfigFile = new FileInfo(fileDialog.FileName);
					this.cConfigFile_textConfigFileName.Text = this.packageConfigFile.FullName;
					// The DtsConfig is bound to no package here; it is only read and edited as a
					// file.
					this.cConfigFile_dtsConfig = new DtsConfig(this.packageConfigFile.FullName,"");
					this.cConfigFile_dtsConfig.Load();
					UpdateConfigFileContent(this.cConfigFile_dataGridConfigContent,this.cConfigFile_dtsConfig);
					// Enabling Save is also what makes RowsRemoved start removing items from the
					// DtsConfig.
					this.cConfigFile_buttonSave.Enabled= true;
				}
				catch (Exception ex)
				{
					ShowException("Load DTSConfig File",ex);
				}
			}
		}
		
		private void cConfigFile_buttonSave_Click(object sender, EventArgs e)
		{
			// Writes the edited items back to the file and clears the reminder icons.
			this.cConfigFile_dtsConfig.Save();
			this.validationErrorProvider.Clear();
		}

		private void cConfigFile_dataGridConfigContent_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// Mono's grid also reports removals while it is cleared and its columns are built; the rows
			// stand for the file's items only once the file is shown, which enables Save.
			if (!this.cConfigFile_buttonSave.Enabled)
				return;
			// The row index is used as the item index, which holds because UpdateConfigFileContent
			// adds rows in the DtsConfig's item order.
			int rowindex = e.RowIndex;
			this.cConfigFile_dtsConfig.DeleteConfigurationItem(rowindex);
			this.validationErrorProvider.SetError(this.cConfigFile_textConfigFileName, "You modified the content of the DtsConfig File, to make this persistant you must save the changes!");
		}
		
		#endregion

		#region Events Tab: Evaluation
		private void cEval_comboPackages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Asks to save the current package first; Cancel leaves mPackage unchanged.
			if(!CheckForSavePackage((ComboBox)sender))
			{
				return;
			}
			int packageIndex = ((ComboBox)sender).SelectedIndex;
			mPackage = mPackages[packageIndex];
		}
		
		private void cEval_buttonEvaluate_Click(object sender, EventArgs e)
		{
			// Search and compile need the tree built below, so they are enabled only here.
			this.cEval_buttonCompile.Enabled = true;
			this.cEval_buttonSearcnode.Enabled = true;
			// Each click builds a new tree for mPackage's package and replaces the previous one.
			mPackageTree = new IteratorTreeGrid(cEval_treeViewPackage, null, "",  "", true);
			mPackageTree.Exec(mPackage.SsisPackage, true);
		}
		
		private void cEval_buttonSearcnode_Click(object sender, EventArgs e)
		{
			InputBox cSearchword = new InputBox();
			cSearchword.Init("LineageID Search Function", "Please type or paste in the lineageID (from logfile or elsewhere) of the searched in- / output column",MessageBoxButtons.OKCancel);
			if (DialogResult.OK == cSearchword.ShowDialog())
			{
				// Searches the evaluated tree for the lineage ID typed in.
				mPackageTree.Searchnode(cSearchword.InputMessage);
			}
		}
		
		private void cEval_buttonCompile_Click(object sender, EventArgs e)
		{
			// Works on the tree of the last evaluated package.
			mPackageTree.Compile();
		}
		#endregion
		
	}
}
