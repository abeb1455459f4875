/*
 * Walks the control flow of one loaded SSIS package and writes a separator-delimited outline of
 * its tasks, data flow components, custom properties and input/output columns to a file or the
 * console. Exec loads or takes the package, writes the header row and the package line, then
 * showExecs and CheckTaskType descend through containers until GetMetaData reaches each data flow
 * pipeline. Every line of output goes through Printout, whose indent count places each value in a
 * column of the header row. Components found along the way are kept in ComponentList, and
 * EndParsing must be called to close the output file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using System.IO;

namespace SsisTools.VdtExec.Components {
	public class PackageIterator {
		public enum InternalObjectType {
			Unkown = 0, //default
			Input_Objects= 1,
			Script_Objects = 2,
			Output_Objects = 3,
			/// <summary>
			/// These members get implicit values after Output_Objects, so they are 4, 5 and 6.
			/// </summary>
			PackageComponentSupported, PackageComponentUnsupported, PackageHeaderParam
		};
		
		private string mFilename="";
		private bool mIsVerbose;
		
		private string mSeparator="";
		/// <summary>
		/// When true, Printout writes to mFile; Printout clears it for a moment to echo to the
		/// console in verbose mode.
		/// </summary>
		private bool mIsFile;
		private StreamWriter mFile;
		
		/// <summary>
		/// Collects the type name of each executable CheckTaskType can't classify, each one after a
		/// newline; it is never reset, so names from earlier Exec calls stay in it.
		/// </summary>
		private string mCheckTask="";

		protected bool mIsRegenerateGUIDs;
		/// <summary>
		/// Keyed by the display string built in GetMetaData, "Name [description (ID)]".
		/// </summary>
		protected Dictionary<string, IDTSComponentMetaData90> mComponentList;
		protected Dictionary<string, Microsoft.SqlServer.Dts.Tasks.ScriptTask.ScriptTask> mExecutables;
		protected Package mPackage;
		protected Application mApp;

		public Dictionary<string, IDTSComponentMetaData90> ComponentList  { 
			get { return mComponentList; }
		}

		/// <summary>
		/// An empty Filename selects console output, and then the separator argument is ignored and
		/// a tab is used; a given separator is used only in file mode, and an empty one also falls
		/// back to a tab.
		/// </summary>
		public PackageIterator(string Filename, string separator, bool isVerbose){
			mIsVerbose = isVerbose;
			
			//if a file name is specified, then use that file instead
			if (Filename.Length > 0) {
				mIsFile = true;
				mFilename=Filename;
				// The writer stays open across Exec calls and is closed only by EndParsing.
				mFile = new StreamWriter(mFilename);
				mSeparator=separator;
			}
			mComponentList = new Dictionary<string, IDTSComponentMetaData90>();
			if (mSeparator.Length == 0) {
				mSeparator = "\t";
			}
		}
		/// <summary>
		/// Runs a full Exec pass with headers, then gives the loaded package a new ID; an exception
		/// from LoadPackage in Exec, which sits outside Exec's try, ends up in this catch and gives
		/// false.
		/// </summary>
		public bool RegenerateGUIDs(string DTSXFile, bool isNew) {
			bool blnReturn = false;
			try {
				this.Exec(DTSXFile, true);
				this.mPackage.RegenerateID();
				foreach (IDTSComponentMetaData90 component in this.mComponentList.Values) {
				}
				blnReturn = true;
			} catch (Exception ex) {
				Console.WriteLine("RegenerateGUIDs : {0}\n{1}", ex.Message, ex.StackTrace);
			}
			return blnReturn;
		}

		public bool Exec(string DTSXFile, bool isNew) {
			bool blnReturn = false;
			// The package is loaded only when none is held yet, so once a package is loaded or
			// passed to the other overload, later calls reuse it and ignore DTSXFile.
			mApp = new Microsoft.SqlServer.Dts.Runtime.Application();
			if (mPackage == null) {
				mPackage = mApp.LoadPackage(DTSXFile, null);
			}
			Console.WriteLine("check " + mPackage.Name);
			try {
				
				Executables pExecs = mPackage.Executables;

				if (isNew) {
					//lets put in some column headers using the column separators
					Printout(0,InternalObjectType.Unkown, "Package", true);
					Printout(0,InternalObjectType.Unkown, "Controlflow Task", true);
					Printout(0,InternalObjectType.Unkown, "DataFlow Task", true);
					Printout(0,InternalObjectType.Unkown, "Task type", true);
					Printout(0,InternalObjectType.Unkown, "Connector", true);
					Printout(0,InternalObjectType.Unkown, "Column Name", true);
					Printout(0,InternalObjectType.Unkown, "ID", true);
					Printout(0,InternalObjectType.Unkown, "Lineage-ID", false);
				}
				
				Printout(0,InternalObjectType.Unkown, "PACKAGE="+mPackage.Name, false);
				this.showExecs(pExecs, 0); 

				if (mCheckTask.Length > 0) {
					Console.WriteLine("Warning, check this {0}", mCheckTask);
				}
				blnReturn = true;
			} catch (Exception ex) {
				Console.WriteLine("Exec : {0}\n{1}", ex.Message, ex.StackTrace);
			}
			return blnReturn;
		}

		public bool Exec(Package package, bool isNew) {
			bool blnReturn = false;
			// Replaces the held package, so a later Exec(string) call will walk this package
			// rather than load its file.
			mPackage = package;
			Console.WriteLine("check " + mPackage.Name);
			try {
				
				Executables pExecs = mPackage.Executables;

				if (isNew) {
					//lets put in some column headers using the column separators
					Printout(0,InternalObjectType.Unkown, "Package", true);
					Printout(0,InternalObjectType.Unkown, "Controlflow Task", true);
					Printout(0,InternalObjectType.Unkown, "DataFlow Task", true);
					Printout(0,InternalObjectType.Unkown, "Task type", true);
					Printout(0,InternalObjectType.Unkown, "Connector", true);
					Printout(0,InternalObjectType.Unkown, "Column Name", true);
					Printout(0,InternalObjectType.Unkown, "ID", true);
					Printout(0,InternalObjectType.Unkown, "Lineage-ID", false);
				}
				
				Printout(0,InternalObjectType.Unkown, "PACKAGE="+mPackage.Name, false);
				this.showExecs(pExecs, 0); 

				if (mCheckTask.Length > 0) {
					Console.WriteLine("Warning, check this {0}", mCheckTask);
				}
				blnReturn = true;
			} catch (Exception ex) {
				Console.WriteLine("Exec : {0}\n{1}", ex.Message, ex.StackTrace);
			}
			return blnReturn;
		}
		
		public void EndParsing() {
			if (mFile != null) {
				mFile.Close();
			}
		}
		
		private void showExecs(Microsoft.SqlServer.Dts.Runtime.Executables pExecs, int recursiveCount) {
			try {
				foreach(Microsoft.SqlServer.Dts.Runtime.Executable pExec in pExecs) {
					// The depth passed on is always 0, and the indent CheckTaskType prints is
					// fixed at 1, so nested tasks line up with top-level ones in the output.
					this.CheckTaskType(pExec, 0);
				}
			} catch (Exception ex) {
				Console.WriteLine("showExecs : {0}\n{1}", ex.Message, ex.StackTrace);
			}
		}
		
		private void CheckTaskType(Microsoft.SqlServer.Dts.Runtime.Executable pExec, int recursiveCount) {
			//Check TaskHosts
			try {
				// Only TaskHost, ForEachLoop and Sequence are recognised; any other executable
				// type is printed as unknown and appended to mCheckTask for the warning at the end
				// of Exec.
				if (pExec is TaskHost)	{
					TaskHost th = (TaskHost)pExec;
					Printout(1,InternalObjectType.Unkown, th.Name, false);
					// A MainPipe inner object is a data flow, and only data flows have components
					// and columns to list.
					if (th.InnerObject is MainPipe)	{
						this.GetMetaData((MainPipe)th.InnerObject);
					}
				} else if (pExec is ForEachLoop) {
					ForEachLoop fe = (ForEachLoop)pExec;
					Printout(1,InternalObjectType.Unkown, fe.Name, false);
					//Get the executables in the Foreach container
					this.showExecs(fe.Executables, recursiveCount+1);
				} else if (pExec is Sequence) {
					Sequence sq = (Sequence)pExec;
					Printout(1,InternalObjectType.Unkown, sq.Name, false);
					//Get the executables in the Sequence container
					this.showExecs(sq.Executables, recursiveCount+1);
				} else {
					Printout(1,InternalObjectType.Unkown, "Unknown DTS Type = " + pExec.GetType().ToString(), false);
					mCheckTask=mCheckTask+"\n" + pExec.GetType().ToString();
					
				}
			} catch (Exception ex) {
				Console.WriteLine("CheckTaskType : {0}\n{1}", ex.Message, ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Writes every component's name, flags and custom properties to the console whether or not
		/// verbose mode is on.
		/// </summary>
		private void Debug (IDTSComponentMetaData90 comp) {
			Console.WriteLine("{0} : {1}", comp.Name, getDescription(comp.ObjectType));
			foreach (IDTSCustomProperty90  prop in comp.CustomPropertyCollection) {
				Console.WriteLine(" - {0} as {1} = {2}",prop.Name, prop.ObjectType, prop.Value);
			}
			
		}
		
		/// <summary>
		/// Tests bits 0 through 16 one at a time and names each set bit through its DTSObjectType
		/// value; a value with bits 0 and 1 set gives two names, each followed by a comma, and a
		/// bit with no enum member prints as its number.
		/// </summary>
		public string getDescription(DTSObjectType objectType) {
			int ctr=0;
			int iStyle=0;
			StringBuilder sb=new System.Text.StringBuilder();
			 for (ctr=0; ctr<=16; ctr++) {
				iStyle=1 << ctr;
				if (((int)objectType & iStyle) != 0) {
					sb.Append(((DTSObjectType)iStyle).ToString()).Append(",");
				}
			}
			return sb.ToString();
		}
		
		private void GetMetaData(MainPipe pipe)	{
			try {
				foreach (IDTSComponentMetaData90 comp in pipe.ComponentMetaDataCollection)  {

					Debug(comp);
					
					InternalObjectType type;
					
					// The tests run in this order, so a component with bit 0 of ObjectType set
					// becomes Input_Objects even when its description names a custom script.
					if (((int)comp.ObjectType & 1) != 0) {
						type = InternalObjectType.Input_Objects;
					} else if (findLeft(comp.ContactInfo, ";").Contains("Executes a custom script")) {
						type = InternalObjectType.Script_Objects;
					} else if (((int)comp.ObjectType & 2) != 0) {
						type = InternalObjectType.Output_Objects;
					} else if (findLeft(comp.ContactInfo, ";").Contains("OLE DB Command")) {
						type = InternalObjectType.Output_Objects;
					} else {
						type = InternalObjectType.Unkown;
					}
					

					string strTemp = comp.Name + " [" 
										+ findLeft(comp.ContactInfo, ";")
										+ " (" + comp.ID + ")]"; 
					Printout(2,type, strTemp, false);
					// The key joins name, description and ID; a repeated key, as from a second
					// Exec, replaces the earlier entry.
					mComponentList[strTemp] = comp;
					
					//get any custom property
					if (type != InternalObjectType.Unkown) {
						foreach (IDTSCustomProperty90 prop in comp.CustomPropertyCollection) {
							StringBuilder sb = new StringBuilder("");
							sb.AppendFormat("{0} = {1}",prop.Name, prop.Value);
							Printout(3,InternalObjectType.Unkown,sb.ToString(), false);
						}
					}
					
					//do you have input columns
						for (int i =0; i < comp.InputCollection.Count; i++) {
							Printout(3,InternalObjectType.Unkown, comp.InputCollection[i].Name, false);
							bool isFirst=false;
							foreach (IDTSInputColumn90 col in comp.InputCollection[i].InputColumnCollection) {
								// The "input" label is written only before the first column of
								// each input, and an input with no columns gets no label.
								if (!isFirst) {
									Printout(4,InternalObjectType.Unkown, "input", false);
								}
								isFirst =true;
								// Each column becomes one row: five separators, then name, ID and
								// lineage ID. With a tab, a column "Amount" with ID 12 and lineage
								// 34 is written as "\t\t\t\t\tAmount\t12\t34".
								Printout(5,InternalObjectType.Unkown, col.Name, true);
								Printout(0,InternalObjectType.Unkown, col.ID.ToString(), true);
								Printout(0,InternalObjectType.Unkown, col.LineageID.ToString(), false);
							}
						}
					
					//output or Script and ssisDataset

					for (int i =0; i < comp.OutputCollection.Count; i++) {
						Printout(3,InternalObjectType.Unkown, comp.OutputCollection[i].Name, false);
						bool isFirst=false;
						foreach (IDTSOutputColumn90 col in comp.OutputCollection[i].OutputColumnCollection) {
							if (!isFirst) {
								// As with inputs, "output" is written once, before the first
								// column of each output.
								Printout(4,InternalObjectType.Unkown, "output", false);
							}
							isFirst=true;
							Printout(5,InternalObjectType.Unkown, col.Name, true);
							Printout(0,InternalObjectType.Unkown, col.ID.ToString(), true);
							Printout(0,InternalObjectType.Unkown, col.LineageID.ToString(), false);
						}
						
					}
				}
			} catch (Exception ex) {
				Console.WriteLine("getMetaData : {0}\n{1}", ex.Message, ex.StackTrace);
			}
		}
		
		/// <summary>
		/// With continuingData the separator follows the text and no line break follows, so several
		/// calls build one row. In verbose file mode the same text is also echoed to the console by
		/// briefly turning off file output and calling this method again.
		/// </summary>
		public virtual void Printout(int tabcount, InternalObjectType objType, string line, bool continuingData){
			try {
				if (mIsFile) {
					// tabcount is the number of leading separators, which is what shifts a value
					// into a later column of the header row.
					mFile.Write( StrDup(tabcount, mSeparator) );
					if (continuingData) {
						mFile.Write( line + mSeparator );
					} else {
						mFile.WriteLine( line );
					}
					if (this.mIsVerbose) {
						mIsFile=false;
						this.Printout(tabcount, InternalObjectType.Unkown, line, continuingData);
						mIsFile=true;
					}
				} else {
					Console.Write(StrDup(tabcount, mSeparator));
					if (continuingData) {
						// Console output puts ", " after continuing values instead of the
						// separator.
						Console.Write("{0}, ", line);
					} else {
						Console.WriteLine(line);
					}
				}
			} catch (Exception e) {
				// A failed write is reported to the console and swallowed, so the row in the file
				// may be left partly written.
				Console.WriteLine("getMetaData : [" + e.Message + "]" + e.StackTrace);
			}
		}

		private string StrDup(int count, string value) {
			StringBuilder sb=new StringBuilder();
			for (int i=0;i<count;i++) {
				sb.Append(value);
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// When the delimiter sits after position 0, the text left of it is returned; otherwise the
		/// whole source is returned.
		/// </summary>
		public string findLeft(string source, string Delimeter) {
			int iPos=0;
			string strFind;
			// For "A;B" with ";" this gives "A"; the length check below is reached only when
			// source itself is empty.
			iPos = source.IndexOf(Delimeter);
			if (iPos>0)
				strFind=source.Substring(0, iPos);
			else
				strFind=source;
			if(strFind.Length==0)
				return(source);
			return(strFind);
		}
		/// <summary>
		/// Gives the text after the last match of delimeter, found case-insensitively from index 1
		/// on, skipping one character past that match. For "ab;cd;ef" with ";" the matches are at 2
		/// and 5, so iPos ends at 5 and "ef" is returned. With no match, or only one at index 1,
		/// iPos stays at 1 and the whole source comes back, as it also does when the match is the
		/// last character.
		/// </summary>
		public string findRightBack(string source, string delimeter)
		{
			int found=0;
			int iPos=0;
			string strFind="";

			do
			{
				if (found==0)
					iPos=found+1;
				else
					iPos=found;
				found = source.IndexOf(delimeter, found+1, StringComparison.OrdinalIgnoreCase);
			} while (found>0);

			if (iPos>1)
				strFind=source.Substring(iPos+1);

			if(strFind.Length==0)
				strFind=source;
			return(strFind);
		}
	}
}
