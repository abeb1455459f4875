/*
 * Builds a TreeView outline of a package from lines fed to Printout by the PackageIterator base.
 * It also lets the user search that tree and compile code generated for a selected component.
 * FILENAME= and PACKAGE= lines add an underlined blue node under a bold root, and later lines nest
 * under it by tab count. mArray holds the latest node at each depth, so a line at depth n attaches
 * to the last node seen at depth n-1. Compile first calls InitSource to pick the component whose
 * name matches the selected node's text, then reports the result and can open the generated code
 * in Notepad.
 */
namespace SsisTools.VdtExec.UI
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.IO;
	using System.Diagnostics;

	using SsisTools.VdtExec.Components;

	using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
	using Microsoft.SqlServer.Dts.Runtime;

	public class IteratorTreeGrid : PackageIterator 
	{
		private TreeView mTree;
		/// <summary>
		/// Number of lines counted while mInit is set; it becomes the first length of mArray.
		/// </summary>
		private int mCol;
		private bool mInit;
		private TreeNode mRootNode;
		private TreeNode mFirstNode;
		private TreeNode mCurrentNode;
		private TreeNode[] mArray;
		/// <summary>
		/// Depth of the last line with a nonzero tab count; a line that completes continued text is
		/// placed at this depth.
		/// </summary>
		private int mLastTabcount;
		/// <summary>
		/// Node marked by the most recent search, or null.
		/// </summary>
		private TreeNode mSearchnode;

		private string mText = "";
		private CodeGenerator mCodeGenerator;

		private int mRecursive;

		public IteratorTreeGrid(  TreeView treeView,
									DataGridView dataGrid,
									string filename,
									string separator,
                                    bool isVerbose
								)
			:base (filename,separator,isVerbose)
		{
			mTree                  = treeView;

			mTree.Nodes.Clear();

			mTree.Nodes.Add(new TreeNode("DTSX "));

			mRootNode = mTree.Nodes[0];
			mRootNode.NodeFont = new Font("Arial", 10, FontStyle.Bold);

			mInit = true;
		}

		
		public void InitSource()
		{
			if ( mTree.SelectedNode == null) return;
			// Only a node whose text is a component name in mComponentList builds a new generator;
			// otherwise the one built earlier is kept.
			if(mComponentList.ContainsKey(mTree.SelectedNode.Text))
			{
				IDTSComponentMetaData90 comp = null ;
				mComponentList.TryGetValue(mTree.SelectedNode.Text,out comp);
				mCodeGenerator= new CodeGenerator(comp,mPackage);
			}
		}



		public void ShowCode()
		{
			StreamWriter oStreamWriter;

			// A fixed file name in the temp folder is overwritten on every call, because the
			// writer opens with append set to false.
			string file = Path.GetTempPath() + "\\test.vba";
			oStreamWriter = new StreamWriter(file, false);
			oStreamWriter.Write(mCodeGenerator.Code);
			oStreamWriter.Close();

			Process.Start(@"c:\windows\notepad.exe", file);	
		}

		public bool Compile()
		{
			bool isCodeCompiled = false;

			try
			{
				this.InitSource();

				// The assignment both records the compile result and selects the failure branch.
				if (!(isCodeCompiled = mCodeGenerator.Compile()))
				{
					MessageBox.Show(mCodeGenerator.CompileErrors + "\n\n" + mCodeGenerator.UsedReferences, "Compile Errors");
					this.ShowCode();
				}
				else
				{
					if (MessageBox.Show("There was everything OK, do you want to see the generated code?", "Compile Success", MessageBoxButtons.OKCancel) == DialogResult.OK)
						this.ShowCode();
				}
			}
			catch (Exception ex)
			{
				// Exceptions are shown instead of thrown. The method then returns whatever Compile
				// recorded before the failure, or false if Compile never ran.
				MessageBox.Show(
					string.Format("{0}\n\n{1}", ex.Message, ex.StackTrace),
					"Unexpected error during Compile");

			}
			return isCodeCompiled;
		}


		/// <summary>
		/// Clears the previous search's highlights first, so only this search's matches stay marked.
		/// </summary>
		public void Searchnode(string searchTerm)
		{
			// Collapsing first means only the paths to this search's matches end up expanded.
			mTree.CollapseAll();
			if (mSearchnode != null)
			{
				mSearchnode.ForeColor = Color.Black;
				mSearchnode.BackColor = Color.White;
			}			
			
			
			// When no match is marked anywhere, the reference to the previous match is dropped as
			// well.
			if (!SearchLineageID(mTree.Nodes, searchTerm) && mSearchnode != null)
			{
				mSearchnode.ForeColor = Color.Black;
				mSearchnode.BackColor = Color.White;
				mSearchnode = null;
			}
		}

		/// <summary>
		/// Walks the whole tree depth first and returns true if this collection or any descendant
		/// holds a newly marked match.
		/// </summary>
		private bool SearchLineageID(TreeNodeCollection nodes, string search)
		{
			bool result = false;
			mRecursive++;

			foreach (TreeNode n in nodes)
			{
				// Every node is walked, so each mark left by an earlier search is cleared here.
				if (n.BackColor == Color.Aqua)
				{
					n.ForeColor = Color.Black;
					n.BackColor = Color.White;
				}
				// A match anywhere in the node text counts, the very start included.
				if (n.Text.IndexOf(search)>=0)
				{
					// A match is skipped when its text equals that of the node marked most
					// recently, because TreeNode.ToString is built from the text. Nodes with
					// identical text met one after another are therefore marked only once.
					if (mSearchnode == null || (mSearchnode.ToString() != n.ToString()))
					{
					    n.Expand();
						mSearchnode = n;
						
						n.ForeColor = Color.Red;
						n.BackColor = Color.Aqua;

						result = true;
					}
				}
				// A match in a descendant expands this node on the way back up, so the path down
				// to the match becomes visible.
				if (SearchLineageID(n.Nodes, search))
				{
					result = true;
					n.Expand();
				}
			}
			mRecursive--;

			return result;
		}


        public override void Printout(int tabcount, InternalObjectType objType, string line, bool continuingData)
		{
			int baseTabcount = 0;
			try
			{
				// Starts a new file: the node's name comes from the value after '=', and the depth
				// table is cleared so later lines begin under this node.
				if (line.StartsWith("FILENAME="))
				{
					mRootNode.Nodes.Add(new TreeNode( findRightBack(line.Split('=')[1],"\\" )));
					mFirstNode = mRootNode.Nodes[0];
					mFirstNode.NodeFont = new Font("Arial", 10, FontStyle.Underline);
					mFirstNode.ForeColor = Color.Blue;
					mLastTabcount = 0;
					mArray=null;
				}
				else if (line.StartsWith("PACKAGE="))
				{  
					// Starts a new package under the root, and the newest child becomes the parent
					// of the following lines.
					mRootNode.Nodes.Add(new TreeNode(line.Split('=')[1]));
					mFirstNode = mRootNode.Nodes[mRootNode.Nodes.Count - 1];
					mFirstNode.NodeFont = new Font("Arial", 10, FontStyle.Underline);
					mFirstNode.ForeColor = Color.Blue;
					mLastTabcount = 0;
					mArray=null;
				}
				else
				{
					// The original tab count is kept for the base call in finally, which runs even
					// when an exception is rethrown, because tabcount can be replaced below.
					baseTabcount=tabcount;

					//Build but do not link the node
					if (mInit)
					{
						// While mInit is set, lines are only counted; mCol becomes the first size of
						// mArray, which grows when a deeper tabcount arrives.
						mCol++;
					}
					else
					{
						// The depth table is created on the first line that builds nodes, with
						// slot 0 set to the current package node.
						if (mArray == null)
						{
							mArray = new TreeNode[mCol];
							mArray[0] = mFirstNode;
						}

						// Continued lines only accumulate, joined with " - "; no node is built
						// until a non-continuing line arrives.
						if (continuingData)
						{
							if (mText.Length == 0)
							{
								mText = line;
							}
							else
							{
								mText = mText + " - " + line;
							}
						}
						else
						{
							if (mText.Length == 0)
							{
								mText = line;
							}
							else
							{
								// The closing line goes in brackets and the node is placed at the
								// last depth. For example, "A" and "B" continued and then "C" give
								// "A - B [C]".
								mText = mText + " [" + line + "]";
								tabcount = mLastTabcount;
							}
							mCurrentNode = new TreeNode(mText);

							switch (objType)
							{
								case InternalObjectType.PackageComponentSupported:
									mCurrentNode.NodeFont = new Font("Arial", 10, FontStyle.Regular);
									mCurrentNode.ForeColor = Color.Blue;

									break;
								case InternalObjectType.PackageComponentUnsupported:
									mCurrentNode.ForeColor = Color.Violet;
									break;
								case InternalObjectType.PackageHeaderParam:
									mCurrentNode.NodeFont = new Font("Arial", 10, FontStyle.Italic);
									mCurrentNode.ForeColor = Color.LightSeaGreen;
									break;
							}

							// Depth 0 goes under the package node; deeper lines go under the
							// latest node one level up.
							if (tabcount == 0)
							{
							     mFirstNode.Nodes.Add(mCurrentNode);

							}
							else
							{
							    mArray[tabcount - 1].Nodes.Add(mCurrentNode);
							}
							// The table grows to fit deeper levels; for example, tabcount 5 with
							// length 3 resizes it to 6.
							if (tabcount >= mArray.Length)
							{
								Array.Resize(ref mArray, tabcount + 1);
							}
							mArray[tabcount] = mCurrentNode;

							mText = "";

						}
					}
					// Lines up to and including the first non-continuing one only increase mCol
					// and never become nodes.
					if (!continuingData && mInit)
					{
						mInit = false;
					}

					// Depth-0 lines leave mLastTabcount as it was.
					if (tabcount > 0)
					{
						mLastTabcount = tabcount;
					}

				}
			}

			catch(Exception ex)
			{
				// The error is logged to the console and then rethrown to the caller.
				Console.WriteLine("printout\n{0}\n{1}",ex.Message,ex.StackTrace);
				throw ex;
			}
			
			finally
			{
				//Call base class events
				base.Printout( baseTabcount,objType,line,continuingData);
			}

		}

	
	} 
}
