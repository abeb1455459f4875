/*
 * Lets a worker thread update a WinForms control. Each call stores the new state in fields and
 * starts a short-lived thread that marshals DoAction onto the control's UI thread with Invoke.
 * Behaviour depends on the control's exact runtime type. A Label shows the latest text, a
 * RichTextBox appends queued lines with an optional inline image, and any other control shows all
 * the text gathered so far. Reset and Hide set flags that the first DoAction to run afterwards
 * handles on its own before returning.
 */
namespace SsisTools.VdtExec.UI
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text;
	using System.Windows.Forms;
	using System.Threading;
	using System.Drawing;

	public class MyControl 
	{
		private delegate void SetProgressCallback();

        private Control mControl;
		private Thread mControlThread;
		private string mLabelText;
		private bool mReset;
		private bool mHide;
		private bool mIsVisible;

		public Control Control
		{	get {return mControl;}}



		private StringBuilder mText = new StringBuilder(); 
		private Queue<string> mLine = new Queue<string>(); 
		private Queue<Bitmap> mImg = new Queue<Bitmap>(); 

		public MyControl(Control control)
		{
			mControl = control;
		}

		public bool Hide
		{
			get {return !mControl.Visible ;}
			set { mIsVisible = !value;
				  mHide = true;
				  mControlThread  = new Thread(new ThreadStart(ThreadProcSafe));
				  mControlThread.Start();
				}
		}

		public void Reset()
		{
			mReset = true;
			mText = new StringBuilder();
			mControlThread  = new Thread(new ThreadStart(ThreadProcSafe));
			mControlThread.Start();
		}
		
		/// <summary>
		/// For a RichTextBox, text and image are queued together under one lock, so each line stays
		/// paired with its image.
		/// </summary>
		public void Execute(string text,Bitmap img)
		{
			switch (mControl.GetType().ToString())
			{
				case "System.Windows.Forms.Label":
					mLabelText = text;
					break;
				case "System.Windows.Forms.RichTextBox":
					lock (mLine)
					{
						mLine.Enqueue(text);
						mImg.Enqueue(img);
					}
					break;
				default :
					mText.Append(text).AppendLine();
					break;
			}
			
			mControlThread  = new Thread(new ThreadStart(ThreadProcSafe));
			mControlThread.Start();
		}
		public void Execute(string text)
		{
			switch (mControl.GetType().ToString())
			{
				case "System.Windows.Forms.Label":
					mLabelText = text;
					break;
				case "System.Windows.Forms.RichTextBox":
					lock (mLine)
					{
						mLine.Enqueue(text);
						mImg.Enqueue(null);
					}
					break;
				default :
					mText.Append(text).AppendLine();
					break;
			}
			
			mControlThread  = new Thread(new ThreadStart(ThreadProcSafe));
			mControlThread.Start();
		}

		private void ThreadProcSafe()
		{
			DoAction()	;
		}


		private void DoAction()
		{
			string line="";
			Bitmap img = null;
			// Invoke blocks until the UI thread runs DoAction again, where InvokeRequired is
			// false; any exception from Invoke is ignored.
			if (mControl.InvokeRequired)
			{
				try
				{
					SetProgressCallback d = new SetProgressCallback(DoAction);
					mControl.Invoke(d);
				}
				catch {}
			}
				
			else
			{
				// A reset only clears the control. That DoAction returns without showing any
				// queued text.
				if (mReset)
				{
					if (mControl.GetType().ToString() == "System.Windows.Forms.RichTextBox")
						((RichTextBox)mControl).Clear();
					else 
						mControl.Text="";

					mReset = false;
					return ;
				}

				// Applies only the visibility stored by the Hide setter, then returns.
				if (mHide)
				{
					mHide=false;
					mControl.Visible=mIsVisible;
					return ;
				}


				if (mControl.GetType().ToString() == "System.Windows.Forms.RichTextBox")
				{
					try
					{
						// One line and one image are taken per call, matching one Execute call
						// each; the worker thread enqueues under the same lock.
						lock (mLine)
						{
							if (mLine.Count > 0)
							{
								line = mLine.Dequeue();
							}

							if (mImg.Count > 0)
							{
								img = mImg.Dequeue();
							}
						}
						// Both empty means this call found nothing left in the queues.
						if ((line.Length == 0) && (img == null))
						{
							return;
						}
						
						if (img != null )
						{
							// Splitting on the tag gives the text before and after it. The icon is
							// pasted between the two parts through the clipboard, which replaces
							// whatever the clipboard held.
							string[] split = line.Split(UiConstant.ImageTag.Split(','), StringSplitOptions.None);
							((RichTextBox)mControl).AppendText(split[0]);
							Clipboard.SetData(DataFormats.Bitmap, img);
							((RichTextBox)mControl).Paste();
							((RichTextBox)mControl).AppendText(split[1]);
							((RichTextBox)mControl).AppendText("\r\n");
						}
						else
						{
							((RichTextBox)mControl).AppendText(line.Replace(UiConstant.ImageTag,""));
							((RichTextBox)mControl).AppendText("\r\n");
						}
					}
					catch(Exception ex ) {MessageBox.Show(ex.ToString());}
					
				}
				else if (mControl.GetType().ToString() == "System.Windows.Forms.Label")
				{
					// A Label shows only the most recent text, so earlier values are overwritten.
					mControl.Text = mLabelText;
				}
				else
				{
					// Other controls are given the whole accumulated text each time.
					mControl.Text = mText.ToString();
				}


				return ;
			}

		}

	}
}
