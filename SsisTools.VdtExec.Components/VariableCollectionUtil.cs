using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Runtime;

namespace SsisTools.VdtExec.Components 
{
    /// <summary>
    /// Wraps a package's variable collection and tracks the names already added, to avoid
    /// duplicates.
    /// </summary>
    public class VariableCollectionUtil 
	{
		// State
		private Variables mVars;
		private Package mPackage;

		/// <summary>
		/// Returns the Package object that holds the variable collection.
		/// </summary>
		public Package Package {
			get {return mPackage;}
		}

		public Variables Variables {
			get {return mVars;}
		}

		/// <summary>
		/// Add checks names against this list; the collection is not searched directly.
		/// </summary>
		private List<string> mVariablenames = new List<string>();

		/// <summary>
		/// Constructs this class after first creating a new, empty Package object with the passed name.
		/// A generated name is used when the passed name is empty.
		/// </summary>
		public VariableCollectionUtil(string packageName) {
			mPackage = new Package();
			if (packageName.Length == 0){
				// Example: a call at 14:05:09 on 3 March 2024 gives "Generated_20240303140509".
				packageName = string.Format("Generated_{0:yyyyMMddHHmmss}", System.DateTime.Now);
			}
			mPackage.Name = packageName;
			mVars = mPackage.Variables;
		}
		/// <summary>
		/// Constructs this class on the passed package, using its variables.
		/// This is used when the VariableCollectionUtil object is initialized with a Package object.
		/// </summary>
		public VariableCollectionUtil(Package package) {
			mPackage = package;
			mVars = mPackage.Variables;
			foreach (Variable var in mVars){
				mVariablenames.Add(var.Name);
			}
		}
		/// <summary>
		/// Constructs this class after first creating a new Package object and copying into it
		/// all non-system variables of the passed variables.
		/// </summary>
		public VariableCollectionUtil(Variables vars) {
			mPackage = new Package();
			mVars = mPackage.Variables;
			DeepCopy(vars);
		}

		private Variables DeepCopy(Variables vars){
			foreach (Variable var in vars){
				// System variables are left out, because the new package already has its own.
				if (var.Namespace.CompareTo("System")!= 0){
                        mVariablenames.Add(var.Name);
                        mVars.Add(var.Name, var.ReadOnly, var.Namespace, var.Value);
                    
				}
			}
			return mVars;
		}

		/// <summary>
		/// Compares the passed in variables with those of the current Package object. Returns a
		/// list of the non-system variables whose values differ, with the new and the old value.
		/// </summary>
		/// <param name="vars">Variables object to compare with</param>
		/// <returns>System.Collections.Generic.List object containing one entry for each changed variable</returns>
		public List<string> Compare(Variables vars){
			List<string> changes = new List<string>();
			try{
				foreach (Variable var in mVars){
                    // Values are compared as strings, and only names found in both collections are
                    // compared.
                    if ( var.Namespace.CompareTo("System")!= 0 && vars.Contains(var.Name) && string.Compare(System.Convert.ToString(var.Value), System.Convert.ToString(vars[var.Name].Value)) != 0 ) {                            
						changes.Add(string.Format("{0} = {1} [old:{2}]",var.QualifiedName,vars[var.Name].Value, var.Value ));
					}
				}
			}catch{}
			return changes;
		}

		/// <summary>
		///  Adds a copy of the passed variable to the variable collection of this package.
		/// </summary>
		/// <param name="var">Variable object to be added to the Variables collection of this package</param>
		/// <returns>Returns the instance of the Variable added, or null when it was not added</returns>
		public Variable Add(Variable var){
            return Add(var.Name, var.ReadOnly, var.Namespace, var.Value);
		}

        public Variable Add(string varName, bool varReadOnly, string varNamespace, object varValue)
        {
            Variable var = null;
            // Names already present and System variables are skipped, and null is returned.
            if (!mVariablenames.Contains(varName) && varNamespace != "System")
            {
                try
                {
                    var = mVars.Add(varName, varReadOnly, varNamespace, varValue);
                    mVariablenames.Add(varName);
                }
                catch { }
            }
            return var;
        }

    }
}
