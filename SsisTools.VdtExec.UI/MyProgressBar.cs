/*
 * Applies the same cross-thread pattern to a ProgressBar. Reset stores a range and step, Hide
 * stores visibility, and each call starts a thread whose DoAction runs on the bar's UI thread. A
 * pending Reset or Hide flag is consumed by the next DoAction; otherwise DoAction advances the bar
 * by one step.
 */
namespace SsisTools.VdtExec.UI
{
	using System.Windows.Forms;
	using System.Threading;

	public class MyProgressBar 
	{
		private delegate void SetProgressCallback();

		private Thread mControlThread;
		private bool mReset;

		private int mMin;
		private int mMax;
		private int mStep;
		private bool mHide;
		private bool mIsVisible;
		private ProgressBar mProgressBar;

		public ProgressBar ProgressBar
		{
			get {return mProgressBar;}
		}


		public MyProgressBar( ProgressBar progressBar)
		{
			mProgressBar = progressBar;
		}

		public bool Hide
		{
			get {return !mProgressBar.Visible;}
			set	
			{	
				// Setting Hide = true makes the bar invisible.
				mIsVisible =  !value; 
				mHide		= true;
				mControlThread  = new Thread(new ThreadStart(ThreadProcSafe));
				mControlThread.Start();
			}
			
		}

		public void Reset(int iMin, int iMax,int iStep)
		{
			mMin = iMin;
			mMax = iMax;
			mStep = iStep;
			mReset = true;
			Execute();
		}

		public void Execute()
		{
			mControlThread  = new Thread(new ThreadStart(ThreadProcSafe));
			mControlThread.Start();
		}

		private void ThreadProcSafe()
		{
			DoAction()	;
		}


		private void DoAction()
		{
				
			// The exception from Invoke is ignored, for example when the bar can no longer be
			// invoked.
			if (mProgressBar.InvokeRequired)
			{
				try
				{
					SetProgressCallback d = new SetProgressCallback(DoAction);
					mProgressBar.Invoke(d);
				}
				catch {}
			}
			
			else
			{
				if (mReset)
				{
					mProgressBar.Minimum=mMin;
					mProgressBar.Maximum=mMax;
					mProgressBar.Step=mStep;
					// A reset always puts the bar back at its new minimum.
					mProgressBar.Value=mProgressBar.Minimum;
					mReset = false;
					return ;
				}

				if (mHide)
				{
					mHide=false;
					mProgressBar.Visible=mIsVisible;
					return ;
				}

				// PerformStep adds the stored step to the bar's value.
				mProgressBar.PerformStep();
				return ;
			}

		}

	}
}
