// Stand-in for the SSIS data flow metadata (Microsoft.SqlServer.Dts.Pipeline.Wrapper), which cannot be had
// here: the components of a data flow as read from the pipeline XML of a .dtsx, with the members the tool
// reads. Also the script component base types (Microsoft.SqlServer.Dts.Pipeline) that generated script code
// inherits and calls. See README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace Microsoft.SqlServer.Dts.Pipeline.Wrapper
{
	/// <summary>Bit 1 marks sources, bit 2 destinations, bit 4 transformations.</summary>
	[Flags]
	public enum DTSObjectType { OT_NOTYPE = 0, OT_SOURCE = 1, OT_DESTINATION = 2, OT_TRANSFORMATION = 4, OT_CUSTOMPROPERTY = 8 }

	public static class DTSComponentType
	{
		public const DTSObjectType DTSObjectTypeAdapter = DTSObjectType.OT_SOURCE;
		public const DTSObjectType DTSObjectTypeDestination = DTSObjectType.OT_DESTINATION;
		public const DTSObjectType DTSObjectTypePipeline = DTSObjectType.OT_TRANSFORMATION;
	}

	public enum DTSUsageType { UT_READONLY, UT_READWRITE, UT_IGNORED }

	/// <summary>
	/// Here the members count up from 0 in the order written, so DT_I4 is 11. In SSIS the values
	/// follow the OLE DB type codes (DT_I4 is 3, DT_WSTR 130), and there are more types, such as
	/// DT_DBDATE and DT_FILETIME.
	/// </summary>
	public enum DataType
	{
		DT_EMPTY, DT_NULL, DT_BOOL, DT_BYTES, DT_CY, DT_DATE, DT_DBTIMESTAMP, DT_DECIMAL, DT_GUID, DT_I1, DT_I2, DT_I4, DT_I8,
		DT_IMAGE, DT_NTEXT, DT_NUMERIC, DT_R4, DT_R8, DT_STR, DT_TEXT, DT_UI1, DT_UI2, DT_UI4, DT_UI8, DT_WSTR
	}

	public class PipelineObject
	{
		public int ID { get; internal set; }
		public string Name { get; internal set; }

		internal virtual void Read(XmlElement e)
		{
			ID = Convert.ToInt32(e.GetAttribute("id"));
			Name = e.GetAttribute("name");
		}
	}

	/// <summary>The items of one kind, by position, by name or by ID.</summary>
	public class PipelineObjects<T> : IEnumerable where T : PipelineObject, new()
	{
		internal readonly List<T> Items = new List<T>();

		public int Count { get { return Items.Count; } }
		public T this[int index] { get { return Items[index]; } }
		/// <summary>
		/// A name or ID that matches nothing gives null in this stub, while the SSIS collections
		/// throw.
		/// </summary>
		public T this[string name] { get { return Items.Find(delegate(T item) { return item.Name == name; }); } }

		public T GetObjectByID(int id)
		{
			return Items.Find(delegate(T item) { return item.ID == id; });
		}

		public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }

		internal List<T> Read(XmlElement parent, string path)
		{
			foreach (XmlElement e in parent.SelectNodes(path))
			{
				T item = new T();
				item.Read(e);
				Items.Add(item);
			}
			return Items;
		}
	}

	/// <summary>A data flow task's inner object.</summary>
	public class MainPipe
	{
		readonly PipelineObjects<IDTSComponentMetaData90> components = new PipelineObjects<IDTSComponentMetaData90>();

		internal MainPipe(XmlElement pipeline, Connections connections)
		{
			foreach (XmlElement e in pipeline.SelectNodes("components/component"))
			{
				IDTSComponentMetaData90 component = new IDTSComponentMetaData90();
				component.Read(e, connections);
				components.Items.Add(component);
			}
		}

		public PipelineObjects<IDTSComponentMetaData90> ComponentMetaDataCollection { get { return components; } }
	}

	public class IDTSComponentMetaData90 : PipelineObject
	{
		readonly PipelineObjects<IDTSCustomProperty90> properties = new PipelineObjects<IDTSCustomProperty90>();
		readonly PipelineObjects<IDTSInput90> inputs = new PipelineObjects<IDTSInput90>();
		readonly PipelineObjects<IDTSOutput90> outputs = new PipelineObjects<IDTSOutput90>();
		readonly PipelineObjects<IDTSRuntimeConnection90> connections = new PipelineObjects<IDTSRuntimeConnection90>();

		public string ContactInfo { get; internal set; }
		public DTSObjectType ObjectType { get; internal set; }
		public PipelineObjects<IDTSCustomProperty90> CustomPropertyCollection { get { return properties; } }
		public PipelineObjects<IDTSInput90> InputCollection { get { return inputs; } }
		public PipelineObjects<IDTSOutput90> OutputCollection { get { return outputs; } }
		public PipelineObjects<IDTSRuntimeConnection90> RuntimeConnectionCollection { get { return connections; } }

		/// <summary>No inputs makes a source, no outputs besides error outputs a destination, else a transformation.</summary>
		internal void Read(XmlElement e, Connections packageConnections)
		{
			Read(e);
			ContactInfo = e.GetAttribute("contactInfo");
			properties.Read(e, "properties/property");
			inputs.Read(e, "inputs/input");
			outputs.Read(e, "outputs/output");
			foreach (IDTSRuntimeConnection90 connection in connections.Read(e, "connections/connection"))
				connection.ConnectionManager = packageConnections.Find(connection.ConnectionManagerID);
			ObjectType = inputs.Count == 0 ? DTSObjectType.OT_SOURCE
				: e.SelectNodes("outputs/output[not(@isErrorOut='true')]").Count == 0 ? DTSObjectType.OT_DESTINATION
				: DTSObjectType.OT_TRANSFORMATION;
		}
	}

	public class IDTSCustomProperty90 : PipelineObject
	{
		public DTSObjectType ObjectType { get { return DTSObjectType.OT_CUSTOMPROPERTY; } }
		/// <summary>A string, or a string[] for an array property.</summary>
		public object Value { get; set; }

		internal override void Read(XmlElement e)
		{
			base.Read(e);
			if (e.GetAttribute("isArray") == "true")
			{
				List<string> elements = new List<string>();
				foreach (XmlNode element in e.SelectNodes("arrayElements/arrayElement"))
					elements.Add(element.InnerText);
				Value = elements.ToArray();
			}
			else
			{
				// Every non-array value stays a string in this stub; SSIS gives the value in the
				// property's own data type, such as an Int32.
				Value = e.InnerText;
			}
		}
	}

	public class IDTSInput90 : PipelineObject
	{
		readonly PipelineObjects<IDTSInputColumn90> columns = new PipelineObjects<IDTSInputColumn90>();
		public PipelineObjects<IDTSInputColumn90> InputColumnCollection { get { return columns; } }
		internal override void Read(XmlElement e) { base.Read(e); columns.Read(e, "inputColumns/inputColumn"); }
	}

	public class IDTSOutput90 : PipelineObject
	{
		readonly PipelineObjects<IDTSOutputColumn90> columns = new PipelineObjects<IDTSOutputColumn90>();
		public PipelineObjects<IDTSOutputColumn90> OutputColumnCollection { get { return columns; } }
		internal override void Read(XmlElement e) { base.Read(e); columns.Read(e, "outputColumns/outputColumn"); }
	}

	public class IDTSOutputColumn90 : PipelineObject
	{
		public int LineageID { get; internal set; }
		/// <summary>The file's short code, such as i4 or wstr, as DT_I4 or DT_WSTR.</summary>
		public DataType DataType { get; internal set; }

		internal override void Read(XmlElement e)
		{
			base.Read(e);
			LineageID = Convert.ToInt32(e.GetAttribute("lineageId"));
			DataType type;
			// A code with no member here fails the parse and leaves DT_EMPTY; SSIS would report
			// the column's own type, such as DT_DBDATE.
			Enum.TryParse("DT_" + e.GetAttribute("dataType"), true, out type);
			DataType = type;
		}
	}

	public class IDTSInputColumn90 : IDTSOutputColumn90
	{
		public DTSUsageType UsageType { get; internal set; }

		internal override void Read(XmlElement e)
		{
			base.Read(e);
			UsageType = e.GetAttribute("usageType") == "readWrite" ? DTSUsageType.UT_READWRITE : DTSUsageType.UT_READONLY;
		}
	}

	public class IDTSRuntimeConnection90 : PipelineObject
	{
		internal string ConnectionManagerID;
		public IDTSConnectionManager90 ConnectionManager { get; internal set; }
		internal override void Read(XmlElement e) { base.Read(e); ConnectionManagerID = e.GetAttribute("connectionManagerID"); }
	}
}
