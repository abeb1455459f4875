/*
 * Keeps an ordered list of configuration items for package variables, a key-to-position lookup for
 * those items, and a variable collection, and reads or writes them as a DTSConfiguration XML file.
 * Items come from a package's non-System variables, from single variables, or from Load, and each
 * Add path updates the list, the lookup and the variable collection together. Deleting an item
 * shifts later lookup positions down so they stay aligned with the list. Save writes items in list
 * order, and AddConfigToPackage numbers package configurations by that same order.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.SqlServer.Dts.Runtime;

namespace SsisTools.VdtExec.Components
{
    public class DtsConfig
    {
        private string mFilepath = null;
        /// <summary>
        /// Set by DeleteConfigurationItem; the Add, Load and Save paths leave it unchanged.
        /// </summary>
        private bool mIsDirty = false;
        private VariableCollectionUtil mVariables = null;
        private List<ConfigurationItem> mConfigurationItem = new List<ConfigurationItem>();
        /// <summary>
        /// Keys are "Namespace::VariableName" and values are list positions; removing an item
        /// moves the stored indexes of later items back by one.
        /// </summary>
        private Dictionary<string, int> mConfigurationItemLookup = new Dictionary<string, int>();

        public DtsConfig(string filename, string packageName)
        {
            mFilepath = filename;
            mVariables = new VariableCollectionUtil(packageName);
        }
        public DtsConfig(string filename, Package package)
        {
            mFilepath = filename;
            this.Package = package;
        }

        public bool IsDirty
        {
            get { return mIsDirty; }
            set { mIsDirty = value; }
        }

        public String Filename
        {
            get { return mFilepath; }
            set { mFilepath = value; }
        }


        public ConfigurationItem getConfigurationItem(int index)
        {
            if (index >= 0 && mConfigurationItem.Count > index)
                return mConfigurationItem[index];

            return null;
        }
        /// <summary>
        /// The argument is looked up as a full key such as User::Count, not a bare variable name;
        /// an unknown key gives null.
        /// </summary>
        public ConfigurationItem getConfigurationItem(string variableName)
        {
            if (mConfigurationItemLookup.ContainsKey(variableName))
                return getConfigurationItem(mConfigurationItemLookup[variableName]);

            return null;
        }
        /// <summary>
        /// Updates both the item and the same-named variable in the variable collection; the index
        /// must be in range, as getConfigurationItem returns null for any other.
        /// </summary>
        public void ChangeConfigurationItemValue(int index, object value)
        {
            ConfigurationItem c = getConfigurationItem(index);    
            c.Value = value;
            Variable variable = mVariables.Variables[c.VariableName];
            variable.Value = value;
        }

        public void DeleteConfigurationItem(int index)
        {
            if (index >= 0 && mConfigurationItem.Count > index)
            {
                ConfigurationItem c = getConfigurationItem(index);
                mConfigurationItem.Remove(c);
                mConfigurationItemLookup.Remove(c.Namespace + "::" + c.VariableName);
                // Keys are copied first so stored positions can be changed during the loop.
                // Example: with items at 0, 1 and 2, deleting 1 moves the former item 2 into list
                // slot 1, so its stored 2 becomes 1.
                foreach (string key in new List<string>(mConfigurationItemLookup.Keys))
                    if (mConfigurationItemLookup[key] > index)
                        mConfigurationItemLookup[key]--;
                mVariables.Variables.Remove(c.VariableName);
                mIsDirty = true;
            }
        }

        public List<ConfigurationItem> Configurations
        {
            get { return mConfigurationItem; }
        }
        public Variables Variables
        {
            get { return mVariables.Variables; }
            // Replaces only the variable collection; the configuration items and the lookup keep
            // their contents.
            set { mVariables = new VariableCollectionUtil(value); }
        }
        public Package Package
        {
            // Rebuilds everything from the package: the item list and lookup are emptied, then
            // each variable outside the System namespace goes through Add(Variable), so its path
            // is generated.
            set
            {
                mVariables = new VariableCollectionUtil(value);

                mConfigurationItem.Clear();
                mConfigurationItemLookup.Clear();
                foreach (Variable variable in value.Variables)
                {
                    if (variable.Namespace != "System")
                    {
                        Add(variable);
                    }
                }
            }
        }

        /// <summary>
        /// The lookup dictionary is cleared too, so an item with a key that was present before
        /// Clear can be added again.
        /// </summary>
        public void Clear()
        {
            mVariables = new VariableCollectionUtil("");
            mConfigurationItem.Clear();
            mConfigurationItemLookup.Clear();
        }
        public void AddConfigToPackage(PackageUtil package)
        {            
            // Configurations are named 0, 1, 2 and so on in list order, so names follow the item
            // positions at the time of the call.
            Int32 position = 0;

            foreach (ConfigurationItem c in mConfigurationItem)
            {
                package.AddConfiguration(Convert.ToString(position++), c.ConfigurationType, c.VariableName, c.PackagePath);
            }
        }

        /// <summary>
        /// Namespace and VariableName are assigned before PackagePath because the GENERATE sentinel
        /// builds the path from them.
        /// </summary>
        public void Add(Variable var)
        {
            ConfigurationItem item = new ConfigurationItem();

            item.ConfiguredType = "Property";
            item.Namespace = var.Namespace;
            item.VariableName = var.Name;
            item.Value = var.Value;
            item.ValueType = var.DataType.ToString();
            item.PackagePath = ConfigurationItem.GENERATE;

            mVariables.Add(var);
            this.Add(item);
        }
        public void Add(ConfigurationItem item)
        {
            // The position stored is the count before adding, which is the index the item will
            // take; Dictionary.Add throws ArgumentException for a key already present, before the
            // list is touched.
            mConfigurationItemLookup.Add(item.Namespace + "::" + item.VariableName, mConfigurationItem.Count);
            mConfigurationItem.Add(item);

            mVariables.Add(item.VariableName, false, item.Namespace, item.Value);
        }
        public void Add(String variableName, bool variableReadOnly, String variableNamespace, Object variableValue)
        {
            Variable var = mVariables.Add(variableName, variableReadOnly, variableNamespace, variableValue);
            this.Add(var);
        }

        /// <summary>
        /// Copies each non-System variable's value onto writable package variables with the same
        /// name and the same runtime type of Variable object; the namespace is not compared, and
        /// read-only package variables are left as they are.
        /// </summary>
        public void SetVariables(Package package)
        {
            foreach (Variable variable in mVariables.Variables)
            {
                if (variable.Namespace == "System")
                    continue;

                foreach (Variable packageVar in package.Variables)
                {
                    if (packageVar.ReadOnly)
                        continue;

                    if (packageVar.Name == variable.Name
                        && packageVar.GetType() == variable.GetType())
                    {
                        packageVar.Value = variable.Value;
                        continue;
                    }
                }
            }
        }

        public void Save()
        {
            try
            {
                XmlNode node = null;
                XmlDocument doc = new XmlDocument();
                // The declaration is appended first, so from here on doc.LastChild is the
                // DTSConfiguration root and doc.LastChild.LastChild is its newest child.
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("DTSConfiguration"));
                doc.LastChild.AppendChild(doc.CreateElement("DTSConfigurationHeading"));
                node = doc.LastChild.LastChild.AppendChild(doc.CreateElement("DTSConfigurationFileInfo"));
                node.Attributes.Append(doc.CreateAttribute("GeneratedBy")).Value = System.Environment.GetEnvironmentVariable("Userdomain") + "\\" + System.Environment.GetEnvironmentVariable("Username");
                node.Attributes.Append(doc.CreateAttribute("GeneratedFromPackageName")).Value = mVariables.Package.Name;
                node.Attributes.Append(doc.CreateAttribute("GeneratedFromPackageID")).Value = mVariables.Package.ID;
                node.Attributes.Append(doc.CreateAttribute("GeneratedDate")).Value = String.Format("{0}", DateTime.Now);

                foreach (ConfigurationItem c in mConfigurationItem)
                {
                    // Each item becomes a Configuration element with ConfiguredType, Path and
                    // ValueType attributes and a ConfiguredValue child holding the value text.
                    node = doc.LastChild.AppendChild(doc.CreateElement("Configuration"));
                    node.Attributes.Append(doc.CreateAttribute("ConfiguredType")).Value = c.ConfiguredType;
                    node.Attributes.Append(doc.CreateAttribute("Path")).Value = c.PackagePath;
                    node.Attributes.Append(doc.CreateAttribute("ValueType")).Value = c.ValueType;
                    node = doc.LastChild.LastChild.AppendChild(doc.CreateElement("ConfiguredValue"));
                    // A null item value is written as empty text.
                    node = doc.LastChild.LastChild.LastChild.AppendChild(doc.CreateTextNode(Convert.ToString(c.Value)));
                }

                doc.Save(mFilepath);
            }
            catch (Exception e)
            {
                // Any failure is written to the console and then rethrown unchanged to the caller.
                Console.WriteLine(e.ToString());
                throw;
            }
        }
        public void Load()
        {
            StreamReader inf = null;
            try
            {
                inf = new StreamReader(mFilepath);

                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources such as DTDs referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(inf);

                XmlNode root = doc.DocumentElement;

                // Only direct children named Configuration are read; the heading and other nodes
                // are skipped. Loaded items are appended to any already held, so a duplicate
                // Namespace::VariableName key makes Add throw.
                foreach (XmlNode child in root.ChildNodes)
                {
                    if (child.Name == "Configuration")
                    {
                        ConfigurationItem ci = new ConfigurationItem();
                        // The value is the text of the first child, normally ConfiguredValue, and
                        // is kept as a string whatever ValueType says.
                        ci.Value = child.FirstChild.InnerText;

                        foreach (XmlNode val in child.Attributes)
                        {
                            // Setting PackagePath also parses the namespace and variable name out
                            // of the path, which Add needs to form the lookup key; other
                            // attributes are ignored.
                            if (val.Name == "ConfiguredType")
                                ci.ConfiguredType = val.Value;
                            else if (val.Name == "Path")
                                ci.PackagePath = val.Value;
                            else if (val.Name == "ValueType")
                                ci.ValueType = val.Value;
                        }

                        Add(ci);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
            finally
            {
                // inf stays null if opening the file failed, so the reader is closed only when it
                // was created.
                if (inf != null)
                    inf.Close();
            }

        }
        /// <summary>
        /// Prints a node, its following siblings and, depth first, all their descendants, adding
        /// two spaces of indent per level; only element and text nodes are printed, but the
        /// children of every node are visited. A null node prints nothing.
        /// </summary>
        public void dump(XmlNode xml, String indent)
        {
            XmlNode node = xml;

            if (xml != null)
            {
                do
                {
                    switch (node.NodeType)
                    {
                        case XmlNodeType.Element:
                            Console.WriteLine(@"{0}Name:{1}, Nodetype:{2}, Value:{3}, Attibutes:{4}", indent, node.Name, node.NodeType, node.Value, GetAttributes(node));
                            break;
                        case XmlNodeType.Text:
                            Console.WriteLine(@"{0}Name:{1}, Nodetype:{2}, Value:{3}", indent, node.Name, node.NodeType, node.Value);
                            break;
                    }
                    this.dump(node.FirstChild, indent + "  ");

                    node = node.NextSibling;
                } while (node != null);
            }
        }
  
        /// <summary>
        /// Returns name=value pairs each followed by a comma, e.g. a=1,b=2, for two attributes, or
        /// an empty string when there are none.
        /// </summary>
        private string GetAttributes(XmlNode xmlNode)
        {
            StringBuilder s = new StringBuilder();

            if (xmlNode.Attributes.Count > 0)
            {
                foreach(XmlAttribute attribute in xmlNode.Attributes)
                {
                    s.AppendFormat("{0}={1},", attribute.Name, attribute.Value);
                }
            }

            return s.ToString();
        }
    }
}
