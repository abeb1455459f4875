// Stand-in for the SSIS script component base types (Microsoft.SqlServer.Dts.Pipeline), which cannot be had
// here: what the Visual Basic code that CodeGenerator generates inherits and calls, so that it compiles. The
// tool never runs that code. See README.
using System.Collections.Generic;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace Microsoft.SqlServer.Dts.Pipeline
{
	/// <summary>Rows of column values with a current row.</summary>
	public class PipelineBuffer
	{
		readonly List<object[]> rows = new List<object[]>();
		readonly int columnCount;
		int current = -1;
		bool endOfRowset;

		public PipelineBuffer(int columnCount) { this.columnCount = columnCount; }

		public object this[int column]
		{
			get { return rows[current][column]; }
			set { rows[current][column] = value; }
		}

		public bool NextRow() { return ++current < rows.Count; }
		public bool EndOfRowset { get { return endOfRowset; } }
		public void SetEndOfRowset() { endOfRowset = true; }
		public bool IsNull(int column) { return this[column] == null; }
		public void SetNull(int column) { this[column] = null; }

		public void AddRow()
		{
			rows.Add(new object[columnCount]);
			current = rows.Count - 1;
		}
	}

	/// <summary>A buffer seen through the column indexes of one input or output.</summary>
	public class ScriptBuffer
	{
		readonly PipelineBuffer buffer;
		readonly int[] indexes;

		public ScriptBuffer(PipelineBuffer Buffer, int[] BufferColumnIndexes)
		{
			buffer = Buffer;
			indexes = BufferColumnIndexes;
		}

		protected object this[int column]
		{
			get { return buffer[indexes[column]]; }
			set { buffer[indexes[column]] = value; }
		}

		protected bool IsNull(int column) { return buffer.IsNull(indexes[column]); }
		protected void SetNull(int column) { buffer.SetNull(indexes[column]); }
		protected bool NextRow() { return buffer.NextRow(); }
		protected bool EndOfRowset() { return buffer.EndOfRowset; }
		protected void AddRow() { buffer.AddRow(); }
		protected void SetEndOfRowset() { buffer.SetEndOfRowset(); }
	}

	public class ScriptComponent
	{
		public IDTSComponentMetaData90 ComponentMetaData { get; set; }
		public Variables ReadWriteVariables { get; set; }

		public virtual void ProcessInput(int InputID, PipelineBuffer Buffer) { }
		public virtual void PrimeOutput(int Outputs, int[] OutputIDs, PipelineBuffer[] Buffers) { }

		/// <summary>The buffer positions of the columns of the input or output with this ID, in order.</summary>
		public int[] GetColumnIndexes(int ID)
		{
			IDTSInput90 input = ComponentMetaData.InputCollection.GetObjectByID(ID);
			int count = input != null ? input.InputColumnCollection.Count : ComponentMetaData.OutputCollection.GetObjectByID(ID).OutputColumnCollection.Count;
			int[] indexes = new int[count];
			for (int i = 0; i < count; i++)
				indexes[i] = i;
			return indexes;
		}
	}
}
