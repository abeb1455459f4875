// Stand-in for the SSIS package (Microsoft.SqlServer.Dts.Runtime.Package), which cannot be had here.
// Validate and Execute are not the SSIS engine: a plain walker over the package's executables that raises
// the events the tool listens to, with results computed from the package. See README.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace Microsoft.SqlServer.Dts.Runtime
{
	public class Package : DtsContainer
	{
		readonly Executables executables = new Executables();
		readonly Variables variables = new Variables();
		readonly Configurations configurations = new Configurations();
		readonly Connections connections = new Connections();

		public Package()
		{
			ID = NewID();
			Name = "Package";
			Description = "";
			VersionComments = "";
			variables.Add("PackageName", true, "System", "");
			variables.Add("PackageID", true, "System", "");
			variables.Add("MachineName", true, "System", Environment.MachineName);
			variables.Add("UserName", true, "System", Environment.UserName);
			variables.Add("StartTime", true, "System", DateTime.MinValue);
		}

		public Executables Executables { get { return executables; } }
		public Variables Variables { get { return variables; } }
		public Configurations Configurations { get { return configurations; } }
		public Connections Connections { get { return connections; } }
		public int VersionMajor { get; set; }
		public int VersionMinor { get; set; }
		public int VersionBuild { get; set; }
		public string VersionComments { get; set; }
		/// <summary>Milliseconds taken by the last Execute.</summary>
		public long ExecutionDuration { get; private set; }

		internal override Executables Children { get { return executables; } }

		public void RegenerateID()
		{
			ID = NewID();
		}

		/// <summary>
		/// Sets each target that a .dtsconfig names: \Package.Properties[P],
		/// \Package.Variables[NS::Name].Properties[P] or \Package.Connections[Name].Properties[P].
		/// A path to nothing is skipped.
		/// </summary>
		public void ImportConfigurationFile(string str)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(str);
			foreach (XmlElement item in doc.DocumentElement.SelectNodes("Configuration"))
			{
				Match path = Regex.Match(item.GetAttribute("Path"), @"^\\Package(?:\.(Variables|Connections)\[(.*?)\])?\.Properties\[(.*?)\]$");
				if (!path.Success)
					continue;
				DtsObject target = !path.Groups[1].Success ? this
					: path.Groups[1].Value == "Variables" ? (DtsObject)variables.Find(path.Groups[2].Value)
					: connections.Find(path.Groups[2].Value);
				DtsProperty property = target == null ? null : target.Properties.Find(path.Groups[3].Value);
				if (property != null)
					property.SetValue(target, item.SelectSingleNode("ConfiguredValue").InnerText);
			}
		}

		/// <summary>
		/// Walks the package and every executable in it. Warns of each ConfigFile configuration whose file is
		/// missing, reports an error for each connection without a connection string, and Failure if any.
		/// </summary>
		public DTSExecResult Validate(Connections connections, Variables variables, IDTSEvents events, object log)
		{
			bool fireAgain = true;
			bool failed = false;
			events.OnPreValidate(this, ref fireAgain);
			foreach (Configuration configuration in configurations.Items)
				if (configuration.ConfigurationType == DTSConfigurationType.ConfigFile && !File.Exists(configuration.ConfigurationString))
					events.OnWarning(this, 0, "", string.Format("The configuration file \"{0}\" of configuration \"{1}\" cannot be found.", configuration.ConfigurationString, configuration.Name), "", 0, "");
			foreach (ConnectionManager connection in connections.Items)
				if (string.IsNullOrEmpty(connection.ConnectionString))
				{
					failed = true;
					events.OnError(this, 0, connection.Name, string.Format("The connection manager \"{0}\" has no connection string.", connection.Name), "", 0, "");
				}
			ValidateExecutables(executables, events);
			events.OnPostValidate(this, ref fireAgain);
			return failed ? DTSExecResult.Failure : DTSExecResult.Success;
		}

		static void ValidateExecutables(Executables executables, IDTSEvents events)
		{
			bool fireAgain = true;
			foreach (DtsContainer container in executables.Items)
			{
				events.OnPreValidate(container, ref fireAgain);
				MainPipe pipe = DataFlow(container);
				if (pipe != null)
					events.OnInformation(container, 0, container.Name, string.Format("Validation of data flow \"{0}\" with {1} component(s) done.", container.Name, pipe.ComponentMetaDataCollection.Count), "", 0, "", ref fireAgain);
				if (container.Children != null)
					ValidateExecutables(container.Children, events);
				events.OnPostValidate(container, ref fireAgain);
			}
		}

		/// <summary>
		/// Validates, then, unless that failed, runs each executable in order; a data flow reports the
		/// progress of each of its components.
		/// </summary>
		public DTSExecResult Execute(Connections connections, Variables variables, IDTSEvents events, object log, object transaction)
		{
			Stopwatch watch = Stopwatch.StartNew();
			DTSExecResult result = Validate(connections, variables, events, log);
			if (result == DTSExecResult.Success)
			{
				this.variables["System::PackageName"].Value = Name;
				this.variables["System::PackageID"].Value = ID;
				this.variables["System::StartTime"].Value = DateTime.Now;
				Run(this, events);
			}
			ExecutionDuration = watch.ElapsedMilliseconds;
			return result;
		}

		/// <summary>The pipeline of a data flow task; null for any other executable.</summary>
		static MainPipe DataFlow(DtsContainer container)
		{
			return container is TaskHost ? ((TaskHost)container).InnerObject as MainPipe : null;
		}

		static void Run(DtsContainer container, IDTSEvents events)
		{
			bool fireAgain = true;
			events.OnPreExecute(container, ref fireAgain);
			MainPipe pipe = DataFlow(container);
			if (pipe != null)
			{
				int done = 0;
				int count = pipe.ComponentMetaDataCollection.Count;
				foreach (IDTSComponentMetaData90 component in pipe.ComponentMetaDataCollection)
				{
					done++;
					events.OnProgress((TaskHost)container, "Component done", done * 100 / count, done, 0, component.Name, ref fireAgain);
				}
			}
			if (container.Children != null)
				foreach (DtsContainer child in container.Children.Items)
					Run(child, events);
			events.OnPostExecute(container, ref fireAgain);
		}
	}
}
