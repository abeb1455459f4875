/*
 * Wraps one SSIS Package, loaded from a .dtsx file or created empty under a name, and gives calls
 * to read and change its variables, configurations, connection managers, version and properties.
 * Changes are made to the in-memory package and reach disk only through Save, which writes back to
 * the same file; Reload throws them away by loading the file again. Validate can import a
 * configuration file first, then runs a ValidationHelper and keeps its status and its info,
 * warning and error message lists for the properties to read. Variable calls keep one namespace
 * rule: an empty namespace means "User", and "System" variables are skipped or rejected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using Microsoft.SqlServer.Dts.Runtime;

namespace SsisTools.VdtExec.Components {
	public class PackageUtil {
		private string mValidationStatus = "";
		private Package mSsisPackage;
		private FileInfo mPackageFile;
		private string mProjectName = "Unknown";
		
		/// <summary>
		/// The three message lists stay null until Validate assigns them from the validator.
		/// </summary>
		private List<string> mInfoMessages;
		private List<string> mWarningMessages;
		private List<string> mErrorMessages;
		
		public PackageUtil(FileInfo packageFile) {
			Application ssisApplication = new Application();
			this.mSsisPackage = ssisApplication.LoadPackage(packageFile.FullName, null);
			this.mPackageFile = packageFile;
		}
		
		/// <summary>
		/// No file is attached here, so Reload, Save, ChangeProperties and GetValidateScript, which
		/// all read PackageFile.FullName, need one of the file constructors.
		/// </summary>
		public PackageUtil(string packageName) {
			this.mSsisPackage = new Package();
			this.mSsisPackage.Name = packageName;
			this.mPackageFile = null;
		}
		
		public PackageUtil(FileInfo packageFile, string projectName) {
			Application ssisApplication = new Application();
			this.mSsisPackage = ssisApplication.LoadPackage(packageFile.FullName, null);
			this.mPackageFile = packageFile;
			this.mProjectName = projectName;
		}
		
		/// <summary>
		/// Builds a fresh snapshot on each read, with only readable properties. Each value is
		/// stored as its string form, and any exception while reading or converting, a null value
		/// among them, stores the text "null" instead.
		/// </summary>
		public Dictionary<string, object> Properties {
			get {
				Dictionary<string, object> tempProperties = new Dictionary<string, object>();
				DtsProperty prop;
				PropertyEnumerator properties = this.mSsisPackage.Properties.GetEnumerator();
				while (properties.MoveNext()) {
					prop = properties.Current;
					if (prop.Get) {
						try {
							tempProperties.Add(prop.Name, prop.GetValue(mSsisPackage).ToString());
						} catch {
							tempProperties.Add(prop.Name, "null");
						}
					}
				}
				return tempProperties;
			}
		}
		
		/// <summary>
		/// Reload and Save clear this flag; nothing in this class sets it.
		/// </summary>
		private bool mIsDirty;
		public bool IsDirty {
			get { return this.mIsDirty; }
			set { this.mIsDirty = value; }
		}
		
		public Package SsisPackage {
			get { return this.mSsisPackage; }
		}
		
		public string ValidationStatus {
			get { return this.mValidationStatus; }
		}
		
		public string ProjectName {
			get { return this.mProjectName; }
			set { this.mProjectName = value; }
		}
		
		public List<string> InfoMessages {
			get { return this.mInfoMessages; }
		}
		
		public List<string> WarningMessages {
			get { return this.mWarningMessages; }
		}
		
		public List<string> ErrorMessages {
			get { return this.mErrorMessages; }
		}
		
		public FileInfo PackageFile {
			get { return this.mPackageFile; }
		}
		
		public void Reload() {
			Application ssisApplication = new Application();
			this.mSsisPackage = ssisApplication.LoadPackage(this.mPackageFile.FullName, null);
			this.mIsDirty = false;
		}
		
		/// <summary>
		/// The read-only flag is cleared so the file can be written and put back in the finally
		/// block even if the save throws; IsDirty is cleared only after a save that succeeds.
		/// </summary>
		public void Save() {
			Application ssisApplication = new Application();
			FileInfo dtsxFile = new FileInfo(this.mPackageFile.FullName);
			bool wasReadOnly = dtsxFile.IsReadOnly;
			if (wasReadOnly) {
				dtsxFile.IsReadOnly = false;
			}
			try {
				ssisApplication.SaveToXml(this.mPackageFile.FullName, this.mSsisPackage, null);
			} finally {
				dtsxFile.IsReadOnly = wasReadOnly;
			}
			this.mIsDirty = false;
		}
		
		public void AddVariable(Variable var) {
			this.AddVariable(var.Name, var.ReadOnly, var.Namespace, var.Value);
		}
		
		public void AddVariable(string varName, bool varReadOnly, string varNamespace, object varValue) {
			if (varNamespace != "System") {
				// Any exception from Add is swallowed, so a failed add leaves no trace.
				try {
					this.mSsisPackage.Variables.Add(varName, varReadOnly, varNamespace, varValue);
				} catch {
				}
			}
		}
		
		public List<Variable> GetVariables() {
			List<Variable> tempListVar = new List<Variable>();
			Variable var;
			VariableEnumerator variables = mSsisPackage.Variables.GetEnumerator();
			while (variables.MoveNext()) {
				var = variables.Current;
				if (var.Namespace != "System") {
					tempListVar.Add(var);
				}
			}
			return tempListVar;
		}
		
		public string GetValidateScript() {
			// Builds a dtexec command line that validates the package file without running it and
			// reports errors and warnings.
			return String.Format("DTEXEC.EXE /FILE \"{0}\" /VALIDATE  /REPORTING EW",mPackageFile.FullName);
		}
		
		public DTSExecResult Validate(string dtsConfigurationFile) {
			// import configurations if needed
			if (dtsConfigurationFile.Length > 0) {
				this.SsisPackage.ImportConfigurationFile(dtsConfigurationFile);
			}
			//validate that this package is ready to go
			ValidationHelper validator = new ValidationHelper(this.SsisPackage);
			
			DTSExecResult status = validator.Validate();
			mValidationStatus = status.ToString();
			mErrorMessages = validator.ErrorMessages;
			mInfoMessages = validator.InfoMessages;
			mWarningMessages = validator.WarningMessages;
			return status;
		}
		
		public List<Configuration> GetConfigurations() {
			List<Configuration> tempListConfig = new List<Configuration>();
			Configuration config;
			ConfigurationEnumerator configurations = mSsisPackage.Configurations.GetEnumerator();
			while (configurations.MoveNext()) {
				config = configurations.Current;
				tempListConfig.Add(config);
			}
			return tempListConfig;
		}
		
		public void DeleteConfiguration(string configurationName) {
			if (mSsisPackage.Configurations.Contains(configurationName)) {
				mSsisPackage.Configurations.Remove(configurationName);
			}
		}
		
		public void AddConfiguration(string name, DTSConfigurationType configType, string configString, string packagePath) {
			Configuration newConfig = mSsisPackage.Configurations.Add();
			newConfig.Name = name;
			newConfig.PackagePath = packagePath;
			newConfig.ConfigurationType = configType;
			newConfig.ConfigurationString = configString;
		}
		
		public void ClearDataSurceBinding(string connectionManagerName) {
			if (mSsisPackage.Connections.Contains(connectionManagerName)) {
				ConnectionManager curConn = mSsisPackage.Connections[connectionManagerName];
			}
		}
		
		public List<ConnectionManager> GetConnectionManagers() {
			return GetConnectionManagers(false);
		}
		
		public List<ConnectionManager> GetConnectionManagers(bool oleDbOnly) {
			List<ConnectionManager> tmpConnMgrs = new List<ConnectionManager>();
			ConnectionManager tmpConnMgr;
			ConnectionEnumerator connections = mSsisPackage.Connections.GetEnumerator();
			while (connections.MoveNext()) {
				tmpConnMgr = connections.Current;
				// When oleDbOnly is false every manager passes; when it is true only those whose
				// CreationName is exactly "OLEDB" are returned.
				if (tmpConnMgr.CreationName == "OLEDB" || !oleDbOnly) {
					tmpConnMgrs.Add(tmpConnMgr);
				}
			}
			return tmpConnMgrs;
		}
		
		public void DeleteConnectionManager(string connectionManagerName) {
			if (mSsisPackage.Connections.Contains(connectionManagerName)) {
				mSsisPackage.Connections.Remove(connectionManagerName);
			}
		}
		
		public void UpdateConnectionManagerExpression(string connectionManagerName, string propertyName, string expression) {
			// A missing connection manager is ignored without an error.
			if (mSsisPackage.Connections.Contains(connectionManagerName)) {
				ConnectionManager curConn = mSsisPackage.Connections[connectionManagerName];
				curConn.Properties[propertyName].SetExpression(curConn,expression);
			}
		}
		
		public void SetVersion(int versionMajor,int versionMinor, string versionComments, bool resetVersionBuild) {
			this.SsisPackage.VersionMinor = versionMinor;
			this.SsisPackage.VersionMajor = versionMajor;
			this.SsisPackage.VersionComments = versionComments;
			if (resetVersionBuild) {
				this.SsisPackage.VersionBuild = 0;
			}
		}
		
		public void SetVersion(int versionMajor,int versionMinor, string versionComments) {
			this.SetVersion(versionMajor, versionMinor, versionComments, false);
		}
		
		public void SetVersion(int versionMajor,int versionMinor) {
			// Passes an empty string for comments, so this overload also wipes any existing
			// version comments.
			this.SetVersion(versionMajor, versionMinor, String.Empty, false);
		}
		
		public void CreateVariable(Variable var) {
			// The namespace is always "User" here, whatever the namespace of the variable passed
			// in.
			this.CreateVariable(var.Name, var.DataType, var.ReadOnly, "User", var.Value, var.EvaluateAsExpression, var.Expression, var.Description);
		}
		
		public void CreateVariable(string variableName, TypeCode dataType, object value) {
			this.CreateVariable(variableName, dataType, false, "User", value, false, String.Empty, String.Empty);
		}
		
		public void CreateVariable(string variableName, TypeCode dataType, bool readOnly, string variableNamespace, object value) {
			this.CreateVariable(variableName, dataType, readOnly, variableNamespace, value, false, String.Empty, String.Empty);
		}
		
		public void CreateVariable(string variableName, TypeCode dataType, bool readOnly, string variableNamespace, object value, bool evaluateAsExpression,string expression, string description) {
			object attemptValue;
			Variable newVariable;
			
			switch (variableNamespace) {
				case "System" : 
					throw new ApplicationException("You cannot create new System variables"); 
				case "" :
					variableNamespace = "User";
					break;
			}
			
			// The value is converted before anything is removed, so a value that can't be
			// converted throws and leaves any existing variable in place.
			if (SsisHelper.IsCastValid(dataType, value)) {
				attemptValue = Convert.ChangeType(value, dataType);
			} else {
				throw new ApplicationException(String.Format("Data type mismatch: unable to convert supplied value '{0}' into requested data type '{1}'",value,dataType));
			}
			// An existing variable of the same qualified name is deleted and created again, so
			// creating a variable that already exists replaces it.
			if (VariableExists(variableName, variableNamespace)) {
				DeleteVariable(variableName, variableNamespace);
			}
			
			newVariable = mSsisPackage.Variables.Add(variableName, readOnly, variableNamespace, attemptValue);
			newVariable.Description = description;
			
			// The expression is applied only when requested; otherwise the new variable has no
			// expression set.
			if (evaluateAsExpression) {
				newVariable.EvaluateAsExpression = true;
				newVariable.Expression = expression;
			}
		}
		
		public bool VariableExists(string variableName, string variableNamespace) {
			return this.SsisPackage.Variables.Contains(SsisHelper.GetQualifiedVariableName(variableName, variableNamespace));
		}
		
		public bool VariableExists(string variableName) {
			// A name with no "::" is looked up in the User namespace; a name that has it is
			// treated as already qualified.
			if (variableName.IndexOf("::") < 0) {
				return this.VariableExists(variableName, "User");
			} else {
				return this.SsisPackage.Variables.Contains(variableName);
			}
		}
		
		public void DeleteVariable(Variable variable) {
			this.DeleteVariable(SsisHelper.GetQualifiedVariableName(variable));
		}
		
		public void DeleteVariable(string variableName) {
			if (SsisPackage.Variables.Contains(variableName)) {
				SsisPackage.Variables.Remove(variableName);
			} else {
				throw new ApplicationException(String.Format("The variable specified '{0}' does not exist.",variableName));
			}
		}
		
		public void DeleteVariable(string variableName, string variableNamespace) {
			switch (variableNamespace) {
					case "System" : 
						throw new ApplicationException("You cannot delete System variables.");
					case "" :
						variableNamespace = "User";
						break;
			}
			this.DeleteVariable(SsisHelper.GetQualifiedVariableName(variableName, variableNamespace));
		}
		
		public void ChangeVariable(Variable variable) {
			// A system variable maps to "System", which the main overload then rejects with an
			// exception.
			this.ChangeVariable(variable.Name, variable.ReadOnly, variable.SystemVariable ? "System" : "User", variable.DataType, variable.Value,  variable.EvaluateAsExpression, variable.Expression, variable.Description);
		}
		
		public void ChangeVariable(Variable variable, object value) {
			this.ChangeVariable(variable.Name, variable.ReadOnly, variable.SystemVariable ? "System" : "User", variable.DataType, value, variable.EvaluateAsExpression, variable.Expression, variable.Description);
		}
		
		public void ChangeVariable(string variableName, bool readOnly, string variableNamespace, TypeCode dataType, object value, bool evaluateAsExpression, string expression ,string description) {
			Variable variable;
			
			switch (variableNamespace) {
				case "System" : 
					throw new ApplicationException("You cannot change System variables"); 
				case "" :
					variableNamespace = "User";
					break;
			}
			
			// The lookup uses variableName as given, not joined with variableNamespace, so a bare
			// name is found only if the variables collection resolves it on its own.
			if (SsisPackage.Variables.Contains(variableName)) {
				variable = SsisPackage.Variables[variableName];
				// A change of data type can't be made in place, so the variable is deleted and
				// created again with all the new settings.
				if (variable.DataType != dataType) {
					this.DeleteVariable(variableName);
					this.CreateVariable(variableName, dataType, readOnly, variableNamespace, value, evaluateAsExpression, expression, description);
					return;
				}
				if (SsisHelper.IsCastValid(dataType, value)) {
					variable.Value = Convert.ChangeType(value, dataType);
				} else {
					throw new ApplicationException(String.Format("Data type mismatch: unable to convert supplied value '{0}' into requested data type '{1}'",value,dataType));
				}
				variable.ReadOnly = readOnly;
				variable.Description = description;
				variable.Name = variableName;
				// EvaluateAsExpression is only ever turned on here; passing false leaves an
				// existing expression setting as it was.
				if (evaluateAsExpression) {
					variable.EvaluateAsExpression = true;
					variable.Expression = expression;
				}
			} else {
				this.CreateVariable(variableName, dataType, readOnly, variableNamespace, value, evaluateAsExpression, expression, description);
			}
		}

		public void ChangeProperties(Dictionary<string, object> properties) {
			// The package is saved to its file after each property is set, so an exception partway
			// through leaves the properties already set saved on disk.
			foreach (KeyValuePair<string, object> item in properties) {
				mSsisPackage.Properties[item.Key].SetValue(mSsisPackage, item.Value);
				this.Save();
			}
		}
	}
}
