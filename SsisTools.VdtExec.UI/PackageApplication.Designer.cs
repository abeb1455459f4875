namespace SsisTools.VdtExec.UI
{
	partial class PackageApplication
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageApplication));
			this.validationIconsSmall = new System.Windows.Forms.ImageList(this.components);
			this.validationIconsLarge = new System.Windows.Forms.ImageList(this.components);
			this.scopeGroup = new System.Windows.Forms.GroupBox();
			this.labelPackageType = new System.Windows.Forms.Label();
			this.buttonSelectPackage = new System.Windows.Forms.Button();
			this.textPackagePath = new System.Windows.Forms.TextBox();
			this.buttonSelectRootFolder = new System.Windows.Forms.Button();
			this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
			this.cConfig_textConfigString = new System.Windows.Forms.TextBox();
			this.cConfig_ComboVariables = new System.Windows.Forms.ComboBox();
			this.cExec_ButtonLoadVariableValueFile = new System.Windows.Forms.Button();
			this.cExec_textVariableValuesFile = new System.Windows.Forms.TextBox();
			this.cExec_ButtonCreateVariableValuesFile = new System.Windows.Forms.Button();
			this.cVar_textVariableName = new System.Windows.Forms.TextBox();
			this.cExec_ButtonLoadDtsConfig = new System.Windows.Forms.Button();
			this.cExec_ButtonReload = new System.Windows.Forms.Button();
			this.cExec_buttonAddVariable = new System.Windows.Forms.Button();
			this.cExec_comboVariableType = new System.Windows.Forms.ComboBox();
			this.cExec_TextNamespace = new System.Windows.Forms.TextBox();
			this.cExec_comboVariables = new System.Windows.Forms.ComboBox();
			this.cExec_textVarDetailValue = new System.Windows.Forms.TextBox();
			this.cExec_textDtsConfigFile = new System.Windows.Forms.TextBox();
			this.cExec_ButtonRun = new System.Windows.Forms.Button();
			this.cExec_progressBar = new System.Windows.Forms.ProgressBar();
			this.cExec_ComboPackages = new System.Windows.Forms.ComboBox();
			this.cValidate_buttonLoadDtsConfig = new System.Windows.Forms.Button();
			this.cValidate_textDtsConfigFile = new System.Windows.Forms.TextBox();
			this.cEval_comboPackages = new System.Windows.Forms.ComboBox();
			this.cExec_TextNotifications = new System.Windows.Forms.RichTextBox();
			this.cConfig_comboPackage = new System.Windows.Forms.ComboBox();
			this.cConfig_comboConfigurations = new System.Windows.Forms.ComboBox();
			this.cConfig_textConfigName = new System.Windows.Forms.TextBox();
			this.cConfig_buttonCreateConfigFromConfiguration = new System.Windows.Forms.Button();
			this.cConfig_textConfigPackagePath = new System.Windows.Forms.TextBox();
			this.cConfig_ButtonAddChange = new System.Windows.Forms.Button();
			this.cConfig_comboConfigType = new System.Windows.Forms.ComboBox();
			this.cConfig_textConfigDescription = new System.Windows.Forms.TextBox();
			this.cConfigFile_buttonSave = new System.Windows.Forms.Button();
			this.cConfigFile_buttonLoad = new System.Windows.Forms.Button();
			this.cConfigFile_textConfigFileName = new System.Windows.Forms.TextBox();
			this.cConfigFile_dataGridConfigContent = new System.Windows.Forms.DataGridView();
			this.cVar_buttonDo = new System.Windows.Forms.Button();
			this.cVar_comboDataTypes = new System.Windows.Forms.ComboBox();
			this.cVar_textVarDetailDescription = new System.Windows.Forms.TextBox();
			this.cVar_textVarDetailExpression = new System.Windows.Forms.TextBox();
			this.cVar_textVarDetailValue = new System.Windows.Forms.TextBox();
			this.cVar_textVarDetailNamespace = new System.Windows.Forms.TextBox();
			this.cVar_comboVariables = new System.Windows.Forms.ComboBox();
			this.cEval_buttonEvaluate = new System.Windows.Forms.Button();
			this.cEval_buttonSearcnode = new System.Windows.Forms.Button();
			this.fileDialog = new System.Windows.Forms.OpenFileDialog();
			this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.validationErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.affectedPackagesLabel = new System.Windows.Forms.Label();
			this.packageGroup = new System.Windows.Forms.GroupBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabExecute = new System.Windows.Forms.TabPage();
			this.cExec_labelProgress = new System.Windows.Forms.Label();
			this.vExec_Groupbox_Variable = new System.Windows.Forms.GroupBox();
			this.cExec_labelVariableType = new System.Windows.Forms.Label();
			this.cExec_labelNamespace = new System.Windows.Forms.Label();
			this.cExec_labelVariableValue = new System.Windows.Forms.Label();
			this.cExec_labelVariableName = new System.Windows.Forms.Label();
			this.cExec_labelDtsConfig = new System.Windows.Forms.Label();
			this.cExec_labelVariableLoad = new System.Windows.Forms.Label();
			this.cExec_LabelPackages = new System.Windows.Forms.Label();
			this.cExec_labelDescription = new System.Windows.Forms.Label();
			this.tabValidate = new System.Windows.Forms.TabPage();
			this.cValidate_groupBoxDtsConfig = new System.Windows.Forms.GroupBox();
			this.cValidate_labelDtsConfig = new System.Windows.Forms.Label();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.textBoxValidationScripts = new System.Windows.Forms.TextBox();
			this.treeViewValidationResults = new System.Windows.Forms.TreeView();
			this.labelValidationWait = new System.Windows.Forms.Label();
			this.cValidate_buttonValidate = new System.Windows.Forms.Button();
			this.tabConfiguration = new System.Windows.Forms.TabPage();
			this.cConfig_ButtonSave = new System.Windows.Forms.Button();
			this.cConfig_labelPackage = new System.Windows.Forms.Label();
			this.cConfig_groupBox = new System.Windows.Forms.GroupBox();
			this.label51 = new System.Windows.Forms.Label();
			this.cConfig_groupBoxConfigDetauls = new System.Windows.Forms.GroupBox();
			this.cConfig_labelConfigName = new System.Windows.Forms.Label();
			this.cConfig_buttonDeleteConfiguration = new System.Windows.Forms.Button();
			this.cConfig_labelConfigString = new System.Windows.Forms.Label();
			this.cConfig_labelConfigType = new System.Windows.Forms.Label();
			this.cConfig_labelConfigDesc = new System.Windows.Forms.Label();
			this.cConfig_labelPackagePath = new System.Windows.Forms.Label();
			this.cConfig_labelDescription = new System.Windows.Forms.Label();
			this.tabConfigFiles = new System.Windows.Forms.TabPage();
			this.cConfigFile_labelLoadConfiguration = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tabChangeVariable = new System.Windows.Forms.TabPage();
			this.cVar_buttonDeleteVariable = new System.Windows.Forms.Button();
			this.cVar_labelVariableAffectedMessage = new System.Windows.Forms.Label();
			this.cVar_groupBox = new System.Windows.Forms.GroupBox();
			this.cVar_labelFlags = new System.Windows.Forms.Label();
			this.cVar_labelExpressionWarniing = new System.Windows.Forms.Label();
			this.cVar_labelDescription = new System.Windows.Forms.Label();
			this.cVar_labelExpression = new System.Windows.Forms.Label();
			this.cVar_checkVarDetailExpression = new System.Windows.Forms.CheckBox();
			this.cVar_checkVarDetailReadOnly = new System.Windows.Forms.CheckBox();
			this.cVar_labelValue = new System.Windows.Forms.Label();
			this.cVar_labelDataType = new System.Windows.Forms.Label();
			this.cVar_labelNamespace = new System.Windows.Forms.Label();
			this.cVar_labelVariableName = new System.Windows.Forms.Label();
			this.cVar_labelTabInfo = new System.Windows.Forms.Label();
			this.tabEvaluate = new System.Windows.Forms.TabPage();
			this.cEval_buttonCompile = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cEval_groupBox = new System.Windows.Forms.GroupBox();
			this.cEval_treeViewPackage = new System.Windows.Forms.TreeView();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.label40 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label45 = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.scopeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cConfigFile_dataGridConfigContent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.validationErrorProvider)).BeginInit();
			this.packageGroup.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabExecute.SuspendLayout();
			this.vExec_Groupbox_Variable.SuspendLayout();
			this.tabValidate.SuspendLayout();
			this.cValidate_groupBoxDtsConfig.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabConfiguration.SuspendLayout();
			this.cConfig_groupBox.SuspendLayout();
			this.cConfig_groupBoxConfigDetauls.SuspendLayout();
			this.tabConfigFiles.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabChangeVariable.SuspendLayout();
			this.cVar_groupBox.SuspendLayout();
			this.tabEvaluate.SuspendLayout();
			this.cEval_groupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// validationIconsSmall
			// 
			this.validationIconsSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("validationIconsSmall.ImageStream")));
			this.validationIconsSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.validationIconsSmall.Images.SetKeyName(0, "shield-red_16x16.png");
			this.validationIconsSmall.Images.SetKeyName(1, "shield-yellow_16x16.png");
			this.validationIconsSmall.Images.SetKeyName(2, "shield-green_16x16.png");
			this.validationIconsSmall.Images.SetKeyName(3, "block_16x16.png");
			this.validationIconsSmall.Images.SetKeyName(4, "caution_16x16.png");
			this.validationIconsSmall.Images.SetKeyName(5, "green-button_16x16.png");
			this.validationIconsSmall.Images.SetKeyName(6, "Folder_16_x_16.png");
			// 
			// validationIconsLarge
			// 
			this.validationIconsLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("validationIconsLarge.ImageStream")));
			this.validationIconsLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.validationIconsLarge.Images.SetKeyName(0, "shield-red_48x48.png");
			this.validationIconsLarge.Images.SetKeyName(1, "shield-yellow_48x48.png");
			this.validationIconsLarge.Images.SetKeyName(2, "shield-green_48x48.png");
			// 
			// scopeGroup
			// 
			this.scopeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.scopeGroup.Controls.Add(this.labelPackageType);
			this.scopeGroup.Controls.Add(this.buttonSelectPackage);
			this.scopeGroup.Controls.Add(this.textPackagePath);
			this.scopeGroup.Controls.Add(this.buttonSelectRootFolder);
			this.scopeGroup.Location = new System.Drawing.Point(12, 12);
			this.scopeGroup.Name = "scopeGroup";
			this.scopeGroup.Size = new System.Drawing.Size(663, 62);
			this.scopeGroup.TabIndex = 1;
			this.scopeGroup.TabStop = false;
			this.scopeGroup.Text = "Operation Scope:";
			this.toolTipProvider.SetToolTip(this.scopeGroup, "Select an option from the radio buttons in this section, and then select the package, folder or project.");
			// 
			// labelPackageType
			// 
			this.labelPackageType.AutoSize = true;
			this.labelPackageType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelPackageType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelPackageType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPackageType.Location = new System.Drawing.Point(8, 23);
			this.labelPackageType.Name = "labelPackageType";
			this.labelPackageType.Size = new System.Drawing.Size(39, 15);
			this.labelPackageType.TabIndex = 10;
			this.labelPackageType.Text = "None";
			// 
			// buttonSelectPackage
			// 
			this.buttonSelectPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelectPackage.Location = new System.Drawing.Point(585, 20);
			this.buttonSelectPackage.Name = "buttonSelectPackage";
			this.buttonSelectPackage.Size = new System.Drawing.Size(27, 23);
			this.buttonSelectPackage.TabIndex = 8;
			this.buttonSelectPackage.Text = "...";
			this.toolTipProvider.SetToolTip(this.buttonSelectPackage, "Selects single/multiple packages or all packages of a VisualStudio project or a solution");
			this.buttonSelectPackage.UseVisualStyleBackColor = true;
			this.buttonSelectPackage.Click += new System.EventHandler(this.buttonSelectPackage_Click);
			// 
			// textPackagePath
			// 
			this.textPackagePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textPackagePath.Location = new System.Drawing.Point(96, 20);
			this.textPackagePath.Name = "textPackagePath";
			this.textPackagePath.ReadOnly = true;
			this.textPackagePath.Size = new System.Drawing.Size(483, 20);
			this.textPackagePath.TabIndex = 7;
			// 
			// buttonSelectRootFolder
			// 
			this.buttonSelectRootFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelectRootFolder.Image = global::SsisTools.VdtExec.UI.Properties.Resources.folder;
			this.buttonSelectRootFolder.Location = new System.Drawing.Point(618, 19);
			this.buttonSelectRootFolder.Name = "buttonSelectRootFolder";
			this.buttonSelectRootFolder.Size = new System.Drawing.Size(35, 24);
			this.buttonSelectRootFolder.TabIndex = 4;
			this.toolTipProvider.SetToolTip(this.buttonSelectRootFolder, "Scans a complete directory and gets all available dtsx packages");
			this.buttonSelectRootFolder.UseVisualStyleBackColor = true;
			this.buttonSelectRootFolder.Click += new System.EventHandler(this.buttonSelectRootFolder_Click);
			// 
			// cConfig_textConfigString
			// 
			this.cConfig_textConfigString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_textConfigString.Location = new System.Drawing.Point(160, 44);
			this.cConfig_textConfigString.Name = "cConfig_textConfigString";
			this.cConfig_textConfigString.Size = new System.Drawing.Size(171, 20);
			this.cConfig_textConfigString.TabIndex = 0;
			this.toolTipProvider.SetToolTip(this.cConfig_textConfigString, resources.GetString("cConfig_textConfigString.ToolTip"));
			// 
			// cConfig_ComboVariables
			// 
			this.cConfig_ComboVariables.FormattingEnabled = true;
			this.cConfig_ComboVariables.Location = new System.Drawing.Point(336, 43);
			this.cConfig_ComboVariables.Name = "cConfig_ComboVariables";
			this.cConfig_ComboVariables.Size = new System.Drawing.Size(235, 21);
			this.cConfig_ComboVariables.TabIndex = 11;
			this.toolTipProvider.SetToolTip(this.cConfig_ComboVariables, "Defined variables. \r\nSelecting another one will change the Configuration String on the left side.");
			this.cConfig_ComboVariables.SelectedIndexChanged += new System.EventHandler(this.cConfig_ComboVariables_SelectedIndexChanged);
			// 
			// cExec_ButtonLoadVariableValueFile
			// 
			this.cExec_ButtonLoadVariableValueFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_ButtonLoadVariableValueFile.BackColor = System.Drawing.SystemColors.MenuBar;
			this.cExec_ButtonLoadVariableValueFile.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.cExec_ButtonLoadVariableValueFile.Location = new System.Drawing.Point(599, 78);
			this.cExec_ButtonLoadVariableValueFile.Name = "cExec_ButtonLoadVariableValueFile";
			this.cExec_ButtonLoadVariableValueFile.Size = new System.Drawing.Size(27, 10);
			this.cExec_ButtonLoadVariableValueFile.TabIndex = 41;
			this.cExec_ButtonLoadVariableValueFile.Text = "...";
			this.toolTipProvider.SetToolTip(this.cExec_ButtonLoadVariableValueFile, "Load / De-Load the Variable Values File");
			this.cExec_ButtonLoadVariableValueFile.UseVisualStyleBackColor = false;
			this.cExec_ButtonLoadVariableValueFile.Click += new System.EventHandler(this.cExec_ButtonLoadVariableConfigFile_Click);
			// 
			// cExec_textVariableValuesFile
			// 
			this.cExec_textVariableValuesFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_textVariableValuesFile.Location = new System.Drawing.Point(126, 78);
			this.cExec_textVariableValuesFile.Name = "cExec_textVariableValuesFile";
			this.cExec_textVariableValuesFile.Size = new System.Drawing.Size(467, 20);
			this.cExec_textVariableValuesFile.TabIndex = 50;
			this.toolTipProvider.SetToolTip(this.cExec_textVariableValuesFile, "This file has the same structure then a DtsConfig file and holds all variables with the here defined values, which could be savedsets all variables to defined values");
			// 
			// cExec_ButtonCreateVariableValuesFile
			// 
			this.cExec_ButtonCreateVariableValuesFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_ButtonCreateVariableValuesFile.BackColor = System.Drawing.SystemColors.HotTrack;
			this.cExec_ButtonCreateVariableValuesFile.Location = new System.Drawing.Point(599, 89);
			this.cExec_ButtonCreateVariableValuesFile.Name = "cExec_ButtonCreateVariableValuesFile";
			this.cExec_ButtonCreateVariableValuesFile.Size = new System.Drawing.Size(27, 10);
			this.cExec_ButtonCreateVariableValuesFile.TabIndex = 51;
			this.cExec_ButtonCreateVariableValuesFile.Text = "...";
			this.toolTipProvider.SetToolTip(this.cExec_ButtonCreateVariableValuesFile, "Create a Variable Values File from the current variables");
			this.cExec_ButtonCreateVariableValuesFile.UseVisualStyleBackColor = false;
			this.cExec_ButtonCreateVariableValuesFile.Click += new System.EventHandler(this.cExec_ButtonCreateVariableValuesFile_Click);
			// 
			// cVar_textVariableName
			// 
			this.cVar_textVariableName.Location = new System.Drawing.Point(369, 23);
			this.cVar_textVariableName.Name = "cVar_textVariableName";
			this.cVar_textVariableName.Size = new System.Drawing.Size(241, 20);
			this.cVar_textVariableName.TabIndex = 41;
			this.toolTipProvider.SetToolTip(this.cVar_textVariableName, "Change the content here to add a new variabe with that name");
			this.cVar_textVariableName.TextChanged += new System.EventHandler(this.cVar_textVariableName_TextChanged);
			this.cVar_textVariableName.Validated += new System.EventHandler(this.cVar_textVariableName_Validated);
			// 
			// cExec_ButtonLoadDtsConfig
			// 
			this.cExec_ButtonLoadDtsConfig.Enabled = false;
			this.cExec_ButtonLoadDtsConfig.Location = new System.Drawing.Point(599, 52);
			this.cExec_ButtonLoadDtsConfig.Name = "cExec_ButtonLoadDtsConfig";
			this.cExec_ButtonLoadDtsConfig.Size = new System.Drawing.Size(27, 22);
			this.cExec_ButtonLoadDtsConfig.TabIndex = 45;
			this.cExec_ButtonLoadDtsConfig.Text = "...";
			this.toolTipProvider.SetToolTip(this.cExec_ButtonLoadDtsConfig, "Loads a Standard DtsConfig File and handsover this to the package during execution start");
			this.cExec_ButtonLoadDtsConfig.UseVisualStyleBackColor = true;
			this.cExec_ButtonLoadDtsConfig.Click += new System.EventHandler(this.cExec_ButtonLoadDtsConfig_Click);
			// 
			// cExec_ButtonReload
			// 
			this.cExec_ButtonReload.Enabled = false;
			this.cExec_ButtonReload.Location = new System.Drawing.Point(467, 421);
			this.cExec_ButtonReload.Name = "cExec_ButtonReload";
			this.cExec_ButtonReload.Size = new System.Drawing.Size(75, 23);
			this.cExec_ButtonReload.TabIndex = 44;
			this.cExec_ButtonReload.Text = "Reload";
			this.toolTipProvider.SetToolTip(this.cExec_ButtonReload, "Sets the Varibales and all other pacjkge properties back to the persistant state");
			this.cExec_ButtonReload.UseVisualStyleBackColor = true;
			this.cExec_ButtonReload.Click += new System.EventHandler(this.cExec_ButtonReload_Click);
			// 
			// cExec_buttonAddVariable
			// 
			this.cExec_buttonAddVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_buttonAddVariable.Location = new System.Drawing.Point(574, 15);
			this.cExec_buttonAddVariable.Name = "cExec_buttonAddVariable";
			this.cExec_buttonAddVariable.Size = new System.Drawing.Size(27, 22);
			this.cExec_buttonAddVariable.TabIndex = 49;
			this.cExec_buttonAddVariable.Text = "+";
			this.toolTipProvider.SetToolTip(this.cExec_buttonAddVariable, "You can add additional Variables, which simulates Parent-Package-Variables.");
			this.cExec_buttonAddVariable.UseVisualStyleBackColor = true;
			this.cExec_buttonAddVariable.Click += new System.EventHandler(this.cExec_buttonAddVariable_Click);
			// 
			// cExec_comboVariableType
			// 
			this.cExec_comboVariableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cExec_comboVariableType.FormattingEnabled = true;
			this.cExec_comboVariableType.Location = new System.Drawing.Point(409, 43);
			this.cExec_comboVariableType.Name = "cExec_comboVariableType";
			this.cExec_comboVariableType.Size = new System.Drawing.Size(153, 21);
			this.cExec_comboVariableType.TabIndex = 47;
			this.toolTipProvider.SetToolTip(this.cExec_comboVariableType, "Datatype of the variable, be carefull if you create a new one!");
			// 
			// cExec_TextNamespace
			// 
			this.cExec_TextNamespace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_TextNamespace.Location = new System.Drawing.Point(409, 16);
			this.cExec_TextNamespace.Name = "cExec_TextNamespace";
			this.cExec_TextNamespace.Size = new System.Drawing.Size(153, 20);
			this.cExec_TextNamespace.TabIndex = 43;
			this.toolTipProvider.SetToolTip(this.cExec_TextNamespace, "Variable Namespace (no System available)");
			// 
			// cExec_comboVariables
			// 
			this.cExec_comboVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_comboVariables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cExec_comboVariables.FormattingEnabled = true;
			this.cExec_comboVariables.Location = new System.Drawing.Point(97, 16);
			this.cExec_comboVariables.Name = "cExec_comboVariables";
			this.cExec_comboVariables.Size = new System.Drawing.Size(222, 21);
			this.cExec_comboVariables.TabIndex = 39;
			this.toolTipProvider.SetToolTip(this.cExec_comboVariables, "Existing Variable Name");
			this.cExec_comboVariables.SelectedIndexChanged += new System.EventHandler(this.cExec_comboVariables_SelectedValueChanged);
			// 
			// cExec_textVarDetailValue
			// 
			this.cExec_textVarDetailValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_textVarDetailValue.Location = new System.Drawing.Point(97, 43);
			this.cExec_textVarDetailValue.Name = "cExec_textVarDetailValue";
			this.cExec_textVarDetailValue.Size = new System.Drawing.Size(222, 20);
			this.cExec_textVarDetailValue.TabIndex = 37;
			this.toolTipProvider.SetToolTip(this.cExec_textVarDetailValue, "Value of the Variable");
			this.cExec_textVarDetailValue.Validated += new System.EventHandler(this.cExec_textVarDetailValue_Validated);
			// 
			// cExec_textDtsConfigFile
			// 
			this.cExec_textDtsConfigFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_textDtsConfigFile.Enabled = false;
			this.cExec_textDtsConfigFile.Location = new System.Drawing.Point(126, 52);
			this.cExec_textDtsConfigFile.Name = "cExec_textDtsConfigFile";
			this.cExec_textDtsConfigFile.Size = new System.Drawing.Size(467, 20);
			this.cExec_textDtsConfigFile.TabIndex = 45;
			this.toolTipProvider.SetToolTip(this.cExec_textDtsConfigFile, "Standard Configuration File");
			// 
			// cExec_ButtonRun
			// 
			this.cExec_ButtonRun.Enabled = false;
			this.cExec_ButtonRun.Location = new System.Drawing.Point(551, 421);
			this.cExec_ButtonRun.Name = "cExec_ButtonRun";
			this.cExec_ButtonRun.Size = new System.Drawing.Size(75, 23);
			this.cExec_ButtonRun.TabIndex = 40;
			this.cExec_ButtonRun.Text = "Run package";
			this.toolTipProvider.SetToolTip(this.cExec_ButtonRun, "Run the package");
			this.cExec_ButtonRun.UseVisualStyleBackColor = true;
			this.cExec_ButtonRun.Click += new System.EventHandler(this.cExec_ButtonRun_Click);
			// 
			// cExec_progressBar
			// 
			this.cExec_progressBar.Location = new System.Drawing.Point(19, 421);
			this.cExec_progressBar.Name = "cExec_progressBar";
			this.cExec_progressBar.Size = new System.Drawing.Size(321, 23);
			this.cExec_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.cExec_progressBar.TabIndex = 39;
			this.toolTipProvider.SetToolTip(this.cExec_progressBar, resources.GetString("cExec_progressBar.ToolTip"));
			// 
			// cExec_ComboPackages
			// 
			this.cExec_ComboPackages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cExec_ComboPackages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cExec_ComboPackages.FormattingEnabled = true;
			this.cExec_ComboPackages.Location = new System.Drawing.Point(126, 26);
			this.cExec_ComboPackages.Name = "cExec_ComboPackages";
			this.cExec_ComboPackages.Size = new System.Drawing.Size(467, 21);
			this.cExec_ComboPackages.TabIndex = 11;
			this.toolTipProvider.SetToolTip(this.cExec_ComboPackages, "Package to execute");
			this.cExec_ComboPackages.SelectedIndexChanged += new System.EventHandler(this.cExec_ComboPackages_SelectedIndexChanged);
			// 
			// cValidate_buttonLoadDtsConfig
			// 
			this.cValidate_buttonLoadDtsConfig.Enabled = false;
			this.cValidate_buttonLoadDtsConfig.Location = new System.Drawing.Point(588, 13);
			this.cValidate_buttonLoadDtsConfig.Name = "cValidate_buttonLoadDtsConfig";
			this.cValidate_buttonLoadDtsConfig.Size = new System.Drawing.Size(27, 22);
			this.cValidate_buttonLoadDtsConfig.TabIndex = 48;
			this.cValidate_buttonLoadDtsConfig.Text = "...";
			this.toolTipProvider.SetToolTip(this.cValidate_buttonLoadDtsConfig, "Loads a Standard DtsConfig File and handsover this to the package during execution start");
			this.cValidate_buttonLoadDtsConfig.UseVisualStyleBackColor = true;
			this.cValidate_buttonLoadDtsConfig.Click += new System.EventHandler(this.cValidate_buttonLoadDtsConfig_Click);
			// 
			// cValidate_textDtsConfigFile
			// 
			this.cValidate_textDtsConfigFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cValidate_textDtsConfigFile.Enabled = false;
			this.cValidate_textDtsConfigFile.Location = new System.Drawing.Point(119, 13);
			this.cValidate_textDtsConfigFile.Name = "cValidate_textDtsConfigFile";
			this.cValidate_textDtsConfigFile.Size = new System.Drawing.Size(463, 20);
			this.cValidate_textDtsConfigFile.TabIndex = 47;
			this.toolTipProvider.SetToolTip(this.cValidate_textDtsConfigFile, "Standard Configuration File");
			// 
			// cEval_comboPackages
			// 
			this.cEval_comboPackages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cEval_comboPackages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cEval_comboPackages.FormattingEnabled = true;
			this.cEval_comboPackages.Location = new System.Drawing.Point(134, 25);
			this.cEval_comboPackages.Name = "cEval_comboPackages";
			this.cEval_comboPackages.Size = new System.Drawing.Size(467, 21);
			this.cEval_comboPackages.TabIndex = 14;
			this.toolTipProvider.SetToolTip(this.cEval_comboPackages, "Package to execute");
			this.cEval_comboPackages.SelectedIndexChanged += new System.EventHandler(this.cEval_comboPackages_SelectedIndexChanged);
			// 
			// cExec_TextNotifications
			// 
			this.cExec_TextNotifications.Location = new System.Drawing.Point(19, 176);
			this.cExec_TextNotifications.Name = "cExec_TextNotifications";
			this.cExec_TextNotifications.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.cExec_TextNotifications.Size = new System.Drawing.Size(607, 239);
			this.cExec_TextNotifications.TabIndex = 42;
			this.cExec_TextNotifications.Text = "";
			this.toolTipProvider.SetToolTip(this.cExec_TextNotifications, "Result Screen with all MEssages which occur during DTSX Run");
			// 
			// cConfig_comboPackage
			// 
			this.cConfig_comboPackage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_comboPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cConfig_comboPackage.FormattingEnabled = true;
			this.cConfig_comboPackage.Location = new System.Drawing.Point(130, 23);
			this.cConfig_comboPackage.Name = "cConfig_comboPackage";
			this.cConfig_comboPackage.Size = new System.Drawing.Size(470, 21);
			this.cConfig_comboPackage.TabIndex = 14;
			this.toolTipProvider.SetToolTip(this.cConfig_comboPackage, "Available and current selected package");
			this.cConfig_comboPackage.SelectedIndexChanged += new System.EventHandler(this.cConfig_comboPackage_SelectedIndexChanged);
			// 
			// cConfig_comboConfigurations
			// 
			this.cConfig_comboConfigurations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_comboConfigurations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cConfig_comboConfigurations.FormattingEnabled = true;
			this.cConfig_comboConfigurations.Location = new System.Drawing.Point(173, 23);
			this.cConfig_comboConfigurations.Name = "cConfig_comboConfigurations";
			this.cConfig_comboConfigurations.Size = new System.Drawing.Size(410, 21);
			this.cConfig_comboConfigurations.TabIndex = 8;
			this.toolTipProvider.SetToolTip(this.cConfig_comboConfigurations, "Available Configurations of the selected Package");
			this.cConfig_comboConfigurations.SelectedIndexChanged += new System.EventHandler(this.cConfig_comboConfigurations_SelectedIndexChanged);
			// 
			// cConfig_textConfigName
			// 
			this.cConfig_textConfigName.Location = new System.Drawing.Point(160, 18);
			this.cConfig_textConfigName.Name = "cConfig_textConfigName";
			this.cConfig_textConfigName.Size = new System.Drawing.Size(411, 20);
			this.cConfig_textConfigName.TabIndex = 13;
			this.toolTipProvider.SetToolTip(this.cConfig_textConfigName, "Configuration Name, which is used to identify the configuration item");
			this.cConfig_textConfigName.TextChanged += new System.EventHandler(this.cConfig_textConfigName_TextChanged);
			// 
			// cConfig_buttonCreateConfigFromConfiguration
			// 
			this.cConfig_buttonCreateConfigFromConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_buttonCreateConfigFromConfiguration.Enabled = false;
			this.cConfig_buttonCreateConfigFromConfiguration.Location = new System.Drawing.Point(151, 194);
			this.cConfig_buttonCreateConfigFromConfiguration.Name = "cConfig_buttonCreateConfigFromConfiguration";
			this.cConfig_buttonCreateConfigFromConfiguration.Size = new System.Drawing.Size(136, 23);
			this.cConfig_buttonCreateConfigFromConfiguration.TabIndex = 12;
			this.cConfig_buttonCreateConfigFromConfiguration.Text = "Create dtsConfig File";
			this.toolTipProvider.SetToolTip(this.cConfig_buttonCreateConfigFromConfiguration, "Creates a new DtsConfig Fiel from the current Configuration Items, which could be used as File Configuration.");
			this.cConfig_buttonCreateConfigFromConfiguration.UseVisualStyleBackColor = true;
			this.cConfig_buttonCreateConfigFromConfiguration.Click += new System.EventHandler(this.cConfig_buttonCreateConfigFromConfiguration_Click);
			// 
			// cConfig_textConfigPackagePath
			// 
			this.cConfig_textConfigPackagePath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_textConfigPackagePath.Location = new System.Drawing.Point(160, 127);
			this.cConfig_textConfigPackagePath.Multiline = true;
			this.cConfig_textConfigPackagePath.Name = "cConfig_textConfigPackagePath";
			this.cConfig_textConfigPackagePath.Size = new System.Drawing.Size(411, 52);
			this.cConfig_textConfigPackagePath.TabIndex = 6;
			this.toolTipProvider.SetToolTip(this.cConfig_textConfigPackagePath, "Nothing to change here.\r\nExcept you want to change the Default Variable Namespace from \"User\" to anything else.");
			// 
			// cConfig_ButtonAddChange
			// 
			this.cConfig_ButtonAddChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_ButtonAddChange.Enabled = false;
			this.cConfig_ButtonAddChange.Location = new System.Drawing.Point(435, 194);
			this.cConfig_ButtonAddChange.Name = "cConfig_ButtonAddChange";
			this.cConfig_ButtonAddChange.Size = new System.Drawing.Size(136, 23);
			this.cConfig_ButtonAddChange.TabIndex = 9;
			this.cConfig_ButtonAddChange.Text = "Change Configuration";
			this.toolTipProvider.SetToolTip(this.cConfig_ButtonAddChange, "Change or add a Configuration Item.\r\n\r\nAdd will be enabled, if you change the Configuration String!");
			this.cConfig_ButtonAddChange.UseVisualStyleBackColor = true;
			this.cConfig_ButtonAddChange.Click += new System.EventHandler(this.cConfig_ButtonAddChange_Click);
			// 
			// cConfig_comboConfigType
			// 
			this.cConfig_comboConfigType.FormattingEnabled = true;
			this.cConfig_comboConfigType.Location = new System.Drawing.Point(160, 67);
			this.cConfig_comboConfigType.Name = "cConfig_comboConfigType";
			this.cConfig_comboConfigType.Size = new System.Drawing.Size(411, 21);
			this.cConfig_comboConfigType.TabIndex = 10;
			this.toolTipProvider.SetToolTip(this.cConfig_comboConfigType, "Configuration Item Type.\r\n\r\nThe way of setting the corresponding Package Variable \r\ni.e. Parent Package means, that we take over the value from the \r\ncalling Parent-Package!");
			// 
			// cConfig_textConfigDescription
			// 
			this.cConfig_textConfigDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_textConfigDescription.Location = new System.Drawing.Point(160, 98);
			this.cConfig_textConfigDescription.Name = "cConfig_textConfigDescription";
			this.cConfig_textConfigDescription.Size = new System.Drawing.Size(411, 20);
			this.cConfig_textConfigDescription.TabIndex = 4;
			this.toolTipProvider.SetToolTip(this.cConfig_textConfigDescription, "Textual description of this Configuration Item");
			// 
			// cConfigFile_buttonSave
			// 
			this.cConfigFile_buttonSave.Enabled = false;
			this.cConfigFile_buttonSave.Location = new System.Drawing.Point(552, 421);
			this.cConfigFile_buttonSave.Name = "cConfigFile_buttonSave";
			this.cConfigFile_buttonSave.Size = new System.Drawing.Size(75, 23);
			this.cConfigFile_buttonSave.TabIndex = 16;
			this.cConfigFile_buttonSave.Text = "Save";
			this.toolTipProvider.SetToolTip(this.cConfigFile_buttonSave, "Save the changes in the DtsConfig Contents bach to the File");
			this.cConfigFile_buttonSave.UseVisualStyleBackColor = true;
			this.cConfigFile_buttonSave.Click += new System.EventHandler(this.cConfigFile_buttonSave_Click);
			// 
			// cConfigFile_buttonLoad
			// 
			this.cConfigFile_buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cConfigFile_buttonLoad.Location = new System.Drawing.Point(600, 25);
			this.cConfigFile_buttonLoad.Name = "cConfigFile_buttonLoad";
			this.cConfigFile_buttonLoad.Size = new System.Drawing.Size(27, 23);
			this.cConfigFile_buttonLoad.TabIndex = 13;
			this.cConfigFile_buttonLoad.Text = "...";
			this.toolTipProvider.SetToolTip(this.cConfigFile_buttonLoad, "Open an existing DtsConfig File");
			this.cConfigFile_buttonLoad.UseVisualStyleBackColor = true;
			this.cConfigFile_buttonLoad.Click += new System.EventHandler(this.cConfigFile_buttonLoad_Click);
			// 
			// cConfigFile_textConfigFileName
			// 
			this.cConfigFile_textConfigFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cConfigFile_textConfigFileName.Location = new System.Drawing.Point(184, 27);
			this.cConfigFile_textConfigFileName.Name = "cConfigFile_textConfigFileName";
			this.cConfigFile_textConfigFileName.ReadOnly = true;
			this.cConfigFile_textConfigFileName.Size = new System.Drawing.Size(394, 20);
			this.cConfigFile_textConfigFileName.TabIndex = 12;
			this.toolTipProvider.SetToolTip(this.cConfigFile_textConfigFileName, "Filepath of the DtsConfig File");
			// 
			// cConfigFile_dataGridConfigContent
			// 
			this.cConfigFile_dataGridConfigContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.cConfigFile_dataGridConfigContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cConfigFile_dataGridConfigContent.Location = new System.Drawing.Point(3, 16);
			this.cConfigFile_dataGridConfigContent.Name = "cConfigFile_dataGridConfigContent";
			this.cConfigFile_dataGridConfigContent.Size = new System.Drawing.Size(610, 343);
			this.cConfigFile_dataGridConfigContent.TabIndex = 0;
			this.toolTipProvider.SetToolTip(this.cConfigFile_dataGridConfigContent, "Actually you could only change the content of the available Configuration Items");
			this.cConfigFile_dataGridConfigContent.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.cConfigFile_dataGridView_CellBeginEdit);
			this.cConfigFile_dataGridConfigContent.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.cConfigFile_dataGridView_CellEndEdit);
			this.cConfigFile_dataGridConfigContent.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.cConfigFile_dataGridConfigContent_RowsRemoved);
			// 
			// cVar_buttonDo
			// 
			this.cVar_buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_buttonDo.Enabled = false;
			this.cVar_buttonDo.Location = new System.Drawing.Point(521, 422);
			this.cVar_buttonDo.Name = "cVar_buttonDo";
			this.cVar_buttonDo.Size = new System.Drawing.Size(114, 22);
			this.cVar_buttonDo.TabIndex = 37;
			this.cVar_buttonDo.Text = "Change Variable Now";
			this.toolTipProvider.SetToolTip(this.cVar_buttonDo, "Change or add a Variable\r\n\r\nYou could change the action to \"Add\" a Varibale, if you change the text of a Variable\r\n(Textfield on the right of the Variable Selection)");
			this.cVar_buttonDo.UseVisualStyleBackColor = true;
			this.cVar_buttonDo.Click += new System.EventHandler(this.cVar_buttonDo_Click);
			// 
			// cVar_comboDataTypes
			// 
			this.cVar_comboDataTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cVar_comboDataTypes.FormattingEnabled = true;
			this.cVar_comboDataTypes.Location = new System.Drawing.Point(111, 45);
			this.cVar_comboDataTypes.Name = "cVar_comboDataTypes";
			this.cVar_comboDataTypes.Size = new System.Drawing.Size(235, 21);
			this.cVar_comboDataTypes.TabIndex = 35;
			this.toolTipProvider.SetToolTip(this.cVar_comboDataTypes, "The Varibales datatype. Be sure, that the Value match the type.");
			this.cVar_comboDataTypes.SelectedIndexChanged += new System.EventHandler(this.cVar_comboDatatypes_SelectedIndexChanged);
			// 
			// cVar_textVarDetailDescription
			// 
			this.cVar_textVarDetailDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_textVarDetailDescription.Location = new System.Drawing.Point(111, 295);
			this.cVar_textVarDetailDescription.Name = "cVar_textVarDetailDescription";
			this.cVar_textVarDetailDescription.Size = new System.Drawing.Size(475, 20);
			this.cVar_textVarDetailDescription.TabIndex = 31;
			this.toolTipProvider.SetToolTip(this.cVar_textVarDetailDescription, "Textual Description of the Variable");
			this.cVar_textVarDetailDescription.TextChanged += new System.EventHandler(this.cVar_textVarDetailDescription_TextChanged);
			// 
			// cVar_textVarDetailExpression
			// 
			this.cVar_textVarDetailExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_textVarDetailExpression.Location = new System.Drawing.Point(111, 123);
			this.cVar_textVarDetailExpression.Multiline = true;
			this.cVar_textVarDetailExpression.Name = "cVar_textVarDetailExpression";
			this.cVar_textVarDetailExpression.Size = new System.Drawing.Size(475, 164);
			this.cVar_textVarDetailExpression.TabIndex = 29;
			this.toolTipProvider.SetToolTip(this.cVar_textVarDetailExpression, "You could define here a formula (valid Syntax see SSiS Documentation) which computes the Variables Value, \r\nif you check \"Evaluate as Expression\".");
			this.cVar_textVarDetailExpression.TextChanged += new System.EventHandler(this.cVar_textVarDetailExpression_TextChanged);
			// 
			// cVar_textVarDetailValue
			// 
			this.cVar_textVarDetailValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_textVarDetailValue.Location = new System.Drawing.Point(111, 73);
			this.cVar_textVarDetailValue.Name = "cVar_textVarDetailValue";
			this.cVar_textVarDetailValue.Size = new System.Drawing.Size(475, 20);
			this.cVar_textVarDetailValue.TabIndex = 25;
			this.toolTipProvider.SetToolTip(this.cVar_textVarDetailValue, "Value of the Variable");
			this.cVar_textVarDetailValue.TextChanged += new System.EventHandler(this.cVar_textVarDetailValue_TextChange);
			// 
			// cVar_textVarDetailNamespace
			// 
			this.cVar_textVarDetailNamespace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_textVarDetailNamespace.BackColor = System.Drawing.SystemColors.Window;
			this.cVar_textVarDetailNamespace.Location = new System.Drawing.Point(111, 19);
			this.cVar_textVarDetailNamespace.Name = "cVar_textVarDetailNamespace";
			this.cVar_textVarDetailNamespace.ReadOnly = true;
			this.cVar_textVarDetailNamespace.Size = new System.Drawing.Size(475, 20);
			this.cVar_textVarDetailNamespace.TabIndex = 22;
			this.cVar_textVarDetailNamespace.Text = "User";
			this.toolTipProvider.SetToolTip(this.cVar_textVarDetailNamespace, "Namespace of the Variable");
			// 
			// cVar_comboVariables
			// 
			this.cVar_comboVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_comboVariables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cVar_comboVariables.FormattingEnabled = true;
			this.cVar_comboVariables.Location = new System.Drawing.Point(95, 23);
			this.cVar_comboVariables.Name = "cVar_comboVariables";
			this.cVar_comboVariables.Size = new System.Drawing.Size(262, 21);
			this.cVar_comboVariables.TabIndex = 35;
			this.toolTipProvider.SetToolTip(this.cVar_comboVariables, "Available Variables of all loaded packages");
			this.cVar_comboVariables.SelectedIndexChanged += new System.EventHandler(this.cVar_comboVariables_SelectedValueChanged);
			// 
			// cEval_buttonEvaluate
			// 
			this.cEval_buttonEvaluate.Enabled = false;
			this.cEval_buttonEvaluate.Location = new System.Drawing.Point(550, 418);
			this.cEval_buttonEvaluate.Name = "cEval_buttonEvaluate";
			this.cEval_buttonEvaluate.Size = new System.Drawing.Size(75, 23);
			this.cEval_buttonEvaluate.TabIndex = 15;
			this.cEval_buttonEvaluate.Text = "Evaluate";
			this.toolTipProvider.SetToolTip(this.cEval_buttonEvaluate, "Evaluate the package and shows all single elements");
			this.cEval_buttonEvaluate.UseVisualStyleBackColor = true;
			this.cEval_buttonEvaluate.Click += new System.EventHandler(this.cEval_buttonEvaluate_Click);
			// 
			// cEval_buttonSearcnode
			// 
			this.cEval_buttonSearcnode.Enabled = false;
			this.cEval_buttonSearcnode.Location = new System.Drawing.Point(439, 418);
			this.cEval_buttonSearcnode.Name = "cEval_buttonSearcnode";
			this.cEval_buttonSearcnode.Size = new System.Drawing.Size(105, 23);
			this.cEval_buttonSearcnode.TabIndex = 16;
			this.cEval_buttonSearcnode.Text = "Search LineageID";
			this.toolTipProvider.SetToolTip(this.cEval_buttonSearcnode, "If you are looking for a lineageID of a in- or output column, it could be a mess to look in the development environment, this could be used instead");
			this.cEval_buttonSearcnode.UseVisualStyleBackColor = true;
			this.cEval_buttonSearcnode.Click += new System.EventHandler(this.cEval_buttonSearcnode_Click);
			// 
			// validationErrorProvider
			// 
			this.validationErrorProvider.ContainerControl = this;
			// 
			// affectedPackagesLabel
			// 
			this.affectedPackagesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.affectedPackagesLabel.AutoSize = true;
			this.affectedPackagesLabel.Location = new System.Drawing.Point(12, 585);
			this.affectedPackagesLabel.Name = "affectedPackagesLabel";
			this.affectedPackagesLabel.Size = new System.Drawing.Size(233, 13);
			this.affectedPackagesLabel.TabIndex = 3;
			this.affectedPackagesLabel.Text = "123 Packages will be Affected by this Operation";
			this.affectedPackagesLabel.Visible = false;
			// 
			// packageGroup
			// 
			this.packageGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.packageGroup.Controls.Add(this.tabControl1);
			this.packageGroup.Location = new System.Drawing.Point(12, 80);
			this.packageGroup.Name = "packageGroup";
			this.packageGroup.Size = new System.Drawing.Size(663, 502);
			this.packageGroup.TabIndex = 0;
			this.packageGroup.TabStop = false;
			this.packageGroup.Text = "Package Operations:";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabExecute);
			this.tabControl1.Controls.Add(this.tabValidate);
			this.tabControl1.Controls.Add(this.tabConfiguration);
			this.tabControl1.Controls.Add(this.tabConfigFiles);
			this.tabControl1.Controls.Add(this.tabChangeVariable);
			this.tabControl1.Controls.Add(this.tabEvaluate);
			this.tabControl1.Location = new System.Drawing.Point(7, 20);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(650, 476);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
			// 
			// tabExecute
			// 
			this.tabExecute.Controls.Add(this.cExec_labelProgress);
			this.tabExecute.Controls.Add(this.cExec_ButtonCreateVariableValuesFile);
			this.tabExecute.Controls.Add(this.cExec_textVariableValuesFile);
			this.tabExecute.Controls.Add(this.cExec_ButtonLoadDtsConfig);
			this.tabExecute.Controls.Add(this.cExec_ButtonReload);
			this.tabExecute.Controls.Add(this.vExec_Groupbox_Variable);
			this.tabExecute.Controls.Add(this.cExec_labelDtsConfig);
			this.tabExecute.Controls.Add(this.cExec_ButtonLoadVariableValueFile);
			this.tabExecute.Controls.Add(this.cExec_TextNotifications);
			this.tabExecute.Controls.Add(this.cExec_textDtsConfigFile);
			this.tabExecute.Controls.Add(this.cExec_labelVariableLoad);
			this.tabExecute.Controls.Add(this.cExec_ButtonRun);
			this.tabExecute.Controls.Add(this.cExec_progressBar);
			this.tabExecute.Controls.Add(this.cExec_ComboPackages);
			this.tabExecute.Controls.Add(this.cExec_LabelPackages);
			this.tabExecute.Controls.Add(this.cExec_labelDescription);
			this.tabExecute.Location = new System.Drawing.Point(4, 22);
			this.tabExecute.Name = "tabExecute";
			this.tabExecute.Padding = new System.Windows.Forms.Padding(3);
			this.tabExecute.Size = new System.Drawing.Size(642, 450);
			this.tabExecute.TabIndex = 10;
			this.tabExecute.Text = "Execute";
			this.tabExecute.UseVisualStyleBackColor = true;
			// 
			// cExec_labelProgress
			// 
			this.cExec_labelProgress.AutoSize = true;
			this.cExec_labelProgress.Location = new System.Drawing.Point(156, 426);
			this.cExec_labelProgress.Name = "cExec_labelProgress";
			this.cExec_labelProgress.Size = new System.Drawing.Size(35, 13);
			this.cExec_labelProgress.TabIndex = 52;
			this.cExec_labelProgress.Text = "label1";
			this.cExec_labelProgress.Visible = false;
			// 
			// vExec_Groupbox_Variable
			// 
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_buttonAddVariable);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_labelVariableType);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_comboVariableType);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_labelNamespace);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_TextNamespace);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_labelVariableValue);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_comboVariables);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_labelVariableName);
			this.vExec_Groupbox_Variable.Controls.Add(this.cExec_textVarDetailValue);
			this.vExec_Groupbox_Variable.Location = new System.Drawing.Point(19, 100);
			this.vExec_Groupbox_Variable.Name = "vExec_Groupbox_Variable";
			this.vExec_Groupbox_Variable.Size = new System.Drawing.Size(607, 70);
			this.vExec_Groupbox_Variable.TabIndex = 43;
			this.vExec_Groupbox_Variable.TabStop = false;
			this.vExec_Groupbox_Variable.Text = "Variables";
			// 
			// cExec_labelVariableType
			// 
			this.cExec_labelVariableType.AutoSize = true;
			this.cExec_labelVariableType.Location = new System.Drawing.Point(366, 46);
			this.cExec_labelVariableType.Name = "cExec_labelVariableType";
			this.cExec_labelVariableType.Size = new System.Drawing.Size(34, 13);
			this.cExec_labelVariableType.TabIndex = 48;
			this.cExec_labelVariableType.Text = "Type:";
			// 
			// cExec_labelNamespace
			// 
			this.cExec_labelNamespace.AutoSize = true;
			this.cExec_labelNamespace.Location = new System.Drawing.Point(336, 19);
			this.cExec_labelNamespace.Name = "cExec_labelNamespace";
			this.cExec_labelNamespace.Size = new System.Drawing.Size(67, 13);
			this.cExec_labelNamespace.TabIndex = 44;
			this.cExec_labelNamespace.Text = "Namespace:";
			// 
			// cExec_labelVariableValue
			// 
			this.cExec_labelVariableValue.AutoSize = true;
			this.cExec_labelVariableValue.Location = new System.Drawing.Point(54, 46);
			this.cExec_labelVariableValue.Name = "cExec_labelVariableValue";
			this.cExec_labelVariableValue.Size = new System.Drawing.Size(37, 13);
			this.cExec_labelVariableValue.TabIndex = 38;
			this.cExec_labelVariableValue.Text = "Value:";
			// 
			// cExec_labelVariableName
			// 
			this.cExec_labelVariableName.AutoSize = true;
			this.cExec_labelVariableName.Location = new System.Drawing.Point(12, 19);
			this.cExec_labelVariableName.Name = "cExec_labelVariableName";
			this.cExec_labelVariableName.Size = new System.Drawing.Size(79, 13);
			this.cExec_labelVariableName.TabIndex = 36;
			this.cExec_labelVariableName.Text = "Variable Name:";
			// 
			// cExec_labelDtsConfig
			// 
			this.cExec_labelDtsConfig.AutoSize = true;
			this.cExec_labelDtsConfig.Location = new System.Drawing.Point(51, 52);
			this.cExec_labelDtsConfig.Name = "cExec_labelDtsConfig";
			this.cExec_labelDtsConfig.Size = new System.Drawing.Size(69, 13);
			this.cExec_labelDtsConfig.TabIndex = 46;
			this.cExec_labelDtsConfig.Text = "Configuration";
			// 
			// cExec_labelVariableLoad
			// 
			this.cExec_labelVariableLoad.AutoSize = true;
			this.cExec_labelVariableLoad.Location = new System.Drawing.Point(21, 78);
			this.cExec_labelVariableLoad.Name = "cExec_labelVariableLoad";
			this.cExec_labelVariableLoad.Size = new System.Drawing.Size(99, 13);
			this.cExec_labelVariableLoad.TabIndex = 42;
			this.cExec_labelVariableLoad.Text = "Variable Values File";
			// 
			// cExec_LabelPackages
			// 
			this.cExec_LabelPackages.AutoSize = true;
			this.cExec_LabelPackages.Location = new System.Drawing.Point(16, 29);
			this.cExec_LabelPackages.Name = "cExec_LabelPackages";
			this.cExec_LabelPackages.Size = new System.Drawing.Size(104, 13);
			this.cExec_LabelPackages.TabIndex = 10;
			this.cExec_LabelPackages.Text = "Available Packages:";
			// 
			// cExec_labelDescription
			// 
			this.cExec_labelDescription.AutoSize = true;
			this.cExec_labelDescription.Location = new System.Drawing.Point(7, 7);
			this.cExec_labelDescription.Name = "cExec_labelDescription";
			this.cExec_labelDescription.Size = new System.Drawing.Size(251, 13);
			this.cExec_labelDescription.TabIndex = 8;
			this.cExec_labelDescription.Text = "Use this operation to execute the selected package";
			// 
			// tabValidate
			// 
			this.tabValidate.Controls.Add(this.cValidate_groupBoxDtsConfig);
			this.tabValidate.Controls.Add(this.splitContainer1);
			this.tabValidate.Controls.Add(this.labelValidationWait);
			this.tabValidate.Controls.Add(this.cValidate_buttonValidate);
			this.tabValidate.Location = new System.Drawing.Point(4, 22);
			this.tabValidate.Name = "tabValidate";
			this.tabValidate.Size = new System.Drawing.Size(642, 450);
			this.tabValidate.TabIndex = 7;
			this.tabValidate.Text = "Validate Packages";
			this.tabValidate.UseVisualStyleBackColor = true;
			// 
			// cValidate_groupBoxDtsConfig
			// 
			this.cValidate_groupBoxDtsConfig.Controls.Add(this.cValidate_buttonLoadDtsConfig);
			this.cValidate_groupBoxDtsConfig.Controls.Add(this.cValidate_labelDtsConfig);
			this.cValidate_groupBoxDtsConfig.Controls.Add(this.cValidate_textDtsConfigFile);
			this.cValidate_groupBoxDtsConfig.Dock = System.Windows.Forms.DockStyle.Top;
			this.cValidate_groupBoxDtsConfig.Location = new System.Drawing.Point(0, 0);
			this.cValidate_groupBoxDtsConfig.Name = "cValidate_groupBoxDtsConfig";
			this.cValidate_groupBoxDtsConfig.Size = new System.Drawing.Size(642, 39);
			this.cValidate_groupBoxDtsConfig.TabIndex = 2;
			this.cValidate_groupBoxDtsConfig.TabStop = false;
			this.cValidate_groupBoxDtsConfig.Text = "Configuration";
			// 
			// cValidate_labelDtsConfig
			// 
			this.cValidate_labelDtsConfig.AutoSize = true;
			this.cValidate_labelDtsConfig.Location = new System.Drawing.Point(28, 16);
			this.cValidate_labelDtsConfig.Name = "cValidate_labelDtsConfig";
			this.cValidate_labelDtsConfig.Size = new System.Drawing.Size(85, 13);
			this.cValidate_labelDtsConfig.TabIndex = 49;
			this.cValidate_labelDtsConfig.Text = "DtsConfiguration";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(3, 45);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.textBoxValidationScripts);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.treeViewValidationResults);
			this.splitContainer1.Size = new System.Drawing.Size(636, 347);
			this.splitContainer1.SplitterDistance = 100;
			this.splitContainer1.TabIndex = 6;
			// 
			// textBoxValidationScripts
			// 
			this.textBoxValidationScripts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxValidationScripts.Location = new System.Drawing.Point(0, 0);
			this.textBoxValidationScripts.Multiline = true;
			this.textBoxValidationScripts.Name = "textBoxValidationScripts";
			this.textBoxValidationScripts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxValidationScripts.Size = new System.Drawing.Size(636, 100);
			this.textBoxValidationScripts.TabIndex = 1;
			// 
			// treeViewValidationResults
			// 
			this.treeViewValidationResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewValidationResults.ImageIndex = 0;
			this.treeViewValidationResults.ImageList = this.validationIconsSmall;
			this.treeViewValidationResults.Location = new System.Drawing.Point(0, 0);
			this.treeViewValidationResults.Name = "treeViewValidationResults";
			this.treeViewValidationResults.SelectedImageIndex = 0;
			this.treeViewValidationResults.Size = new System.Drawing.Size(636, 243);
			this.treeViewValidationResults.TabIndex = 5;
			// 
			// labelValidationWait
			// 
			this.labelValidationWait.AutoSize = true;
			this.labelValidationWait.ForeColor = System.Drawing.Color.Red;
			this.labelValidationWait.Location = new System.Drawing.Point(5, 341);
			this.labelValidationWait.Name = "labelValidationWait";
			this.labelValidationWait.Size = new System.Drawing.Size(339, 13);
			this.labelValidationWait.TabIndex = 4;
			this.labelValidationWait.Text = "Please be patient - validation can take a long time if any package fails.";
			this.labelValidationWait.Visible = false;
			// 
			// cValidate_buttonValidate
			// 
			this.cValidate_buttonValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cValidate_buttonValidate.Enabled = false;
			this.cValidate_buttonValidate.Location = new System.Drawing.Point(541, 398);
			this.cValidate_buttonValidate.Name = "cValidate_buttonValidate";
			this.cValidate_buttonValidate.Size = new System.Drawing.Size(98, 23);
			this.cValidate_buttonValidate.TabIndex = 0;
			this.cValidate_buttonValidate.Text = "Validate Now";
			this.cValidate_buttonValidate.UseVisualStyleBackColor = true;
			this.cValidate_buttonValidate.Click += new System.EventHandler(this.cValidate_buttonValidate_Click);
			// 
			// tabConfiguration
			// 
			this.tabConfiguration.Controls.Add(this.cConfig_ButtonSave);
			this.tabConfiguration.Controls.Add(this.cConfig_comboPackage);
			this.tabConfiguration.Controls.Add(this.cConfig_labelPackage);
			this.tabConfiguration.Controls.Add(this.cConfig_groupBox);
			this.tabConfiguration.Controls.Add(this.cConfig_labelDescription);
			this.tabConfiguration.Location = new System.Drawing.Point(4, 22);
			this.tabConfiguration.Name = "tabConfiguration";
			this.tabConfiguration.Padding = new System.Windows.Forms.Padding(3);
			this.tabConfiguration.Size = new System.Drawing.Size(642, 450);
			this.tabConfiguration.TabIndex = 12;
			this.tabConfiguration.Text = "Configurations";
			this.tabConfiguration.UseVisualStyleBackColor = true;
			// 
			// cConfig_ButtonSave
			// 
			this.cConfig_ButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_ButtonSave.Enabled = false;
			this.cConfig_ButtonSave.Location = new System.Drawing.Point(489, 420);
			this.cConfig_ButtonSave.Name = "cConfig_ButtonSave";
			this.cConfig_ButtonSave.Size = new System.Drawing.Size(136, 23);
			this.cConfig_ButtonSave.TabIndex = 13;
			this.cConfig_ButtonSave.Text = "Save Package";
			this.cConfig_ButtonSave.UseVisualStyleBackColor = true;
			this.cConfig_ButtonSave.Click += new System.EventHandler(this.cConfig_ButtonSave_Click);
			// 
			// cConfig_labelPackage
			// 
			this.cConfig_labelPackage.AutoSize = true;
			this.cConfig_labelPackage.Location = new System.Drawing.Point(20, 26);
			this.cConfig_labelPackage.Name = "cConfig_labelPackage";
			this.cConfig_labelPackage.Size = new System.Drawing.Size(104, 13);
			this.cConfig_labelPackage.TabIndex = 13;
			this.cConfig_labelPackage.Text = "Available Packages:";
			// 
			// cConfig_groupBox
			// 
			this.cConfig_groupBox.Controls.Add(this.label51);
			this.cConfig_groupBox.Controls.Add(this.cConfig_comboConfigurations);
			this.cConfig_groupBox.Controls.Add(this.cConfig_groupBoxConfigDetauls);
			this.cConfig_groupBox.Location = new System.Drawing.Point(23, 59);
			this.cConfig_groupBox.Name = "cConfig_groupBox";
			this.cConfig_groupBox.Size = new System.Drawing.Size(611, 279);
			this.cConfig_groupBox.TabIndex = 10;
			this.cConfig_groupBox.TabStop = false;
			this.cConfig_groupBox.Text = "Selected Configuration Details";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(6, 25);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(123, 13);
			this.label51.TabIndex = 7;
			this.label51.Text = "Available Configurations:";
			// 
			// cConfig_groupBoxConfigDetauls
			// 
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_labelConfigName);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_textConfigName);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_buttonCreateConfigFromConfiguration);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_ComboVariables);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_buttonDeleteConfiguration);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_textConfigPackagePath);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_ButtonAddChange);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_comboConfigType);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_textConfigString);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_labelConfigString);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_labelConfigType);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_textConfigDescription);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_labelConfigDesc);
			this.cConfig_groupBoxConfigDetauls.Controls.Add(this.cConfig_labelPackagePath);
			this.cConfig_groupBoxConfigDetauls.Location = new System.Drawing.Point(6, 50);
			this.cConfig_groupBoxConfigDetauls.Name = "cConfig_groupBoxConfigDetauls";
			this.cConfig_groupBoxConfigDetauls.Size = new System.Drawing.Size(598, 223);
			this.cConfig_groupBoxConfigDetauls.TabIndex = 13;
			this.cConfig_groupBoxConfigDetauls.TabStop = false;
			this.cConfig_groupBoxConfigDetauls.Text = "Configuration Details";
			// 
			// cConfig_labelConfigName
			// 
			this.cConfig_labelConfigName.AutoSize = true;
			this.cConfig_labelConfigName.Location = new System.Drawing.Point(21, 21);
			this.cConfig_labelConfigName.Name = "cConfig_labelConfigName";
			this.cConfig_labelConfigName.Size = new System.Drawing.Size(103, 13);
			this.cConfig_labelConfigName.TabIndex = 14;
			this.cConfig_labelConfigName.Text = "Configuration Name:";
			// 
			// cConfig_buttonDeleteConfiguration
			// 
			this.cConfig_buttonDeleteConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cConfig_buttonDeleteConfiguration.Enabled = false;
			this.cConfig_buttonDeleteConfiguration.Location = new System.Drawing.Point(293, 194);
			this.cConfig_buttonDeleteConfiguration.Name = "cConfig_buttonDeleteConfiguration";
			this.cConfig_buttonDeleteConfiguration.Size = new System.Drawing.Size(136, 23);
			this.cConfig_buttonDeleteConfiguration.TabIndex = 11;
			this.cConfig_buttonDeleteConfiguration.Text = "Delete Configuration";
			this.cConfig_buttonDeleteConfiguration.UseVisualStyleBackColor = true;
			this.cConfig_buttonDeleteConfiguration.Click += new System.EventHandler(this.cConfig_buttonDeleteConfiguration_Click);
			// 
			// cConfig_labelConfigString
			// 
			this.cConfig_labelConfigString.AutoSize = true;
			this.cConfig_labelConfigString.Location = new System.Drawing.Point(21, 46);
			this.cConfig_labelConfigString.Name = "cConfig_labelConfigString";
			this.cConfig_labelConfigString.Size = new System.Drawing.Size(102, 13);
			this.cConfig_labelConfigString.TabIndex = 1;
			this.cConfig_labelConfigString.Text = "Configuration String:";
			// 
			// cConfig_labelConfigType
			// 
			this.cConfig_labelConfigType.AutoSize = true;
			this.cConfig_labelConfigType.Location = new System.Drawing.Point(21, 70);
			this.cConfig_labelConfigType.Name = "cConfig_labelConfigType";
			this.cConfig_labelConfigType.Size = new System.Drawing.Size(99, 13);
			this.cConfig_labelConfigType.TabIndex = 3;
			this.cConfig_labelConfigType.Text = "Configuration Type:";
			// 
			// cConfig_labelConfigDesc
			// 
			this.cConfig_labelConfigDesc.AutoSize = true;
			this.cConfig_labelConfigDesc.Location = new System.Drawing.Point(21, 101);
			this.cConfig_labelConfigDesc.Name = "cConfig_labelConfigDesc";
			this.cConfig_labelConfigDesc.Size = new System.Drawing.Size(128, 13);
			this.cConfig_labelConfigDesc.TabIndex = 5;
			this.cConfig_labelConfigDesc.Text = "Configuration Description:";
			// 
			// cConfig_labelPackagePath
			// 
			this.cConfig_labelPackagePath.AutoSize = true;
			this.cConfig_labelPackagePath.Location = new System.Drawing.Point(21, 130);
			this.cConfig_labelPackagePath.Name = "cConfig_labelPackagePath";
			this.cConfig_labelPackagePath.Size = new System.Drawing.Size(78, 13);
			this.cConfig_labelPackagePath.TabIndex = 7;
			this.cConfig_labelPackagePath.Text = "Package Path:";
			// 
			// cConfig_labelDescription
			// 
			this.cConfig_labelDescription.AutoSize = true;
			this.cConfig_labelDescription.Location = new System.Drawing.Point(7, 7);
			this.cConfig_labelDescription.Name = "cConfig_labelDescription";
			this.cConfig_labelDescription.Size = new System.Drawing.Size(461, 13);
			this.cConfig_labelDescription.TabIndex = 1;
			this.cConfig_labelDescription.Text = "Use this operation to change, Add or delete a package configuration from all affected packages.";
			// 
			// tabConfigFiles
			// 
			this.tabConfigFiles.Controls.Add(this.cConfigFile_buttonSave);
			this.tabConfigFiles.Controls.Add(this.cConfigFile_labelLoadConfiguration);
			this.tabConfigFiles.Controls.Add(this.label52);
			this.tabConfigFiles.Controls.Add(this.cConfigFile_buttonLoad);
			this.tabConfigFiles.Controls.Add(this.cConfigFile_textConfigFileName);
			this.tabConfigFiles.Controls.Add(this.groupBox2);
			this.tabConfigFiles.Location = new System.Drawing.Point(4, 22);
			this.tabConfigFiles.Name = "tabConfigFiles";
			this.tabConfigFiles.Padding = new System.Windows.Forms.Padding(3);
			this.tabConfigFiles.Size = new System.Drawing.Size(642, 450);
			this.tabConfigFiles.TabIndex = 13;
			this.tabConfigFiles.Text = "Configuration Files";
			this.tabConfigFiles.UseVisualStyleBackColor = true;
			// 
			// cConfigFile_labelLoadConfiguration
			// 
			this.cConfigFile_labelLoadConfiguration.AutoSize = true;
			this.cConfigFile_labelLoadConfiguration.Location = new System.Drawing.Point(16, 29);
			this.cConfigFile_labelLoadConfiguration.Name = "cConfigFile_labelLoadConfiguration";
			this.cConfigFile_labelLoadConfiguration.Size = new System.Drawing.Size(111, 13);
			this.cConfigFile_labelLoadConfiguration.TabIndex = 15;
			this.cConfigFile_labelLoadConfiguration.Text = "Loaded DtsConfigFile:";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(7, 7);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(289, 13);
			this.label52.TabIndex = 14;
			this.label52.Text = "Use this operation to change the content of a DtsConfig File";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cConfigFile_dataGridConfigContent);
			this.groupBox2.Location = new System.Drawing.Point(12, 53);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(616, 362);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Selected Configuration Details";
			// 
			// tabChangeVariable
			// 
			this.tabChangeVariable.Controls.Add(this.cVar_textVariableName);
			this.tabChangeVariable.Controls.Add(this.cVar_buttonDeleteVariable);
			this.tabChangeVariable.Controls.Add(this.cVar_labelVariableAffectedMessage);
			this.tabChangeVariable.Controls.Add(this.cVar_buttonDo);
			this.tabChangeVariable.Controls.Add(this.cVar_groupBox);
			this.tabChangeVariable.Controls.Add(this.cVar_comboVariables);
			this.tabChangeVariable.Controls.Add(this.cVar_labelVariableName);
			this.tabChangeVariable.Controls.Add(this.cVar_labelTabInfo);
			this.tabChangeVariable.Location = new System.Drawing.Point(4, 22);
			this.tabChangeVariable.Name = "tabChangeVariable";
			this.tabChangeVariable.Padding = new System.Windows.Forms.Padding(3);
			this.tabChangeVariable.Size = new System.Drawing.Size(642, 450);
			this.tabChangeVariable.TabIndex = 8;
			this.tabChangeVariable.Text = "Change Variable";
			this.tabChangeVariable.UseVisualStyleBackColor = true;
			// 
			// cVar_buttonDeleteVariable
			// 
			this.cVar_buttonDeleteVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_buttonDeleteVariable.Enabled = false;
			this.cVar_buttonDeleteVariable.Location = new System.Drawing.Point(401, 421);
			this.cVar_buttonDeleteVariable.Name = "cVar_buttonDeleteVariable";
			this.cVar_buttonDeleteVariable.Size = new System.Drawing.Size(114, 23);
			this.cVar_buttonDeleteVariable.TabIndex = 40;
			this.cVar_buttonDeleteVariable.Text = "Delete Variable Now";
			this.cVar_buttonDeleteVariable.UseVisualStyleBackColor = true;
			this.cVar_buttonDeleteVariable.Click += new System.EventHandler(this.cVar_buttonDeleteVariable_Click);
			// 
			// cVar_labelVariableAffectedMessage
			// 
			this.cVar_labelVariableAffectedMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_labelVariableAffectedMessage.AutoSize = true;
			this.cVar_labelVariableAffectedMessage.Location = new System.Drawing.Point(7, 427);
			this.cVar_labelVariableAffectedMessage.Name = "cVar_labelVariableAffectedMessage";
			this.cVar_labelVariableAffectedMessage.Size = new System.Drawing.Size(316, 13);
			this.cVar_labelVariableAffectedMessage.TabIndex = 38;
			this.cVar_labelVariableAffectedMessage.Text = "All of the 100 packages selected will be affected by this operation";
			this.cVar_labelVariableAffectedMessage.Visible = false;
			// 
			// cVar_groupBox
			// 
			this.cVar_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_groupBox.Controls.Add(this.cVar_labelFlags);
			this.cVar_groupBox.Controls.Add(this.cVar_comboDataTypes);
			this.cVar_groupBox.Controls.Add(this.cVar_labelExpressionWarniing);
			this.cVar_groupBox.Controls.Add(this.cVar_labelDescription);
			this.cVar_groupBox.Controls.Add(this.cVar_textVarDetailDescription);
			this.cVar_groupBox.Controls.Add(this.cVar_labelExpression);
			this.cVar_groupBox.Controls.Add(this.cVar_textVarDetailExpression);
			this.cVar_groupBox.Controls.Add(this.cVar_checkVarDetailExpression);
			this.cVar_groupBox.Controls.Add(this.cVar_checkVarDetailReadOnly);
			this.cVar_groupBox.Controls.Add(this.cVar_labelValue);
			this.cVar_groupBox.Controls.Add(this.cVar_textVarDetailValue);
			this.cVar_groupBox.Controls.Add(this.cVar_labelDataType);
			this.cVar_groupBox.Controls.Add(this.cVar_labelNamespace);
			this.cVar_groupBox.Controls.Add(this.cVar_textVarDetailNamespace);
			this.cVar_groupBox.Location = new System.Drawing.Point(24, 52);
			this.cVar_groupBox.Name = "cVar_groupBox";
			this.cVar_groupBox.Size = new System.Drawing.Size(611, 356);
			this.cVar_groupBox.TabIndex = 36;
			this.cVar_groupBox.TabStop = false;
			this.cVar_groupBox.Text = "Selected Variable Details";
			// 
			// cVar_labelFlags
			// 
			this.cVar_labelFlags.AutoSize = true;
			this.cVar_labelFlags.Location = new System.Drawing.Point(16, 99);
			this.cVar_labelFlags.Name = "cVar_labelFlags";
			this.cVar_labelFlags.Size = new System.Drawing.Size(35, 13);
			this.cVar_labelFlags.TabIndex = 36;
			this.cVar_labelFlags.Text = "Flags:";
			// 
			// cVar_labelExpressionWarniing
			// 
			this.cVar_labelExpressionWarniing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cVar_labelExpressionWarniing.ForeColor = System.Drawing.Color.Red;
			this.cVar_labelExpressionWarniing.Location = new System.Drawing.Point(117, 318);
			this.cVar_labelExpressionWarniing.Name = "cVar_labelExpressionWarniing";
			this.cVar_labelExpressionWarniing.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cVar_labelExpressionWarniing.Size = new System.Drawing.Size(488, 35);
			this.cVar_labelExpressionWarniing.TabIndex = 34;
			this.cVar_labelExpressionWarniing.Text = "You should test the syntax and functionallity of the expression before using it in the Expression text box above. Thew is no validation of the expression here!";
			this.cVar_labelExpressionWarniing.UseCompatibleTextRendering = true;
			this.cVar_labelExpressionWarniing.Visible = false;
			// 
			// cVar_labelDescription
			// 
			this.cVar_labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cVar_labelDescription.AutoSize = true;
			this.cVar_labelDescription.Location = new System.Drawing.Point(16, 298);
			this.cVar_labelDescription.Name = "cVar_labelDescription";
			this.cVar_labelDescription.Size = new System.Drawing.Size(63, 13);
			this.cVar_labelDescription.TabIndex = 32;
			this.cVar_labelDescription.Text = "Description:";
			// 
			// cVar_labelExpression
			// 
			this.cVar_labelExpression.AutoSize = true;
			this.cVar_labelExpression.Location = new System.Drawing.Point(16, 126);
			this.cVar_labelExpression.Name = "cVar_labelExpression";
			this.cVar_labelExpression.Size = new System.Drawing.Size(61, 13);
			this.cVar_labelExpression.TabIndex = 30;
			this.cVar_labelExpression.Text = "Expression:";
			// 
			// cVar_checkVarDetailExpression
			// 
			this.cVar_checkVarDetailExpression.AutoSize = true;
			this.cVar_checkVarDetailExpression.Location = new System.Drawing.Point(204, 99);
			this.cVar_checkVarDetailExpression.Name = "cVar_checkVarDetailExpression";
			this.cVar_checkVarDetailExpression.Size = new System.Drawing.Size(142, 17);
			this.cVar_checkVarDetailExpression.TabIndex = 28;
			this.cVar_checkVarDetailExpression.Text = "Evaluate as Expression?";
			this.cVar_checkVarDetailExpression.UseVisualStyleBackColor = true;
			this.cVar_checkVarDetailExpression.CheckedChanged += new System.EventHandler(this.cVar_checkVarDetailExpression_CheckedChanged);
			// 
			// cVar_checkVarDetailReadOnly
			// 
			this.cVar_checkVarDetailReadOnly.AutoSize = true;
			this.cVar_checkVarDetailReadOnly.Location = new System.Drawing.Point(111, 99);
			this.cVar_checkVarDetailReadOnly.Name = "cVar_checkVarDetailReadOnly";
			this.cVar_checkVarDetailReadOnly.Size = new System.Drawing.Size(82, 17);
			this.cVar_checkVarDetailReadOnly.TabIndex = 27;
			this.cVar_checkVarDetailReadOnly.Text = "Read Only?";
			this.cVar_checkVarDetailReadOnly.UseVisualStyleBackColor = true;
			this.cVar_checkVarDetailReadOnly.CheckedChanged += new System.EventHandler(this.checkVarDetailReadOnlyChange_CheckedChanged);
			// 
			// cVar_labelValue
			// 
			this.cVar_labelValue.AutoSize = true;
			this.cVar_labelValue.Location = new System.Drawing.Point(16, 76);
			this.cVar_labelValue.Name = "cVar_labelValue";
			this.cVar_labelValue.Size = new System.Drawing.Size(37, 13);
			this.cVar_labelValue.TabIndex = 26;
			this.cVar_labelValue.Text = "Value:";
			// 
			// cVar_labelDataType
			// 
			this.cVar_labelDataType.AutoSize = true;
			this.cVar_labelDataType.Location = new System.Drawing.Point(16, 48);
			this.cVar_labelDataType.Name = "cVar_labelDataType";
			this.cVar_labelDataType.Size = new System.Drawing.Size(60, 13);
			this.cVar_labelDataType.TabIndex = 24;
			this.cVar_labelDataType.Text = "Data Type:";
			// 
			// cVar_labelNamespace
			// 
			this.cVar_labelNamespace.AutoSize = true;
			this.cVar_labelNamespace.Location = new System.Drawing.Point(16, 22);
			this.cVar_labelNamespace.Name = "cVar_labelNamespace";
			this.cVar_labelNamespace.Size = new System.Drawing.Size(67, 13);
			this.cVar_labelNamespace.TabIndex = 23;
			this.cVar_labelNamespace.Text = "Namespace:";
			// 
			// cVar_labelVariableName
			// 
			this.cVar_labelVariableName.AutoSize = true;
			this.cVar_labelVariableName.Location = new System.Drawing.Point(3, 26);
			this.cVar_labelVariableName.Name = "cVar_labelVariableName";
			this.cVar_labelVariableName.Size = new System.Drawing.Size(79, 13);
			this.cVar_labelVariableName.TabIndex = 22;
			this.cVar_labelVariableName.Text = "Variable Name:";
			// 
			// cVar_labelTabInfo
			// 
			this.cVar_labelTabInfo.AutoSize = true;
			this.cVar_labelTabInfo.Location = new System.Drawing.Point(7, 7);
			this.cVar_labelTabInfo.Name = "cVar_labelTabInfo";
			this.cVar_labelTabInfo.Size = new System.Drawing.Size(350, 13);
			this.cVar_labelTabInfo.TabIndex = 20;
			this.cVar_labelTabInfo.Text = "Use this operation to change a existing variable to all affected packages.";
			// 
			// tabEvaluate
			// 
			this.tabEvaluate.Controls.Add(this.cEval_buttonCompile);
			this.tabEvaluate.Controls.Add(this.cEval_buttonSearcnode);
			this.tabEvaluate.Controls.Add(this.cEval_buttonEvaluate);
			this.tabEvaluate.Controls.Add(this.cEval_comboPackages);
			this.tabEvaluate.Controls.Add(this.label1);
			this.tabEvaluate.Controls.Add(this.label2);
			this.tabEvaluate.Controls.Add(this.cEval_groupBox);
			this.tabEvaluate.Location = new System.Drawing.Point(4, 22);
			this.tabEvaluate.Name = "tabEvaluate";
			this.tabEvaluate.Padding = new System.Windows.Forms.Padding(3);
			this.tabEvaluate.Size = new System.Drawing.Size(642, 450);
			this.tabEvaluate.TabIndex = 14;
			this.tabEvaluate.Text = "Evaluation";
			this.tabEvaluate.UseVisualStyleBackColor = true;
			// 
			// cEval_buttonCompile
			// 
			this.cEval_buttonCompile.Enabled = false;
			this.cEval_buttonCompile.Location = new System.Drawing.Point(27, 419);
			this.cEval_buttonCompile.Name = "cEval_buttonCompile";
			this.cEval_buttonCompile.Size = new System.Drawing.Size(130, 23);
			this.cEval_buttonCompile.TabIndex = 17;
			this.cEval_buttonCompile.Text = "Compile (Experimental)";
			this.cEval_buttonCompile.UseVisualStyleBackColor = true;
			this.cEval_buttonCompile.Click += new System.EventHandler(this.cEval_buttonCompile_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Available Packages:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(173, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "Use this tab to evaluate a package";
			// 
			// cEval_groupBox
			// 
			this.cEval_groupBox.Controls.Add(this.cEval_treeViewPackage);
			this.cEval_groupBox.Location = new System.Drawing.Point(27, 52);
			this.cEval_groupBox.Name = "cEval_groupBox";
			this.cEval_groupBox.Size = new System.Drawing.Size(599, 362);
			this.cEval_groupBox.TabIndex = 0;
			this.cEval_groupBox.TabStop = false;
			this.cEval_groupBox.Text = "Available Tasks, Executables, Components, Columns, etc";
			// 
			// cEval_treeViewPackage
			// 
			this.cEval_treeViewPackage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cEval_treeViewPackage.Location = new System.Drawing.Point(3, 16);
			this.cEval_treeViewPackage.Name = "cEval_treeViewPackage";
			this.cEval_treeViewPackage.Size = new System.Drawing.Size(593, 343);
			this.cEval_treeViewPackage.TabIndex = 0;
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(7, 98);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(78, 13);
			this.label40.TabIndex = 7;
			this.label40.Text = "Package Path:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label40);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.label41);
			this.groupBox1.Controls.Add(this.textBox2);
			this.groupBox1.Controls.Add(this.label42);
			this.groupBox1.Controls.Add(this.textBox3);
			this.groupBox1.Controls.Add(this.label43);
			this.groupBox1.Controls.Add(this.textBox4);
			this.groupBox1.Enabled = false;
			this.groupBox1.Location = new System.Drawing.Point(12, 53);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(616, 278);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Selected Configuration Details";
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(172, 97);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(429, 135);
			this.textBox1.TabIndex = 6;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(7, 72);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(128, 13);
			this.label41.TabIndex = 5;
			this.label41.Text = "Configuration Description:";
			// 
			// textBox2
			// 
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox2.Location = new System.Drawing.Point(172, 71);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(429, 20);
			this.textBox2.TabIndex = 4;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(7, 46);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(99, 13);
			this.label42.TabIndex = 3;
			this.label42.Text = "Configuration Type:";
			// 
			// textBox3
			// 
			this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox3.Location = new System.Drawing.Point(172, 45);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(429, 20);
			this.textBox3.TabIndex = 2;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(7, 20);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(102, 13);
			this.label43.TabIndex = 1;
			this.label43.Text = "Configuration String:";
			// 
			// textBox4
			// 
			this.textBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox4.Location = new System.Drawing.Point(172, 19);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(429, 20);
			this.textBox4.TabIndex = 0;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(7, 7);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(385, 13);
			this.label44.TabIndex = 1;
			this.label44.Text = "Use this operation to delete a package configuration from all affected packages.";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(492, 337);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(136, 23);
			this.button1.TabIndex = 9;
			this.button1.Text = "Delete Configuration Now";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// comboBox1
			// 
			this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(138, 26);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(439, 21);
			this.comboBox1.TabIndex = 8;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(9, 26);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(123, 13);
			this.label45.TabIndex = 7;
			this.label45.Text = "Available Configurations:";
			// 
			// PackageApplication
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(687, 607);
			this.Controls.Add(this.affectedPackagesLabel);
			this.Controls.Add(this.scopeGroup);
			this.Controls.Add(this.packageGroup);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(695, 623);
			this.Name = "PackageApplication";
			this.Text = "VDTExec: SSIS Package Runner";
			this.Load += new System.EventHandler(this.PackageManager_Load);
			this.scopeGroup.ResumeLayout(false);
			this.scopeGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cConfigFile_dataGridConfigContent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.validationErrorProvider)).EndInit();
			this.packageGroup.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabExecute.ResumeLayout(false);
			this.tabExecute.PerformLayout();
			this.vExec_Groupbox_Variable.ResumeLayout(false);
			this.vExec_Groupbox_Variable.PerformLayout();
			this.tabValidate.ResumeLayout(false);
			this.tabValidate.PerformLayout();
			this.cValidate_groupBoxDtsConfig.ResumeLayout(false);
			this.cValidate_groupBoxDtsConfig.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tabConfiguration.ResumeLayout(false);
			this.tabConfiguration.PerformLayout();
			this.cConfig_groupBox.ResumeLayout(false);
			this.cConfig_groupBox.PerformLayout();
			this.cConfig_groupBoxConfigDetauls.ResumeLayout(false);
			this.cConfig_groupBoxConfigDetauls.PerformLayout();
			this.tabConfigFiles.ResumeLayout(false);
			this.tabConfigFiles.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tabChangeVariable.ResumeLayout(false);
			this.tabChangeVariable.PerformLayout();
			this.cVar_groupBox.ResumeLayout(false);
			this.cVar_groupBox.PerformLayout();
			this.tabEvaluate.ResumeLayout(false);
			this.tabEvaluate.PerformLayout();
			this.cEval_groupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.GroupBox scopeGroup;
		private System.Windows.Forms.ToolTip toolTipProvider;
		private System.Windows.Forms.Button buttonSelectPackage;
		private System.Windows.Forms.TextBox textPackagePath;
		private System.Windows.Forms.Button buttonSelectRootFolder;
		private System.Windows.Forms.OpenFileDialog fileDialog;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.ErrorProvider validationErrorProvider;
		private System.Windows.Forms.Label affectedPackagesLabel;
		private System.Windows.Forms.ImageList validationIconsSmall;
		private System.Windows.Forms.ImageList validationIconsLarge;
		private System.Windows.Forms.GroupBox packageGroup;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabValidate;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TextBox textBoxValidationScripts;
		private System.Windows.Forms.TreeView treeViewValidationResults;
		private System.Windows.Forms.Label labelValidationWait;
		private System.Windows.Forms.Button cValidate_buttonValidate;
		private System.Windows.Forms.TabPage tabChangeVariable;
		private System.Windows.Forms.Label cVar_labelVariableAffectedMessage;
		private System.Windows.Forms.Button cVar_buttonDo;
		private System.Windows.Forms.GroupBox cVar_groupBox;
		private System.Windows.Forms.ComboBox cVar_comboDataTypes;
		private System.Windows.Forms.Label cVar_labelExpressionWarniing;
		private System.Windows.Forms.Label cVar_labelDescription;
		private System.Windows.Forms.TextBox cVar_textVarDetailDescription;
		private System.Windows.Forms.Label cVar_labelExpression;
		private System.Windows.Forms.TextBox cVar_textVarDetailExpression;
		private System.Windows.Forms.CheckBox cVar_checkVarDetailExpression;
		private System.Windows.Forms.CheckBox cVar_checkVarDetailReadOnly;
		private System.Windows.Forms.Label cVar_labelValue;
		private System.Windows.Forms.TextBox cVar_textVarDetailValue;
		private System.Windows.Forms.Label cVar_labelDataType;
		private System.Windows.Forms.Label cVar_labelNamespace;
		private System.Windows.Forms.TextBox cVar_textVarDetailNamespace;
		private System.Windows.Forms.ComboBox cVar_comboVariables;
		private System.Windows.Forms.Label cVar_labelVariableName;
		private System.Windows.Forms.Label cVar_labelTabInfo;
		private System.Windows.Forms.TabPage tabExecute;
		private System.Windows.Forms.Button cExec_ButtonReload;
		private System.Windows.Forms.GroupBox vExec_Groupbox_Variable;
		private System.Windows.Forms.Label cExec_labelNamespace;
		private System.Windows.Forms.TextBox cExec_TextNamespace;
		private System.Windows.Forms.Label cExec_labelVariableLoad;
		private System.Windows.Forms.Button cExec_ButtonLoadVariableValueFile;
		private System.Windows.Forms.Label cExec_labelVariableValue;
		private System.Windows.Forms.ComboBox cExec_comboVariables;
		private System.Windows.Forms.Label cExec_labelVariableName;
		private System.Windows.Forms.TextBox cExec_textVarDetailValue;
		private System.Windows.Forms.RichTextBox cExec_TextNotifications;
		private System.Windows.Forms.Button cExec_ButtonRun;
		private System.Windows.Forms.ProgressBar cExec_progressBar;
		private System.Windows.Forms.ComboBox cExec_ComboPackages;
		private System.Windows.Forms.Label cExec_LabelPackages;
		private System.Windows.Forms.Label cExec_labelDescription;
		private System.Windows.Forms.TabPage tabConfiguration;
		private System.Windows.Forms.GroupBox cConfig_groupBox;
		private System.Windows.Forms.Label cConfig_labelPackagePath;
		private System.Windows.Forms.TextBox cConfig_textConfigPackagePath;
		private System.Windows.Forms.Label cConfig_labelConfigDesc;
		private System.Windows.Forms.TextBox cConfig_textConfigDescription;
		private System.Windows.Forms.Label cConfig_labelConfigType;
		private System.Windows.Forms.Label cConfig_labelConfigString;
		private System.Windows.Forms.TextBox cConfig_textConfigString;
		private System.Windows.Forms.Button cConfig_ButtonAddChange;
		private System.Windows.Forms.ComboBox cConfig_comboConfigurations;
		private System.Windows.Forms.ComboBox cConfig_ComboVariables;
		private System.Windows.Forms.ComboBox cConfig_comboConfigType;
		private System.Windows.Forms.Button cConfig_buttonDeleteConfiguration;
		private System.Windows.Forms.Label cConfig_labelDescription;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TabPage tabConfigFiles;
		private System.Windows.Forms.Label cConfigFile_labelLoadConfiguration;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Button cConfigFile_buttonLoad;
		private System.Windows.Forms.TextBox cConfigFile_textConfigFileName;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGridView cConfigFile_dataGridConfigContent;
		private System.Windows.Forms.Button cConfig_buttonCreateConfigFromConfiguration;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ComboBox cConfig_comboPackage;
		private System.Windows.Forms.Label cConfig_labelPackage;
		private System.Windows.Forms.Button cConfig_ButtonSave;
		private System.Windows.Forms.Label cVar_labelFlags;
		private System.Windows.Forms.GroupBox cConfig_groupBoxConfigDetauls;
		private System.Windows.Forms.TextBox cConfig_textConfigName;
		private System.Windows.Forms.Label cConfig_labelConfigName;
		private System.Windows.Forms.Button cExec_ButtonLoadDtsConfig;
		private System.Windows.Forms.Label cExec_labelDtsConfig;
		private System.Windows.Forms.TextBox cExec_textDtsConfigFile;
		private System.Windows.Forms.Label cExec_labelVariableType;
		private System.Windows.Forms.ComboBox cExec_comboVariableType;
		private System.Windows.Forms.TextBox cExec_textVariableValuesFile;
		private System.Windows.Forms.Button cExec_buttonAddVariable;
		private System.Windows.Forms.Button cConfigFile_buttonSave;
		private System.Windows.Forms.Button cExec_ButtonCreateVariableValuesFile;
		private System.Windows.Forms.TextBox cVar_textVariableName;
		private System.Windows.Forms.Button cVar_buttonDeleteVariable;
		private System.Windows.Forms.Label labelPackageType;
		private System.Windows.Forms.Label cExec_labelProgress;
		private System.Windows.Forms.GroupBox cValidate_groupBoxDtsConfig;
		private System.Windows.Forms.Button cValidate_buttonLoadDtsConfig;
		private System.Windows.Forms.Label cValidate_labelDtsConfig;
		private System.Windows.Forms.TextBox cValidate_textDtsConfigFile;
		private System.Windows.Forms.TabPage tabEvaluate;
		private System.Windows.Forms.ComboBox cEval_comboPackages;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox cEval_groupBox;
		private System.Windows.Forms.TreeView cEval_treeViewPackage;
		private System.Windows.Forms.Button cEval_buttonEvaluate;
		private System.Windows.Forms.Button cEval_buttonSearcnode;
		private System.Windows.Forms.Button cEval_buttonCompile;
	}
}
