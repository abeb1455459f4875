/*
 * Holds Visual Basic source templates for a script component and returns them through static
 * properties and two selector methods. The templates carry double-underscore markers such as
 * __INDEX__, __DATATYPE__ and __INPUTCOLUMN__, which are meant to be replaced with text before the
 * pieces are joined. The main skeleton leaves marked slots for output buffer fields, the bodies of
 * PrimeOutput and MarkOutputsFinished, connection and variable properties, input columns and whole
 * output buffer classes. Nothing here assigns the fields after initialization, so each accessor
 * returns the same text every time.
 */
namespace SsisTools.VdtExec.Components
{
    public class CodeSequences
    {
        /// <summary>
        /// In PrimeOutput, outputs are first bound to their buffer fields through the
        /// __PRIMEOUTPUT__ slot, then CreateNewOutputRows and FinishOutputs run.
        /// MarkOutputsFinished comes last, so rows added in those hooks exist before SetEndOfRowset
        /// closes each buffer. Most slots sit on VB comment lines that start with an apostrophe, so
        /// the text still parses if one is left unfilled. __INPUTBUFFER__ in ProcessInput sits in
        /// code, though, and must become an input ID for the If line to compile.
        /// </summary>
        static string cGeneratedCode = @"Public Class UserComponent
    Inherits ScriptComponent

    Public Connections As New Connections(Me)
    Public Variables As New Variables(Me)
'__OUTPUTBUFFER_VARS__

    Public Overrides Sub ProcessInput(ByVal InputID As Integer, ByVal Buffer As PipelineBuffer)
        If InputID = __INPUTBUFFER__ Then
            Input0_ProcessInput(New Input0Buffer(Buffer, GetColumnIndexes(InputID)))
        End If
    End Sub
    Public Overridable Sub Input0_ProcessInput(ByVal Buffer As Input0Buffer)
        While Buffer.NextRow()
            Input0_ProcessInputRow(Buffer)
        End While
    End Sub
    Public Overridable Sub Input0_ProcessInputRow(ByVal Row As Input0Buffer)
    End Sub

    Public Overridable Sub FinishOutputs()
    End Sub

    Private Sub MarkOutputsFinished()
'       __MARKOUTPUTSFINISHED__
    End Sub

    Public Overrides Sub PrimeOutput(ByVal Outputs As Integer, ByVal OutputIDs() As Integer, ByVal Buffers() As PipelineBuffer)
        For I As Integer = 0 To Outputs - 1
'           __PRIMEOUTPUT__
        Next

        CreateNewOutputRows()

        FinishOutputs()
        MarkOutputsFinished()

    End Sub

    Public Overridable Sub CreateNewOutputRows()
    End Sub
End Class

'===============================================================

Public Class Connections
    Dim ParentComponent As ScriptComponent
    Public Sub New(ByVal Component As ScriptComponent)
        ParentComponent = Component
    End Sub
'__CONNECTIONS__
End Class

'===============================================================

Public Class Variables

    Dim ParentComponent As ScriptComponent

    Public Sub New(ByVal Component As ScriptComponent)
        ParentComponent = Component
    End Sub
'__VARIABLES__
End Class

'===============================================================
Public Class Input0Buffer
    Inherits ScriptBuffer

    Dim ParentComponent As ScriptComponent

    Public Sub New(ByVal Buffer As PipelineBuffer, ByVal BufferColumnIndexes As Integer())
        MyBase.New(Buffer, BufferColumnIndexes)
    End Sub

    Public Overloads Function NextRow() As Boolean
        NextRow = MyBase.NextRow()
    End Function

    Public Overloads Function EndOfRowset() As Boolean
        EndOfRowset = MyBase.EndOfRowset
    End Function
    '__INPUTCOLUMNS__
End Class
'__OUTPUTBUFFERS__
";
        static string cConnections = @"    Public ReadOnly Property Connection() As IDTSConnectionManager90
        Get
            Return ParentComponent.ComponentMetaData.RuntimeConnectionCollection.GetObjectByID(__CONNECTION__).ConnectionManager
        End Get
    End Property";
        public static string BaseClasses { get { return cGeneratedCode; } }
        /// <summary>
        /// Here __INDEX__ is the output number, so 1 yields Output1Buffer, which matches the field
        /// from OutputBufferVariables and the names in the prime and finish fragments.
        /// __OUTPUTCOLUMNS__ takes the filled OutputColumns fragments.
        /// </summary>
        static string cOutputBuffer = @"Public Class Output__INDEX__Buffer
    Inherits ScriptBuffer

    Public Sub New(ByVal Buffer As PipelineBuffer, ByVal BufferColumnIndexes As Integer())
        MyBase.New(Buffer, BufferColumnIndexes)
    End Sub

'__OUTPUTCOLUMNS__

    Public Sub AddRow()
        MyBase.AddRow()
    End Sub

    Public Sub SetEndOfRowset()
        MyBase.SetEndOfRowset()
    End Sub

    Public Function EndOfRowset() As Boolean
        EndOfRowset = MyBase.EndOfRowset
    End Function

End Class";
        public static string OutputBuffer { get { return cOutputBuffer; } }

        /// <summary>
        /// Field for the __OUTPUTBUFFER_VARS__ slot; it stays Nothing until PrimeOutput binds it.
        /// </summary>
        static string cOutputBufferVariables = @"    Public Output__INDEX__Buffer As Output__INDEX__Buffer";
        public static string OutputBufferMarkOutputFinished { get { return cOutputBufferMarkOutputFinished; } }
        /// <summary>
        /// The Nothing check skips outputs that PrimeOutput never bound. Clearing the field
        /// afterward keeps a later call from ending the same rowset again.
        /// </summary>
        static string cOutputBufferMarkOutputFinished = @"      If Output__INDEX__Buffer IsNot Nothing Then
            Output__INDEX__Buffer.SetEndOfRowset
            Output__INDEX__Buffer = Nothing
        End If";
        static string cOutputBufferPrimeOutput = @"          If OutputIDs(I) = __OUTPUTBUFFERID__ Then
                Output__INDEX__Buffer = New Output__INDEX__Buffer(Buffers(I), GetColumnIndexes(OutputIDs(I)))
            End If";
        public static string OutputBufferPrimeOutput { get { return cOutputBufferPrimeOutput; } }
        public static string OutputBufferVariables { get { return cOutputBufferVariables; } }
        /// <summary>
        /// True gives properties with setters that write back into the buffer row; false gives
        /// getter-only properties.
        /// </summary>
        public static string InputColumns(bool readWrite)
        {
            if (readWrite)
                return cInputColumnsReadWrite;
            else
                return cInputColumnsRead;
        }

        /// <summary>
        /// __INDEX__ here is the column position passed to the buffer indexer, not an output
        /// number. The null flag is named by appending _IsNull, so a column Amount gets [Amount]
        /// and [Amount_IsNull]. The brackets let names that clash with VB keywords compile.
        /// </summary>
        static string cInputColumnsRead = @"    Public ReadOnly Property [__INPUTCOLUMN__]() As __DATATYPE__
        Get
            Return CType(Me(__INDEX__), __DATATYPE__)
        End Get
    End Property
    Public ReadOnly Property [__INPUTCOLUMN___IsNull]() As Boolean
        Get
            Return IsNull(__INDEX__)
        End Get
    End Property";
        /// <summary>
        /// The getter converts to __DATATYPE__, as the read-only form does.
        /// </summary>
        static string cInputColumnsReadWrite = @"    Public Property [__INPUTCOLUMN__]() As __DATATYPE__
        Get
            Return CType(Me(__INDEX__), __DATATYPE__)
        End Get
        Set
            Me(__INDEX__) = Value
        End Set
    End Property
    Public Property [__INPUTCOLUMN___IsNull]() As Boolean
        Get
            Return IsNull(__INDEX__)
        End Get
        Set
            If (value)
                SetNull(__INDEX__)
            Else
                Throw new InvalidOperationException(""IsNull property cannot be set to False. Assign a value to the column instead."")
            End If
        End Set
    End Property";

        public static string OutputColumns { get { return cOutputColumns; } }
        /// <summary>
        /// Setting the _IsNull property to True calls SetNull on the column. False throws, so a
        /// column leaves the null state only by being given a value.
        /// </summary>
        static string cOutputColumns = @"    Public WriteOnly Property [__OUTPUTCOLUMN__]() As __DATATYPE__
        Set
            Me(__INDEX__) = Value
        End Set
    End Property
    Public WriteOnly Property [__OUTPUTCOLUMN___IsNull] As Boolean
        Set
		    If (value)
			    SetNull(__INDEX__)
		    Else
			    Throw new InvalidOperationException(""IsNull property cannot be set to False. Assign a value to the column instead."")
		    End If
        End Set
    End Property";

        /// <summary>
        /// Same true/false choice as InputColumns; __VARIABLE__ fills both the property name and
        /// the lookup key string.
        /// </summary>
        public static string Variables(bool readWrite)
        {
            if (readWrite)
                return cVariablesReadWrite;
            else
                return cVariablesRead;
        }

        static string cVariablesRead = @"    Public ReadOnly Property [__VARIABLE__]() As __DATATYPE__
        Get
            Return CType(ParentComponent.ReadWriteVariables(""__VARIABLE__"").Value, String)
        End Get
    End Property";

        static string cVariablesReadWrite = @"    Public Property [__VARIABLE__]() As __DATATYPE__
        Get
            Return CType(ParentComponent.ReadWriteVariables(""__VARIABLE__"").Value, String)
        End Get
        Set
            ParentComponent.ReadWriteVariables(""__VARIABLE__"").Value = Value
        End Set
    End Property";

        public static string Connections { get { return cConnections; } }
    }
}
