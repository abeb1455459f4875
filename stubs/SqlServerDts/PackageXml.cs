// Stand-in for the SSIS package persistence: reads and writes SSIS 2005 .dtsx XML. What the model holds
// (package properties, variables, configurations, connections, property expressions) is written from the
// model; everything else in the file (tasks, data flows, other properties) is kept as it was read. See README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace Microsoft.SqlServer.Dts.Runtime
{
	internal static class PackageXml
	{
		const string NS = "www.microsoft.com/SqlServer/Dts";

		internal static Package Load(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(fileName);
			XmlElement root = doc.DocumentElement;
			if (root.LocalName != "Executable" || root.NamespaceURI != NS || !root.GetAttribute("ExecutableType", NS).StartsWith("MSDTS.Package"))
				throw new InvalidDataException(string.Format("The file '{0}' is not an SSIS package.", fileName));

			Package package = new Package();
			package.Xml = root;
			ReadContainer(root, package);
			Dictionary<string, string> props = Props(root);
			package.VersionMajor = Convert.ToInt32(Get(props, "VersionMajor", "0"));
			package.VersionMinor = Convert.ToInt32(Get(props, "VersionMinor", "0"));
			package.VersionBuild = Convert.ToInt32(Get(props, "VersionBuild", "0"));
			package.VersionComments = Get(props, "VersionComments", "");
			ReadExpressions(root, package);

			foreach (XmlElement e in Children(root, "Variable"))
			{
				props = Props(e);
				XmlElement valueElement = Children(e, "VariableValue")[0];
				TypeCode type = (TypeCode)Convert.ToInt32(valueElement.GetAttribute("DataType", NS));
				object value = type <= TypeCode.DBNull ? valueElement.InnerText : Convert.ChangeType(valueElement.InnerText, type, CultureInfo.InvariantCulture);
				Variable variable = package.Variables.Add(Get(props, "ObjectName", ""), Get(props, "ReadOnly", "0") != "0", Get(props, "Namespace", "User"), value);
				variable.EvaluateAsExpression = Get(props, "EvaluateAsExpression", "0") != "0";
				variable.Expression = Get(props, "Expression", "");
				variable.Description = Get(props, "Description", "");
			}
			foreach (XmlElement e in Children(root, "Configuration"))
			{
				props = Props(e);
				Configuration configuration = package.Configurations.Add();
				configuration.Name = Get(props, "ObjectName", "");
				configuration.Description = Get(props, "Description", "");
				configuration.ConfigurationType = (DTSConfigurationType)Convert.ToInt32(Get(props, "ConfigurationType", "1"));
				configuration.ConfigurationString = Get(props, "ConfigurationString", "");
				configuration.PackagePath = Get(props, "ConfigurationVariable", "");
			}
			foreach (XmlElement e in Children(root, "ConnectionManager"))
			{
				props = Props(e);
				ConnectionManager connection = new ConnectionManager();
				connection.Xml = e;
				connection.Name = Get(props, "ObjectName", "");
				connection.ID = Get(props, "DTSID", "");
				connection.Description = Get(props, "Description", "");
				connection.CreationName = Get(props, "CreationName", "");
				connection.ConnectionString = Get(Props(ConnectionData(e)), "ConnectionString", "");
				ReadExpressions(e, connection);
				package.Connections.Items.Add(connection);
			}
			ReadExecutables(root, package.Executables, package);
			return package;
		}

		static void ReadContainer(XmlElement e, DtsContainer container)
		{
			Dictionary<string, string> props = Props(e);
			container.Xml = e;
			container.Name = Get(props, "ObjectName", "");
			container.ID = Get(props, "DTSID", "");
			container.Description = Get(props, "Description", "");
		}

		static void ReadExecutables(XmlElement parent, Executables executables, Package package)
		{
			foreach (XmlElement e in Children(parent, "Executable"))
			{
				string type = e.GetAttribute("ExecutableType", NS);
				// Any other executable type, including the For Loop container, becomes a TaskHost
				// in this stub, while SSIS loads each container type as its own class.
				DtsContainer container = type == "STOCK:SEQUENCE" ? new Sequence()
					: type == "STOCK:FOREACHLOOP" ? (DtsContainer)new ForEachLoop() : new TaskHost();
				ReadContainer(e, container);
				if (container.Children != null)
					ReadExecutables(e, container.Children, package);
				XmlElement pipeline = (XmlElement)e.SelectSingleNode("*[local-name()='ObjectData']/pipeline");
				if (type.StartsWith("DTS.Pipeline") && pipeline != null)
					((TaskHost)container).InnerObject = new MainPipe(pipeline, package.Connections);
				executables.Items.Add(container);
			}
		}

		static void ReadExpressions(XmlElement e, DtsObject target)
		{
			foreach (XmlElement expression in Children(e, "PropertyExpression"))
				target.Expressions[expression.GetAttribute("Name", NS)] = expression.InnerText;
		}

		internal static void Save(string fileName, Package package)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root;
			if (package.Xml != null)
			{
				root = (XmlElement)doc.ImportNode(package.Xml, true);
			}
			else
			{
				root = doc.CreateElement("DTS", "Executable", NS);
				SetAttr(root, "ExecutableType", "MSDTS.Package.1");
			}
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			doc.AppendChild(root);
			foreach (string name in new string[] { "PropertyExpression", "Configuration", "ConnectionManager", "Variable", "Executable" })
				foreach (XmlElement e in Children(root, name))
					root.RemoveChild(e);

			SetProp(root, "ObjectName", package.Name);
			SetProp(root, "DTSID", package.ID);
			SetProp(root, "Description", package.Description);
			SetProp(root, "VersionMajor", package.VersionMajor.ToString(CultureInfo.InvariantCulture));
			SetProp(root, "VersionMinor", package.VersionMinor.ToString(CultureInfo.InvariantCulture));
			SetProp(root, "VersionBuild", package.VersionBuild.ToString(CultureInfo.InvariantCulture));
			SetProp(root, "VersionComments", package.VersionComments);
			WriteExpressions(root, package);

			foreach (Configuration configuration in package.Configurations.Items)
			{
				XmlElement e = (XmlElement)root.AppendChild(doc.CreateElement("DTS", "Configuration", NS));
				SetProp(e, "ConfigurationType", ((int)configuration.ConfigurationType).ToString(CultureInfo.InvariantCulture));
				SetProp(e, "ConfigurationString", configuration.ConfigurationString);
				SetProp(e, "ConfigurationVariable", configuration.PackagePath);
				SetProp(e, "ObjectName", configuration.Name);
				SetProp(e, "Description", configuration.Description);
			}
			foreach (ConnectionManager connection in package.Connections.Items)
			{
				XmlElement e = connection.Xml != null ? (XmlElement)doc.ImportNode(connection.Xml, true) : doc.CreateElement("DTS", "ConnectionManager", NS);
				root.AppendChild(e);
				foreach (XmlElement expression in Children(e, "PropertyExpression"))
					e.RemoveChild(expression);
				SetProp(e, "ObjectName", connection.Name);
				SetProp(e, "DTSID", connection.ID);
				SetProp(e, "Description", connection.Description);
				SetProp(e, "CreationName", connection.CreationName);
				SetProp(ConnectionData(e), "ConnectionString", connection.ConnectionString);
				WriteExpressions(e, connection);
			}
			foreach (Variable variable in package.Variables.Items)
			{
				if (variable.SystemVariable)
					continue;
				XmlElement e = (XmlElement)root.AppendChild(doc.CreateElement("DTS", "Variable", NS));
				SetProp(e, "Expression", variable.Expression);
				SetProp(e, "EvaluateAsExpression", variable.EvaluateAsExpression ? "1" : "0");
				SetProp(e, "Namespace", variable.Namespace);
				SetProp(e, "ReadOnly", variable.ReadOnly ? "1" : "0");
				SetProp(e, "ObjectName", variable.Name);
				SetProp(e, "Description", variable.Description);
				XmlElement value = (XmlElement)e.AppendChild(doc.CreateElement("DTS", "VariableValue", NS));
				SetAttr(value, "DataType", ((int)variable.DataType).ToString(CultureInfo.InvariantCulture));
				value.InnerText = Convert.ToString(variable.Value, CultureInfo.InvariantCulture);
			}
			foreach (DtsContainer container in package.Executables.Items)
				root.AppendChild(doc.ImportNode(container.Xml, true));
			doc.Save(fileName);
		}

		static void WriteExpressions(XmlElement e, DtsObject source)
		{
			foreach (KeyValuePair<string, string> expression in source.Expressions)
			{
				XmlElement x = (XmlElement)e.AppendChild(e.OwnerDocument.CreateElement("DTS", "PropertyExpression", NS));
				SetAttr(x, "Name", expression.Key);
				x.InnerText = expression.Value;
			}
		}

		/// <summary>The inner element that holds a connection manager's connection string; made when missing.</summary>
		static XmlElement ConnectionData(XmlElement e)
		{
			List<XmlElement> data = Children(e, "ObjectData");
			XmlElement objectData = data.Count > 0 ? data[0] : (XmlElement)e.AppendChild(e.OwnerDocument.CreateElement("DTS", "ObjectData", NS));
			data = Children(objectData, "ConnectionManager");
			return data.Count > 0 ? data[0] : (XmlElement)objectData.AppendChild(e.OwnerDocument.CreateElement("DTS", "ConnectionManager", NS));
		}

		static List<XmlElement> Children(XmlElement e, string name)
		{
			List<XmlElement> children = new List<XmlElement>();
			foreach (XmlNode child in e.ChildNodes)
				if (child is XmlElement && child.LocalName == name && child.NamespaceURI == NS)
					children.Add((XmlElement)child);
			return children;
		}

		static Dictionary<string, string> Props(XmlElement e)
		{
			Dictionary<string, string> props = new Dictionary<string, string>();
			foreach (XmlElement p in Children(e, "Property"))
				props[p.GetAttribute("Name", NS)] = p.InnerText;
			return props;
		}

		static string Get(Dictionary<string, string> props, string name, string missing)
		{
			string value;
			return props.TryGetValue(name, out value) ? value : missing;
		}

		static void SetAttr(XmlElement e, string name, string value)
		{
			e.SetAttributeNode(e.OwnerDocument.CreateAttribute("DTS", name, NS)).Value = value;
		}

		static void SetProp(XmlElement e, string name, string value)
		{
			foreach (XmlElement p in Children(e, "Property"))
				if (p.GetAttribute("Name", NS) == name)
				{
					p.InnerText = value ?? "";
					return;
				}
			XmlElement property = (XmlElement)e.AppendChild(e.OwnerDocument.CreateElement("DTS", "Property", NS));
			SetAttr(property, "Name", name);
			property.InnerText = value ?? "";
		}
	}
}
