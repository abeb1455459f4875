/*
 * Holds one configuration entry for a package variable: its configuration type, configured type,
 * value, value type, and the package path that addresses the variable's Value property. The
 * PackagePath setter keeps the path in step with the namespace and variable name, either by
 * building the path from them or by parsing them out of it.
 */
using System;
using Microsoft.SqlServer.Dts.Runtime;

namespace SsisTools.VdtExec.Components
{
    public class ConfigurationItem
    {
        /// <summary>
        /// Sentinel for PackagePath: assigning it builds the path from the current Namespace and
        /// VariableName, so both must be set before it.
        /// </summary>
        public const string GENERATE = @"<GENERATE>";

        string mConfiguredType = null;
        string mPackagePath = null;
        string mValueType = null;
        Object mValue = null;
        String mVariableName = null;
        String mNamespace = null;
        DTSConfigurationType mConfigurationType;

        public ConfigurationItem()
        {
            mConfigurationType = DTSConfigurationType.ConfigFile;
        }

        public DTSConfigurationType ConfigurationType
        {
            get { return mConfigurationType; }
            set { mConfigurationType = value; }
        }
        public string ConfiguredType
        {
            get { return mConfiguredType; }
            set { mConfiguredType = value; }
        }
        public string PackagePath
        {
            get { return mPackagePath; }
            set
            {
                if (value == GENERATE)
                {
                    mPackagePath = String.Format(@"\Package.Variables[{0}::{1}].Properties[Value]", mNamespace, mVariableName);
                }
                else
                {
                    mPackagePath = value;
                    // Example: \Package.Variables[User::Count].Properties[Value] is cut down to
                    // User::Count, giving namespace User and name Count; a path with no '[' or no
                    // '::' throws on the indexing.
                    string[] nameParts = mPackagePath.Split('[')[1].Split(']')[0].Split(new string[] { "::" }, StringSplitOptions.None);
                    mNamespace = nameParts[0];
                    mVariableName = nameParts[1];
                }
            }
        }
        public string ValueType
        {
            get { return mValueType; }
            set { mValueType = value; }
        }
        public Object Value
        {
            get { return mValue; }
            set { mValue = value; }
        }
        public String Namespace
        {
            get { return mNamespace; }
            set { mNamespace = value; }
        }
        public String VariableName
        {
            get { return mVariableName; }
            set { mVariableName = value; }
        }


    }
}
