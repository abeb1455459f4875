/*
 * Runs an SSIS package while reporting progress to controls on the form, then reports which
 * package variables the run changed. DoAction wraps the form's progress bar, notification box and
 * progress label in MyProgressBar and MyControl, logs a start line, and runs the package through
 * ExecutionHelper with no configuration file. It then logs an end line with the duration and
 * stores the changed-variable text. ShowResult reads that stored text, so it must be called after
 * DoAction.
 */
namespace SsisTools.VdtExec.UI
{
	using System;

	using System.Windows.Forms;


	using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
	using Microsoft.SqlServer.Dts.Runtime;

	using SsisTools.VdtExec.Components;

    internal interface IAsyncWorker
    {
        void DoAction();
        void ShowResult();
    }

    class AsyncWorker : IAsyncWorker
    {
        PackageApplication mForm;
        Package mPackage;
        private string mChangedVariables;

        public AsyncWorker(PackageApplication form, Package package)
        {
            mPackage = package;
            mForm = form;
        }

        public void DoAction()
        {
            MyProgressBar progressBar = new MyProgressBar(mForm.cExecprogressBar);
            MyControl notifications = new MyControl(mForm.cExecTextNotifications);
            MyControl progressLabel = new MyControl(mForm.cExeclabelProgress);

            progressBar.Reset(0, 100, 1);
            notifications.Reset();
            notifications.Execute(string.Format("{0:T} Start", DateTime.Now));
            
            ExecutionHelper helper = new ExecutionHelper(mPackage, progressBar, progressLabel, notifications);
            helper.Execute("");
            mChangedVariables = helper.ChangedVariables;
            // ExecutionDuration is in milliseconds and is added to DateTime's zero value so
            // HH.mm.ss prints the elapsed time. For example, 3,723,000 ms prints as 01.02.03. Only
            // the hour of the day is shown, so a run of 25 hours prints as 01.
            DateTime duration = new DateTime().AddMilliseconds(mPackage.ExecutionDuration);
            notifications.Execute(string.Format("{0:T} End (Duration : {1:HH.mm.ss})", DateTime.Now, duration));

            progressBar.Reset(0, 100, 1);

        }
        public void ShowResult()
        {
            // An empty string means the comparison found no changed variables, so no error is set
            // on the combo box.
            if (mChangedVariables.Length > 0)
            {
                mForm.ValidationErrorProvider.SetError(mForm.cExecComboVariables, "These variables where changed\n." + mChangedVariables);
            }
        }
    }



}
