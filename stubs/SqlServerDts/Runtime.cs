// Stand-in for the SSIS runtime object model (Microsoft.SqlServer.Dts.Runtime), which cannot be had here.
// Only the members the tool calls; packages are read from and written to .dtsx XML (PackageXml.cs), and
// Validate/Execute are a plain walker over the package (Package.cs), not the SSIS engine. See README.
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace Microsoft.SqlServer.Dts.Runtime
{
	public enum DTSExecResult { Success, Failure, Completion, Canceled }
	public enum DTSExecStatus { None, Validating, Executing, Suspended, Completed, Abend }
	public enum DTSConfigurationType { ConfigFile = 1, EnvVariable = 2, RegEntry = 3, ParentVariable = 4, SqlServer = 5 }

	/// <summary>Base of every runtime object: its properties, their expressions and the XML it was read from.</summary>
	public class DtsObject
	{
		internal readonly Dictionary<string, string> Expressions = new Dictionary<string, string>();
		internal System.Xml.XmlElement Xml;

		public DtsProperties Properties { get { return new DtsProperties(this); } }
	}

	public abstract class Executable : DtsObject { }

	public class DtsContainer : Executable
	{
		public string Name { get; set; }
		public string ID { get; set; }
		public string Description { get; set; }

		/// <summary>The child executables of a container; null for a task.</summary>
		internal virtual Executables Children { get { return null; } }

		public override string ToString() { return Name; }

		internal static string NewID() { return "{" + Guid.NewGuid().ToString().ToUpper() + "}"; }
	}

	public class Sequence : DtsContainer
	{
		readonly Executables executables = new Executables();
		public Executables Executables { get { return executables; } }
		internal override Executables Children { get { return executables; } }
	}

	public class ForEachLoop : DtsContainer
	{
		readonly Executables executables = new Executables();
		public Executables Executables { get { return executables; } }
		internal override Executables Children { get { return executables; } }
	}

	public class TaskHost : DtsContainer
	{
		public object InnerObject { get; internal set; }
	}

	public class Variable : DtsObject
	{
		object value;

		internal Variable(string name, bool readOnly, string nameSpace, object value)
		{
			Name = name;
			ReadOnly = readOnly;
			Namespace = nameSpace;
			TypeCode type = value == null ? TypeCode.Object : Type.GetTypeCode(value.GetType());
			DataType = type == TypeCode.DBNull ? TypeCode.Object : type;
			this.value = value;
			Expression = "";
			Description = "";
		}

		public string Name { get; set; }
		public string Namespace { get; internal set; }
		public string QualifiedName { get { return Namespace + "::" + Name; } }
		public TypeCode DataType { get; private set; }
		public bool ReadOnly { get; set; }
		public bool EvaluateAsExpression { get; set; }
		public string Expression { get; set; }
		public string Description { get; set; }
		public bool SystemVariable { get { return Namespace == "System"; } }

		/// <summary>The name, as lists that show variables read it.</summary>
		public override string ToString() { return Name; }

		/// <summary>A value keeps the variable's data type: it is converted, and one that cannot convert throws.</summary>
		public object Value
		{
			get { return value; }
			set { this.value = (DataType == TypeCode.Object || value == null) ? value : Convert.ChangeType(value, DataType); }
		}
	}

	public class Configuration : DtsObject
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public DTSConfigurationType ConfigurationType { get; set; }
		public string ConfigurationString { get; set; }
		public string PackagePath { get; set; }
	}

	public class ConnectionManager : DtsObject, IDTSConnectionManager90
	{
		public string Name { get; set; }
		public string ID { get; set; }
		public string Description { get; set; }
		public string CreationName { get; internal set; }
		public string ConnectionString { get; set; }
	}

	/// <summary>Loads and saves packages as .dtsx files.</summary>
	public class Application
	{
		public Package LoadPackage(string fileName, IDTSEvents events)
		{
			return PackageXml.Load(fileName);
		}

		public void SaveToXml(string fileName, Package package, IDTSEvents events)
		{
			PackageXml.Save(fileName, package);
		}
	}

	public interface IDTSBreakpointSite
	{
		void ResumeExecution();
	}

	public class BreakpointTarget
	{
		public object Owner { get; internal set; }
	}

	/// <summary>The sink of the events that Validate and Execute raise.</summary>
	public interface IDTSEvents
	{
		void OnWarning(DtsObject source, int warningCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError);
		bool OnError(DtsObject source, int errorCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError);
		void OnInformation(DtsObject source, int informationCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError, ref bool fireAgain);
		void OnBreakpointHit(IDTSBreakpointSite breakpointSite, BreakpointTarget breakpointTarget);
		void OnCustomEvent(TaskHost taskHost, string eventName, string eventText, ref object[] arguments, string subComponent, ref bool fireAgain);
		void OnExecutionStatusChanged(Executable exec, DTSExecStatus newStatus, ref bool fireAgain);
		void OnProgress(TaskHost taskHost, string progressDescription, int percentComplete, int progressCountLow, int progressCountHigh, string subComponent, ref bool fireAgain);
		void OnPostExecute(Executable exec, ref bool fireAgain);
		void OnPostValidate(Executable exec, ref bool fireAgain);
		void OnPreExecute(Executable exec, ref bool fireAgain);
		void OnPreValidate(Executable exec, ref bool fireAgain);
		bool OnQueryCancel();
		void OnTaskFailed(TaskHost taskHost);
		void OnVariableValueChanged(DtsContainer DtsContainer, Variable variable, ref bool fireAgain);
	}
}

namespace Microsoft.SqlServer.Dts.Runtime.Wrapper
{
	/// <summary>A connection manager as script code sees it.</summary>
	public interface IDTSConnectionManager90 { }
}

namespace Microsoft.SqlServer.Dts.Tasks.ScriptTask
{
	/// <summary>The script task; only its type is named by the tool.</summary>
	public class ScriptTask { }
}
