/*
 * Holds a list of package wrappers built from package files, a project or solution file, a folder,
 * or a single package, plus a name-to-position lookup for finding a package by name. Most public
 * methods fan one operation out to every package in list order, such as version, variable,
 * property, configuration and connection-manager changes, validation and saving. The query methods
 * merge per-package results: VariableExists reports whether none, some or all packages have a
 * variable, and the Get methods combine lists while keeping only the first item seen for each
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.Dts.Runtime;
using System.IO;

namespace SsisTools.VdtExec.Components
{
    public class PackageCollectionUtil : List<PackageUtil>
    {
        /// <summary>
        /// Result of VariableExists across the collection: in no package, in some but not all, or
        /// in every package.
        /// </summary>
        public enum AffectedScope { None, Some, All };

        /// <summary>
        /// Maps a package's SsisPackage.Name to its index in the list; filled only through the
        /// private Add.
        /// </summary>
        Dictionary<string, int> mLookup = new Dictionary<string, int>();
        /// <summary>
        /// Receives "name (full path)" for each file that could not be added when building from a
        /// folder.
        /// </summary>
        List<string> mDoublePackages = new List<string>();

        public PackageCollectionUtil(string[] packageFiles)
        {
            foreach (string f in packageFiles)
                Add(new PackageUtil(new FileInfo(f)));
        }

        public PackageCollectionUtil(FileInfo projectFile)
        {
            List<PackageUtil> packageFiles;

            // The extension is lower-cased, so .DTPROJ and .Sln are accepted too; any other
            // extension throws ApplicationException.
            if (projectFile.Extension.ToLower() == ".dtproj")
            {
                packageFiles = DtprojHelper.GetPackageUtils(projectFile);
            }
            else if (projectFile.Extension.ToLower() == ".sln")
            {
                packageFiles = SlnHelper.GetPackageUtils(projectFile);
            }
            else
                throw new ApplicationException(String.Format("An unexpected file type '{0}' was supplied.", projectFile.Extension));
            
            // Unlike the folder constructor, a failed Add here is not caught, so a repeated
            // package name throws out of the constructor.
            BuildCollection(packageFiles);
        }

        public PackageCollectionUtil(DirectoryInfo rootFolder)
        {
            mDoublePackages.Clear();
            List<FileInfo> packageFiles = FolderHelper.GetPackages(rootFolder);
            BuildCollection(packageFiles);
        }

        /// <summary>
        /// Builds a collection of exactly one package; its name becomes the only lookup key.
        /// </summary>
        public PackageCollectionUtil(PackageUtil package)
        {
             Add(package);
        }

        public List<string> DoublePackages
        {
            get { return mDoublePackages; }
        }

        private void BuildCollection(List<FileInfo> packageFiles)
        {
            foreach(FileInfo file in packageFiles)
            {
                try
                {
                    // Any exception from loading the file or from adding a repeated package name
                    // is caught, and the file is recorded in DoublePackages instead of stopping
                    // the loop.
                    Add(new PackageUtil(file));
                }
                catch
                {
                    mDoublePackages.Add(String.Format("{0} ({1})", file.Name, file.FullName));
                }
            }
        }
        private void BuildCollection(List<FileInfo> packageFiles, string projectName)
        {
            foreach (FileInfo file in packageFiles)
            {
                Add(new PackageUtil(file, projectName));
            }

        }
        private void BuildCollection(List<PackageUtil> packages)
        {
            foreach (PackageUtil p in packages)
            {
                Add(p);
            }
        }
        private void Add(PackageUtil package)
        {
            // Count before base.Add is the index the package will take; a package name already
            // present makes Dictionary.Add throw before the list changes.
            mLookup.Add(package.SsisPackage.Name, Count);
            base.Add(package);
        }

        public void SetVersion(Int32 versionMajor, Int32 versionMinor, string versionComments, bool resetVersionBuild)
        {
            foreach (PackageUtil package in this)
                package.SetVersion( versionMajor, versionMinor, versionComments, resetVersionBuild);
        }
        /// <summary>
        /// Same as the four-argument form with resetVersionBuild false; the two-argument form below
        /// also passes empty comments.
        /// </summary>
        public void SetVersion(Int32 versionMajor, Int32 versionMinor, string versionComments)
        {
            foreach (PackageUtil package in this)
                package.SetVersion(versionMajor, versionMinor, versionComments, false);
        }
        public void SetVersion(Int32 versionMajor, Int32 versionMinor)
        {
            foreach (PackageUtil package in this)
                package.SetVersion(versionMajor, versionMinor, String.Empty, false);
        }

        /// <summary>
        /// The same Variable object is handed to every package.
        /// </summary>
        public void CreateVariable(Variable var)
        {
            foreach (PackageUtil package in this)
                package.CreateVariable(var);
        }
        /// <summary>
        /// Defaults are a writable variable in the User namespace with no expression and an empty
        /// description.
        /// </summary>
        public void CreateVariable(string variableName, TypeCode dataType, object value)
        {
            foreach (PackageUtil package in this)
                package.CreateVariable(variableName, dataType, false, "User", value, false, string.Empty, string.Empty);
        }
        public void CreateVariable(string variableName, TypeCode dataType, bool readOnly, string variableNamespace, object value)
        {
            foreach (PackageUtil package in this)
                package.CreateVariable(variableName, dataType, readOnly, variableNamespace, value, false, string.Empty, string.Empty);
        }
        public void CreateVariable(string variableName, TypeCode dataType, bool readOnly, string variableNamespace, object value, bool evaluateAsExpression, string expression, string description)
        {
            foreach (PackageUtil package in this)
                package.CreateVariable(variableName, dataType, readOnly, variableNamespace, value, evaluateAsExpression, expression, description);
        }

        /// <summary>
        /// Each package is tested once. Example: with three packages of which two have the
        /// variable, both flags are set and the result is Some; if all three have it, All; if none,
        /// or the collection is empty, None.
        /// </summary>
        public AffectedScope VariableExists(string variableName, string variableNamespace)
        {
            bool any_true = false;
            bool any_false = false;

            foreach (PackageUtil package in this)
            {
                if (package.VariableExists(variableName, variableNamespace))
                    any_true = true;
                else
                    any_false = true;
            }
            if (any_true)
            {
                if (any_false)
                    return AffectedScope.Some;
            }

            if (any_true) return AffectedScope.All;

            return AffectedScope.None;
        }
        /// <summary>
        /// Same rule as above, but PackageUtil.VariableExists gets only the name, without a
        /// namespace.
        /// </summary>
        public AffectedScope VariableExists(string variableName)
        {
            bool any_true = false;
            bool any_false = false;

            foreach (PackageUtil package in this)
            {
                if (package.VariableExists(variableName))
                    any_true = true;
                else
                    any_false = true;
            }
            if (any_true)
            {
                if (any_false)
                    return AffectedScope.Some;
            }

            if (any_true)
                return AffectedScope.All;

            return AffectedScope.None;
        }
        public AffectedScope VariableExists(Variable variable)
        {
            return VariableExists(variable.Name, variable.Namespace);            
        }

        /// <summary>
        /// Only packages where the variable's qualified name exists are changed; the other
        /// overloads call DeleteVariable on every package without checking.
        /// </summary>
        public void DeleteVariable(Variable variable)
        {
            foreach (PackageUtil package in this)
                if (package.VariableExists(SsisHelper.GetQualifiedVariableName(variable)))
                    package.DeleteVariable(variable);
        }
        public void DeleteVariable(string variableName)
        {
            foreach (PackageUtil package in this)
                package.DeleteVariable(variableName);
        }
        public void DeleteVariable(string variableName, string variableNamespace)
        {
            foreach (PackageUtil package in this)
                package.DeleteVariable(variableName, variableNamespace);
        }

        public void ChangeVariable(Variable variable)
        {
            foreach (PackageUtil package in this)
                package.ChangeVariable(variable);
        }
        public void ChangeVariable(string variableName, TypeCode dataType, bool readOnly, string variableNamespace, object value, bool evaluateAsExpression, string expression, string description)
        {
            // PackageUtil.ChangeVariable takes readOnly and the namespace before the data type, so
            // the arguments are passed in that order.
            foreach (PackageUtil package in this)
                package.ChangeVariable(variableName, readOnly, variableNamespace, dataType, value, evaluateAsExpression, expression, description);
        }

        public void ChangeProperties(Dictionary<string, object> properties)
        {
            foreach (PackageUtil package in this)
                package.ChangeProperties(properties);
        }
   
        public void Reload()
        {
            // Packages that are not dirty keep their loaded state.
            foreach (PackageUtil package in this)
                if (package.IsDirty)
                    package.Reload();
        }

        public PackageUtil Lookup(string packageName)
        {
            int index = -1;

            // Names match exactly under the default string comparer; an unknown name gives null.
            if (mLookup.TryGetValue(packageName, out index))
                return this[index];

            return null;
        }

        /// <summary>
        /// Compares each package's copy of the variable with the copy from the previous package
        /// that had it, on data type, description, read-only flag, expression flag and expression,
        /// but not on value. Since each pair must match, all copies match when true is returned;
        /// with zero or one package holding the variable the result is true. The loop does not stop
        /// at the first difference.
        /// </summary>
        public bool IsVariableIdentical(string variableName)
        {
            Variable x = null;
            bool retval = true;

            foreach (PackageUtil package in this)
                if (package.VariableExists(variableName))
                {
                    var v = package.SsisPackage.Variables[variableName];
                    
                    if (x != null)
                    {
                        if (v.DataType != x.DataType) retval = false;
                        if (v.Description != x.Description) retval = false;
                        if (v.ReadOnly != x.ReadOnly) retval = false;
                        if (v.EvaluateAsExpression != x.EvaluateAsExpression) retval = false;
                        if (v.Expression != x.Expression) retval = false;
                    }
                    x = v;
                }
            return retval;
        }

        public List<DTSExecResult> Validate(string dtsConfigurationFile)
        {
            // One result per package, in list order, each validated against the same configuration
            // file.
            List<DTSExecResult> result = new List<DTSExecResult>();

            foreach (PackageUtil package in this)
                result.Add(package.Validate(dtsConfigurationFile));
            return result;
        }

        public List<string> GetPathes()
        {
            List<string> retval = new List<string>();

            // Returns the full file path of each package in list order, with no de-duplication.
            foreach (PackageUtil package in this)
                retval.Add(package.PackageFile.FullName);
            return retval;
        }

        public List<string> GetNames()
        {
            List<string> retval = new List<string>();
            foreach (PackageUtil package in this)
                retval.Add(package.SsisPackage.Name);
            return retval;
        }
        public List<string> GetValidateScript()
        {
            List<string> retval = new List<string>();
            foreach (PackageUtil package in this)
                retval.Add(package.GetValidateScript());
            return retval;
        }

        /// <summary>
        /// Merges variables from all packages, keeping the first one seen for each name and
        /// namespace pair, in order of first appearance; scanning the result list for each variable
        /// makes this quadratic in the number of variables.
        /// </summary>
        public List<Variable> GetVariables()
        {
            List<Variable> retval = new List<Variable>();
            bool exists;

            foreach(PackageUtil package in this)
            {
                foreach (Variable var in package.GetVariables())
                {
                    exists = false;
                    foreach (Variable v in retval)
                    {
                        if (var.Name == v.Name && var.Namespace == v.Namespace)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                        retval.Add(var);
                }
            }
            return retval;
        }
        /// <summary>
        /// Configurations are merged by Name only, keeping the first package's object for each
        /// name.
        /// </summary>
        public List<Configuration> GetConfigurations()
        {
            List<Configuration> retval = new List<Configuration>();
            bool exists;

            foreach (PackageUtil package in this)
            {
                foreach(Configuration config in package.GetConfigurations())
                {
                    exists = false;
                    foreach(Configuration c in retval)
                    {
                        if (config.Name == c.Name)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                        retval.Add(config);
                }
            }
            return retval;
        }
        public List<ConnectionManager> GetConnectionManagers()
        {
            return GetConnectionManagers(false);
        }
        /// <summary>
        /// oleDbOnly is passed to each package; connection managers are merged by Name, keeping the
        /// first one found.
        /// </summary>
        public List<ConnectionManager> GetConnectionManagers(Boolean oleDbOnly)
        {
            List<ConnectionManager> retval = new List<ConnectionManager>();
            bool exists;

            foreach (PackageUtil package in this)
            {
                foreach(ConnectionManager connmgr in package.GetConnectionManagers(oleDbOnly))
                {
                    exists = false;
                    foreach(ConnectionManager c in retval)
                    {
                        if (connmgr.Name == c.Name)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        retval.Add(connmgr);
                    }
                }
            }
            return retval;
        }

        public void DeleteConfiguration(string configurationName)
        {
            foreach (PackageUtil package in this)
                package.DeleteConfiguration(configurationName);
        }

        /// <summary>
        /// The same connection-manager name, property and expression are applied in each package.
        /// </summary>
        public void UpdateConnectionManagerExpression(string connectionManagerName, string propertyName, string expression)
        {

            foreach (PackageUtil package in this)
                package.UpdateConnectionManagerExpression(connectionManagerName, propertyName, expression);
        }


        /// <summary>
        /// Every package is saved, not only dirty ones.
        /// </summary>
        public void Save()
        {
            foreach (PackageUtil package in this)
                package.Save();
        }

    }
}
