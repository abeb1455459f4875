/*
 * Builds Visual Basic source for a script-style data flow component from its metadata and the
 * package it belongs to, then compiles it to a DLL and keeps the bytes as Base64. Reading Code
 * lazily runs the whole build once. It parses the project properties XML stored in the component,
 * resolves assembly references, and fills template placeholders with variables, connections, input
 * columns and output buffers. Finally it prepends the user's source and the required Imports.
 * Compile reads Code first, so the compiler settings gathered while building are in place before
 * it overrides some of them and invokes the compiler.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.CodeDom;
using Microsoft.CSharp;
using System.Text;
using System.Xml;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace SsisTools.VdtExec.Components
{
    public class CodeGenerator
	{
		/// <summary>
		/// Slot positions of the component's BinaryCode string array; InitSourceCode reads that
		/// array into mBinaryCode.
		/// </summary>
		public enum BinaryCodeArrayType :int
		{
			OutputAssembly = 0,
			Binary1 = 1,
			OutputPDB = 2,
			Binary2 = 3
		}
		/// <summary>
		/// Slot positions of the component's SourceCode string array; the code reads slots 1, 2 and
		/// 3 by their literal numbers.
		/// </summary>
		public enum SourceCodeArrayType:int
		{
			ProjectName = 0,
			ProjectProperties = 1,
			Startpoint = 2,
			SourceCode = 3
		}

		private string mReadWriteVar;
		/// <summary>
		/// An empty string means the source has not been built yet; the Code getter checks this.
		/// </summary>
		private string mCode = "";
		private string[] mBinaryCode = new string[3];
		/// <summary>
		/// Base64 of the compiled assembly, set only by a Compile call that reports no errors.
		/// </summary>
		private string mBinaryCodeGenerated = "";
		/// <summary>
		/// Comma-separated variable names read from the component's ReadOnlyVariables property;
		/// IsListed matches entries against it.
		/// </summary>
		private string mReadOnlyVar = "";
		// from ProjectProperties
		private string mRefPath = "" ;
		/// <summary>
		/// Path of the assembly the compiler writes, set from the project's Settings element.
		/// </summary>
		private string mOutfile = "";
		private string mDefaultNamespace = "";
		private string mCompileErrors = "";

		/// <summary>
		/// Assembly names from Reference elements of the project XML, in document order;
		/// UsedReferences joins them.
		/// </summary>
		private List<string> mReference = new List<string>();
		/// <summary>
		/// Paths actually handed to the compiler for each reference, either resolved against a
		/// reference path or given as a bare file name.
		/// </summary>
		private List<string> mReferencePath = new List<string>();
		private List<string> mImports = new List<string>();

		private IDTSComponentMetaData90 mComponent;
		private Package mPackage;
        
		/// <summary>
		/// Shared compiler settings, filled in turn by GetProjectProperties and
		/// ConstructReferences, then adjusted by Compile.
		/// </summary>
		private CompilerParameters mCompilerParameter;
        

	    public CodeGenerator(IDTSComponentMetaData90 component, Package package)
		{
			mComponent = component;
			mPackage = package;
			mReference = new List<string>();
			mImports = new List<string>();
			mCompilerParameter = new CompilerParameters();
        }

		public string CompileErrors{
			get {return mCompileErrors;}
		}

		/// <summary>
		/// Empty until Code has been read, because references are only collected while the source
		/// is built.
		/// </summary>
		public string UsedReferences {
			get{ return string.Join("\n", mReference.ToArray() ); }
		}

		/// <summary>
		/// Builds the source on first read and then returns the cached text.
		/// </summary>
		public string Code{
			get{
				if (mCode == "") {
					InitSourceCode();
				}
				return mCode;
			}
		}


        /// <summary>
        /// Returns true when compilation reports no errors, and false otherwise; the messages are
        /// left in CompileErrors.
        /// </summary>
        public bool Compile() 
		{
			CodeNamespace ns = new CodeNamespace("");
            // The generated source is Visual Basic, as its Imports lines show, so the VB provider
            // is used.
            CodeDomProvider provider = CodeDomProvider.CreateProvider("VisualBasic");
            // Reading Code here may build the source, which also fills mCompilerParameter; this
            // has to happen before the next lines override GenerateExecutable.
            CodeSnippetCompileUnit codeUnit = new CodeSnippetCompileUnit(Code);
            codeUnit.Namespaces.Add(ns);

			mCompileErrors = "";
			mCompilerParameter.GenerateExecutable = false;
            mCompilerParameter.GenerateInMemory = true;
 
            //Invoke compilation
			CompilerResults result = provider.CompileAssemblyFromDom(mCompilerParameter, codeUnit);
            
			foreach(CompilerError error in result.Errors)
            {
				if (!error.IsWarning){
					// Entries are joined with newlines, e.g. "Error at 12:5 (BC30451) : ..."
					// followed by "\nError at ..." for the second one. Warnings are skipped, so
					// only entries the compiler reports as errors count.
					mCompileErrors += (mCompileErrors.Length > 0) ? string.Format("\nError at {0}:{1} ({2}) : {3}", error.Line, error.Column, error.ErrorNumber, error.ErrorText ) : string.Format( "Error at {0}:{1} ({2}) : {3}", error.Line, error.Column, error.ErrorNumber, error.ErrorText );
                    Console.WriteLine("Error at {0}:{1} ({2}) : {3}", error.Line, error.Column, error.ErrorNumber, error.ErrorText);
				}
            }

			// mCompileErrors holds only this call's errors.
			if (mCompileErrors != ""){
				return false;
			} else {
                // Loads the file named by OutputAssembly, the temp-folder path built in
                // GetProjectProperties.
                using (FileStream fs = new FileStream(mCompilerParameter.OutputAssembly, FileMode.Open))
                {
                    byte[] bytes = new byte[fs.Length]; 
                    fs.Read(bytes, 0, bytes.Length);

                    // Stores the compiled bytes as Base64 text so they can be kept as a string.
                    mBinaryCodeGenerated = Convert.ToBase64String(bytes);
                }
			}
			return true;
        }


		private void InitSourceCode(){
            try
		    {
                // Starts from the template holding the quoted placeholders that the Generate
                // methods replace.
                mCode = CodeSequences.BaseClasses;

                mReadOnlyVar = mComponent.CustomPropertyCollection["ReadOnlyVariables"].Value.ToString();
                mReadWriteVar = mComponent.CustomPropertyCollection["ReadWriteVariables"].Value.ToString();
                
                // Diagnostic dumps of the component and package properties to the console; they
                // change no state.
                Props(mComponent);
				Props(mPackage);
                
				
				// Order matters: ConstructReferences needs mRefPath and mReference from
				// GetProjectProperties, and GenerateVariables needs mReadOnlyVar and mReadWriteVar
				// from the lines above.
				GetProjectProperties();
                
				ConstructReferences();
                
                GenerateVariables();
                
				GenerateConnections();
                
                GenerateBuffers();

		        mBinaryCode = (string[])mComponent.CustomPropertyCollection["BinaryCode"].Value;
                
		        // The user's source from slot 3 goes in front of the filled template.
		        mCode = ((string[])mComponent.CustomPropertyCollection["SourceCode"].Value)[3] + "\n" + mCode;
		        // Form feed is used as a temporary line mark so that each pair of line breaks
		        // becomes one. For example "a\n\n\nb" becomes "a\n\nb" and "a\n\nb" becomes
		        // "a\nb".
		        mCode = mCode.Replace("\n" , "\u000C").Replace("\u000C\u000C" ,"\u000C").Replace("\u000C" ,"\n");
		        
                if ( Code.IndexOf("Imports Microsoft.VisualBasic", StringComparison.OrdinalIgnoreCase) == -1 ){
		            mCode = "Imports Microsoft.VisualBasic\n" + mCode;
		        }
			        
		        // The trailing "\n" keeps "Imports Microsoft.SqlServer.Dts.Pipeline.Wrapper" from
		        // counting as this import.
		        if ( Code.IndexOf("Imports Microsoft.SqlServer.Dts.Pipeline\n", StringComparison.OrdinalIgnoreCase) == -1 ){
			        mCode = "Imports Microsoft.SqlServer.Dts.Pipeline\n" + mCode;
		        }
			        
		        if ( Code.IndexOf("Imports Microsoft.SqlServer.Dts.Runtime.Wrapper", StringComparison.OrdinalIgnoreCase) == -1 ){
			        mCode = "Imports Microsoft.SqlServer.Dts.Runtime.Wrapper\n" + mCode;
                }

		        // Clears any placeholder the Generate methods did not fill, e.g. output
		        // placeholders for a destination.
		        RemoveRemainingPlaceHolders();
            } catch(Exception exc) {
                Console.WriteLine("Unexpected error found\n{0}\n{1}", exc.Message, exc.StackTrace);
                throw exc;
            }
        }

        /// <summary>
        /// Emits one declaration per non-system package variable listed in the read-only or
        /// read-write list, using the read-only template when a variable appears in both.
        /// </summary>
        void GenerateVariables() 
		{
            StringBuilder variableCode = new StringBuilder();
            string codeSegment = "";
            foreach (Variable var in mPackage.Variables) 
			{
                if (!var.SystemVariable) 
				{
                    if (IsListed(mReadOnlyVar, var)) 
					{
                        codeSegment = CodeSequences.Variables(false).Replace("__VARIABLE__", var.Name);
                        codeSegment = codeSegment.Replace("__DATATYPE__", var.DataType.ToString());
                        variableCode.Append(codeSegment).AppendLine();
                    } 
					else if (IsListed(mReadWriteVar, var)) 
					{
                        codeSegment = CodeSequences.Variables(true).Replace("__VARIABLE__", var.Name);
                        codeSegment = codeSegment.Replace("__DATATYPE__", var.DataType.ToString());
                        variableCode.Append(codeSegment).AppendLine();
                    }
                }
            }
            // Variables not listed in either list produce no code; with none listed, the
            // placeholder is replaced by an empty string.
            mCode = mCode.Replace("'__VARIABLES__", variableCode.ToString());
        }

        // Matching is by whole list entry, bare or qualified, so a short name does not match
        // inside a longer listed name.
        static bool IsListed(string variableList, Variable var)
		{
            // For the list "User::Count, Total", a variable named Count with qualified name
            // User::Count matches, and so does one named Total. Entries are trimmed, so spaces
            // after commas are ignored.
            return Array.Exists(variableList.Split(','), v => v.Trim() == var.Name || v.Trim() == var.QualifiedName);
        }

        void GenerateConnections()
		{
            StringBuilder connectionCode = new StringBuilder();
            string codeSegment = "";

            // Each runtime connection gets a template copy keyed by its connection ID.
            foreach (IDTSRuntimeConnection90 conn in mComponent.RuntimeConnectionCollection)
            {
                codeSegment = CodeSequences.Connections.Replace("__CONNECTION__", conn.ID.ToString());
                connectionCode.Append(codeSegment).AppendLine();
            }
            mCode = mCode.Replace("'__CONNECTIONS__", connectionCode.ToString());
        }


		/// <summary>
		/// Fills the input column, output buffer and buffer ID placeholders, choosing which ones by
		/// the component type flags.
		/// </summary>
		void GenerateBuffers() {
			string inputColsStr = "";
            StringBuilder inputs = new StringBuilder();
            StringBuilder outputs = new StringBuilder();
            StringBuilder outputBuffers = new StringBuilder();

            StringBuilder outputMarkFinished = new StringBuilder();
            StringBuilder outputPrime = new StringBuilder();
            StringBuilder outputBufferVariables = new StringBuilder();
            int i = 0;
            foreach (IDTSInput90 input in mComponent.InputCollection) 
			{
                // Only the first input is used: its ID fills __INPUTBUFFER__ and its columns
                // become the input column code.
                if (i==0)  // assume a single input buffer
                {
                    mCode = mCode.Replace("__INPUTBUFFER__", input.ID.ToString());
                    inputs = GetInputColumns(input);
                }
                i++;
            }

			i=0;
			foreach (IDTSOutput90 output in mComponent.OutputCollection ) 
			{
				if ( i ==0 )  // assume a single Asynch output
				{
				 outputs = GetOutputColumns(output);
				}
				// The first output gets buffer code only for a pipeline component; every later
				// output always gets it. Each output's buffer code is numbered by its output
				// position.
				if ( i != 0 || (i == 0 && ( mComponent.ObjectType & DTSComponentType.DTSObjectTypePipeline )!=0 )){
					outputBufferVariables.Append(CodeSequences.OutputBufferVariables.Replace("__INDEX__" , i.ToString() )).AppendLine();
					outputMarkFinished.AppendLine( CodeSequences.OutputBufferMarkOutputFinished.Replace("__INDEX__" , i.ToString() ) ).AppendLine();
					outputPrime.Append( CodeSequences.OutputBufferPrimeOutput.Replace("__INDEX__" , i.ToString()).Replace("__OUTPUTBUFFERID__" , output.ID.ToString() ) ).AppendLine();
					// Columns are regenerated for each output here, separately from the
					// first-output columns kept in outputs.
					outputBuffers.Append( CodeSequences.OutputBuffer.Replace("__INDEX__" , i.ToString()).Replace("'__OUTPUTCOLUMNS__" , GetOutputColumns(output).ToString()	 ) ).AppendLine();
				}
				i++;
			}
			
			// Adapter is tested first, then pipeline, then destination, so a component with
			// several flags takes the first branch that matches.
			if ( (mComponent.ObjectType & DTSComponentType.DTSObjectTypeAdapter) != 0 )
			{
				// For an adapter, both input and first-output columns fill the input column
				// placeholder. Any __INPUTBUFFER__ still left becomes -1.
				inputColsStr = inputs.ToString() + "\n" + outputs.ToString() ;
				mCode = mCode.Replace("'__INPUTCOLUMNS__", inputColsStr ).Replace("__INPUTBUFFER__" ,"-1") ;
				mCode = mCode.Replace("'__OUTPUTBUFFERS__", outputBuffers.ToString() );  
				mCode = mCode.Replace("'__OUTPUTBUFFER_VARS__", outputBufferVariables.ToString() );  
				mCode = mCode.Replace("'       __MARKOUTPUTSFINISHED__", outputMarkFinished.ToString() );  
				mCode = mCode.Replace("'           __PRIMEOUTPUT__", outputPrime.ToString() );  
				return;
			} 
			
			if ( (mComponent.ObjectType & DTSComponentType.DTSObjectTypePipeline) != 0 )
			{
				mCode = mCode.Replace("'__INPUTCOLUMNS__", inputs.ToString());
				mCode = mCode.Replace("'__OUTPUTBUFFERS__", outputBuffers.ToString() );  
				mCode = mCode.Replace("'__OUTPUTBUFFER_VARS__", outputBufferVariables.ToString() );  
				mCode = mCode.Replace("'       __MARKOUTPUTSFINISHED__", outputMarkFinished.ToString() );  
				mCode = mCode.Replace("'           __PRIMEOUTPUT__", outputPrime.ToString() );  
                return;
			} 
			
			if ( (mComponent.ObjectType & DTSComponentType.DTSObjectTypeDestination) != 0 )
			{
                // A destination fills only input columns; its output placeholders are cleared
                // later by RemoveRemainingPlaceHolders.
                mCode = mCode.Replace("'__INPUTCOLUMNS__", inputs.ToString()).Replace("__INPUTBUFFER__" ,"-1");
			} 
		}
		StringBuilder GetOutputColumns(IDTSOutput90 output){
			int i = 0; 		
			string outputCols = "";
			StringBuilder columns = new StringBuilder();
			
			foreach (IDTSOutputColumn90 outputCol in output.OutputColumnCollection) 
			{
				// Underscores and spaces are removed from the column name, e.g. "Order_Id 2"
				// becomes "OrderId2". __INDEX__ counts from 0 in collection order.
				outputCols = CodeSequences.OutputColumns.Replace("__OUTPUTCOLUMN__", outputCol.Name.Replace("_" , "").Replace(" " , "") );
				// A data type that getDataType does not know becomes an empty string.
				outputCols = outputCols.Replace("__DATATYPE__" , getDataType(outputCol.DataType.ToString()));
				outputCols = outputCols.Replace("__INDEX__", i.ToString() );
				i++;
				columns.Append(outputCols).AppendLine();
			}
			return columns;
		}


		StringBuilder GetInputColumns(IDTSInput90 input){
			int i = 0; 		
			string inputCols = "";
			StringBuilder columns = new StringBuilder();
			
			foreach (IDTSInputColumn90 col in input.InputColumnCollection) 
			{
				// Read-write columns get the writable template and all others the read-only one.
				inputCols = CodeSequences.InputColumns(col.UsageType == DTSUsageType.UT_READWRITE ).Replace("__INPUTCOLUMN__", col.Name.Replace("_" , "").Replace(" " , "") );
				inputCols = inputCols.Replace("__DATATYPE__" , getDataType( col.DataType.ToString() ));
				inputCols = inputCols.Replace("__INDEX__", i.ToString() );
				i++;
				columns.Append(inputCols).AppendLine();
			}
			return columns;
		}

		/// <summary>
		/// Writes each custom property with its type, ID and value to the console.
		/// </summary>
		void Props(IDTSComponentMetaData90 component)
		{
			foreach(IDTSCustomProperty90 prop in component.CustomPropertyCollection)
				Console.WriteLine("{0} as {1}[ID:{2}] = {3}", prop.Name, prop.ObjectType, prop.ID, prop.Value );
		}
		void Props(Package package)
		{
			foreach ( DtsProperty prop in package.Properties)
			{
				// Only readable properties are printed, with their expression and value.
				if (prop.Get)
					Console.WriteLine("{0} as {1}[Exp:{2}] = {3}", prop.Name, prop.Type, prop.GetExpression(package), prop.GetValue(package) );
			}
		}

		// Reference, Import, Setting
		void GetProjectProperties()
		{
			string xmltext = "";
			XmlTextReader rdr = null;
		
			// Slot 1 holds the project properties XML without a declaration. Backslashes become
			// slashes before parsing, and the Settings values are converted back below.
			xmltext = "<?xml version=\"1.0\"?>" + ((string[])mComponent.CustomPropertyCollection["SourceCode"].Value)[1].Replace("\\", "/");
			try
			{
				NameTable table = new NameTable();
				XmlNamespaceManager nsManager = new XmlNamespaceManager(table);
				// The unprefixed elements belong to this namespace, so it is registered as the
				// default for the fragment.
				nsManager.AddNamespace(string.Empty, "urn:VisualStudioProject");
				mCompilerParameter.GenerateExecutable = true;
                

				XmlParserContext context = new XmlParserContext(null, nsManager, null, XmlSpace.None);
				rdr = new XmlTextReader(xmltext, XmlNodeType.Document, context);
				// With no resolver, external references in the XML are not fetched.
				rdr.XmlResolver = null;
				rdr.WhitespaceHandling = WhitespaceHandling.None;
				
				while(rdr.Read())
				{
					if ( rdr.NodeType == XmlNodeType.Element )
					{
						switch(rdr.Name)
						{
							case "Settings":
								mDefaultNamespace = rdr.GetAttribute("DefaultNamespace");
								// A Settings element without ReferencePath, ProjectName or
								// TreatWarningsAsErrors makes a call on null throw; the error is
								// logged and rethrown.
								mRefPath = rdr.GetAttribute("ReferencePath").Replace("/" , "\\");
								// A ProjectName of "MyScript" gives "%temp%\MyScript.dll", using
								// the value of the temp environment variable.
								mOutfile = Environment.GetEnvironmentVariable("temp") + "\\" + rdr.GetAttribute("ProjectName").Replace("/" , "\\") + ".dll";								
								mCompilerParameter.OutputAssembly = mOutfile;
								// The entry point name comes from slot 2 of SourceCode.
								mCompilerParameter.MainClass = ((string[])mComponent.CustomPropertyCollection["SourceCode"].Value)[2];
								// The attribute is compared case-insensitively, so "True" and
								// "TRUE" both turn the setting on.
								mCompilerParameter.TreatWarningsAsErrors = rdr.GetAttribute("TreatWarningsAsErrors").ToLower().CompareTo("true") == 0 ;
                                // A missing WarningLevel gives null, which Convert.ToInt16 turns
                                // into 0.
                                mCompilerParameter.WarningLevel =  Convert.ToInt16(rdr.GetAttribute("WarningLevel"));
								break;
							case "Reference":
								// Repeated Reference elements add repeated names.
								mReference.Add(rdr.GetAttribute("AssemblyName"));
								break;
							case "Import":
								mImports.Add(rdr.GetAttribute("Namespace") );
								break;
						}
					}
				}
               				
			}
			catch(Exception exc)
			{
                Console.WriteLine("Unexpected error found\n{0}\n{1}", exc.Message, exc.StackTrace);
				throw exc;
			}
			finally
			{
                if (rdr != null)
                    rdr.Close();
			}
		}

		/// <summary>
		/// Resolves each referenced assembly name against the semicolon-separated ReferencePath.
		/// Names that no path resolves are given to the compiler as bare file names.
		/// </summary>
		void ConstructReferences()
		{
			string filepath = "";
			string[] referencePaths;
			List<string> foundRefPath = new List<string>();
            mReferencePath.Clear();
            referencePaths = mRefPath.Split(';');
            Console.WriteLine("============ Reference from SourceCode(SourceCodeArrayType.ProjectProperties : Reference/AssemblyName)");
            foreach (string refpath in referencePaths)
			{
				System.Collections.ArrayList foldernames = new System.Collections.ArrayList(refpath.Split('\\'));
                
				foreach(string assemfilename in mReference) {
					// A path resolves a name only when one of its folder names equals it. For
					// example "C:\libs\MyLib\" splits into "C:", "libs", "MyLib" and "", so
					// reference MyLib becomes "C:\libs\MyLib\MyLib.DLL" if that file exists.
					if(foldernames.Contains(assemfilename))
					{
						filepath = refpath + assemfilename + ".DLL" ;
						if ( File.Exists( filepath )){
							mCompilerParameter.ReferencedAssemblies.Add( filepath );
							foundRefPath.Add(assemfilename);
							mReferencePath.Add(filepath);
						}
					}
				}
			}
            
            // Any name not found under a reference path is added as "Name.DLL", for the compiler
            // to look up itself.
            foreach (string assemfilename in mReference)
			{
				if ( !foundRefPath.Contains(assemfilename))
				{
					filepath = assemfilename + ".DLL" ;
					mReferencePath.Add(filepath);
					mCompilerParameter.ReferencedAssemblies.Add( filepath );	
				}
			}
		}
        

		/// <summary>
		/// These literals, including their inner spaces, must match the ones used by the Generate
		/// methods and the template, or a placeholder line stays in the source.
		/// </summary>
		void RemoveRemainingPlaceHolders(){
			mCode = mCode.Replace("'__VARIABLES__", "" );
			mCode = mCode.Replace("'__INPUTCOLUMNS__", "" );
			mCode = mCode.Replace("'__OUTPUTBUFFERS__", "" );
			mCode = mCode.Replace("'__CONNECTIONS__", "" );
			mCode = mCode.Replace("'           __PRIMEOUTPUT__", "" );
			mCode = mCode.Replace("'       __MARKOUTPUTSFINISHED__", "");
			mCode = mCode.Replace("'__OUTPUTBUFFER_VARS__", "");
		}
		/// <summary>
		/// Maps an SSIS data type name to a type name used in the templates, case-insensitively;
		/// unlisted types return "".
		/// </summary>
		private string getDataType(string  dtsDataType){
			switch(dtsDataType.ToUpper())  
			{
				case "DT_BOOL" :    return "Boolean" ;   
				case "DT_BYTES" :   return "Bytes" ;   
				case "DT_CY" :      return "Decimal" ;   
				case "DT_DATE" :    return "DateTime" ;   
				case "DT_DBTIMESTAMP" : return "DateTime" ;
				case "DT_DECIMAL" :    return "Decimal" ;   
				case "DT_GUID" :    return "Guid" ;   
				case "DT_I1"   :  return "SByte" ;   
				case "DT_I2"   :  return "Int16" ;   
				case "DT_I4"   :  return "Int32" ;   
				case "DT_I8"   :   return "Int64" ;  
				case "DT_IMAGE" :   return "BlobData" ;   
				case "DT_NTEXT" :  return "BlobData" ;   
				case "DT_NULL" :   return "Null" ;   
				case "DT_NUMERIC" :   return "Decimal" ;   
				case "DT_R4" :   return "Single" ;   
				case "DT_R8" :   return "Double" ;   
				case "DT_STR" :   return "String" ;   
				case "DT_TEXT" :  return "BlobData" ;   
				case "DT_UI1" :   return "Byte" ;   
				case "DT_UI2" :   return "UInt16" ;   
				case "DT_UI4" :   return "UInt32" ;   
				case "DT_UI8" :   return "UInt64" ;  
				case "DT_WSTR" :  return "String" ;   
				default : return "";
			}   
		}
	}
}
