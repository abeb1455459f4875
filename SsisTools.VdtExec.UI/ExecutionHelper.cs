/*
 * Executes an SSIS package and turns the runtime events it raises into timestamped, indented lines
 * with an icon, written to a text control, while driving either a progress bar or a row-count
 * label. Execute snapshots the package variables, optionally imports a configuration file, then
 * runs the package with this object as its IDTSEvents sink. ChangedVariables compares that
 * snapshot with the variables after the run, so it needs Execute to have run first. Pre- and
 * post-execute and validate events grow and shrink a shared indent, so nested containers show
 * under their parents.
 */
namespace SsisTools.VdtExec.UI
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Microsoft.SqlServer.Dts.Runtime;
    using System.Windows.Forms;
    using System.Drawing;

    using SsisTools.VdtExec.Components;
    using Microsoft.SqlServer.Dts.Pipeline.Wrapper;


    enum VariablesDetails
    {
        isEdit = 0, isExec = 1
    };
    /// <summary>
    /// Keys for the icon lookup in mImage. Information and Progress share one icon, and Nothing has
    /// none, so Output would pass a null image for it.
    /// </summary>
    enum EventType
    {
        Information = 0, Progress = 1, Warning = 2, Error = 3, Failed = 4,
        ExecuteStart = 5, ExecuteEnd = 6, ValidateStart = 7, ValidateEnd = 8, Custom = 9, Nothing = -1
    }

    /// <summary>
    /// Stays uninitialized until the first progress event that has a sub-component, which fixes the
    /// mode for the rest of this instance.
    /// </summary>
    enum ProgressShowMode
    {
        uninitialized = 0, showBar = 1, showLabel = 2
    }
    enum VariableEditMode
    {
        isChange = 0, isAdd = 1
    }

    public sealed class ExecutionHelper : IDTSEvents
    {
        /// <summary>
        /// One indent level, added to mOffset per open pre-execute or pre-validate event.
        /// </summary>
        const string OFF = "   ";
        private Package ssisPackage;

        MyProgressBar mProgressbar;
        MyControl mProgresslabel;
        MyControl mText;
        ProgressShowMode mShowBar;
        /// <summary>
        /// Current indentation; its length is always a multiple of OFF's length, because only OFF
        /// is appended or removed.
        /// </summary>
        private StringBuilder mOffset = new StringBuilder();
        Dictionary<EventType, Bitmap> mImage;
        /// <summary>
        /// Snapshot of the package variables taken at the start of Execute; ChangedVariables
        /// compares against it.
        /// </summary>
        VariableCollectionUtil mVars;

        public ExecutionHelper(Package ssisPackage, MyProgressBar progressbar, MyControl progressLabel, MyControl text)
        {
            this.ssisPackage = ssisPackage;
            mProgressbar = progressbar;
            mProgresslabel = progressLabel;

            mText = text;
            mShowBar = ProgressShowMode.uninitialized;
            // ImportImage uses Dictionary.Add, so registering the same event type twice would
            // throw ArgumentException.
            mImage = new Dictionary<EventType, Bitmap>();
            ImportImage(EventType.Information, Properties.Resources.Information);
            ImportImage(EventType.Progress, Properties.Resources.Information);
            ImportImage(EventType.ValidateStart, Properties.Resources.Validation_Start);
            ImportImage(EventType.ValidateEnd, Properties.Resources.Validation_Stop);
            ImportImage(EventType.ExecuteStart, Properties.Resources.Execution_Start);
            ImportImage(EventType.ExecuteEnd, Properties.Resources.Execution_Stop);
            ImportImage(EventType.Error, Properties.Resources.Error);
            ImportImage(EventType.Warning, Properties.Resources.Warning);
            ImportImage(EventType.Failed, Properties.Resources.TaskFailed);
            ImportImage(EventType.Custom, Properties.Resources.Custom);
        }

        public string ChangedVariables
        {

            get
            {
                StringBuilder sb = new StringBuilder();
                // Compare yields one string per reported change. Each is put on its own line, and
                // the result is an empty string when nothing is reported.
                foreach (string line in mVars.Compare(ssisPackage.Variables))
                {
                    sb.Append(line).AppendLine();
                }
                return sb.ToString();
            }
        }



        public DTSExecResult Execute(string configurationFile)
        {
            // The snapshot is taken before the configuration import, so the later comparison is
            // against the values held before both the import and the run.
            mVars = new VariableCollectionUtil(ssisPackage.Variables);

            //Configuration load
            if (configurationFile.Length > 0)
            {
                // An empty path skips the import entirely.
                ssisPackage.ImportConfigurationFile(configurationFile);
            }

            // Runs with the package's own connections and variables, this object as the event
            // sink, and no logging or transaction object.
            DTSExecResult result = ssisPackage.Execute(
                                        ssisPackage.Connections,
                                        ssisPackage.Variables,
                                        this,
                                        null,
                                        null);

            return result;
        }
        void IDTSEvents.OnProgress(TaskHost taskHost, string progressDescription, int percentComplete, int progressCountLow, int progressCountHigh, string subComponent, ref bool fireAgain)
        {
            // Events without a sub-component are written as a text line, with the percentage shown
            // as the trailing code.
            if (subComponent == null)
            { 
                this.Output(EventType.Progress, formatText(taskHost, "", progressDescription, percentComplete));
            }
            else
            {
                //Choose what progress bar to use only at the first call (after execution start)
                if (mShowBar == ProgressShowMode.uninitialized)
                {
                    //-1 = No more enumeration
                    if (progressCountLow == -1 && progressCountHigh == -1)
                    {
                        mProgressbar.Hide = true;
                        mProgresslabel.Hide = false;
                        mShowBar = ProgressShowMode.showLabel;
                    }
                    else
                    {
                        mProgresslabel.Hide = true;
                        mProgressbar.Hide = false;
                        mShowBar = ProgressShowMode.showBar;
                    }
                }
                // In label mode, percentComplete is shown as a row count. In bar mode, the value
                // is ignored and each event advances the bar by one step, so after Reset(0, 100,
                // 1) the bar is full after 100 events.
                switch (mShowBar)
                {
                    case ProgressShowMode.showLabel:
                        mProgresslabel.Execute(string.Format("Row Count = {0}", percentComplete));
                        break;
                    case ProgressShowMode.showBar:
                        mProgressbar.Execute();
                        break;
                }
            }

        }

        void IDTSEvents.OnWarning(DtsObject source, int warningCode,
            string subComponent, string description,
            string helpFile, int helpContext, string idofInterfaceWithError)
        {
            this.Output(EventType.Warning, formatText(source, subComponent, description, warningCode));
        }
        bool IDTSEvents.OnError(DtsObject source, int errorCode, string subComponent,
            string description, string helpFile, int helpContext, string idofInterfaceWithError)
        {
            this.Output(EventType.Error, formatText(source, subComponent, description, errorCode));
            // The error has already been written to the text control before this value is returned
            // to the runtime.
            return false;
        }
        void IDTSEvents.OnInformation(DtsObject source, int informationCode, string subComponent,
            string description, string helpFile, int helpContext,
            string idofInterfaceWithError, ref bool fireAgain)
        {
            this.Output(EventType.Information, formatText(source, subComponent, description, informationCode));
        }
        void IDTSEvents.OnCustomEvent(TaskHost taskHost, string eventName, string eventText, ref object[] arguments, string subComponent, ref bool fireAgain)
        {
            // The event name and text are joined with " : ", and code 0 means no trailing code is
            // appended.
            this.Output(EventType.Custom, formatText(taskHost, "", eventName + " : " + eventText, 0));
        }

        void IDTSEvents.OnPreExecute(Executable exec, ref bool fireAgain)
        {
            // The indent grows before the Start line is written, so it sits one level deeper than
            // its parent's lines.
            mOffset.Append(OFF);
            this.Output(EventType.ExecuteStart, formatText(exec, "Start Execute", "", 0));
        }

        void IDTSEvents.OnPostExecute(Executable exec, ref bool fireAgain)
        {
            this.Output(EventType.ExecuteEnd, formatText(exec, "End Execute", "", 0));
            // The indent shrinks after the End line, so Start and End lines align; the length
            // check keeps an unmatched post event from removing past zero.
            if (mOffset.Length > 0) mOffset.Remove(0, OFF.Length);

        }

        void IDTSEvents.OnPreValidate(Executable exec, ref bool fireAgain)
        {
            mOffset.Append(OFF);
            this.Output(EventType.ValidateStart, formatText(exec, "Start Validate", "", 0));
        }
        void IDTSEvents.OnPostValidate(Executable exec, ref bool fireAgain)
        {
            this.Output(EventType.ValidateEnd, formatText(exec, "End Validate", "", 0));
            if (mOffset.Length > 0) mOffset.Remove(0, OFF.Length);
        }

        void IDTSEvents.OnTaskFailed(TaskHost taskHost)
        {
            this.Output(EventType.Failed, formatText(taskHost, "", "Task failed", 0));
        }
        /// <summary>
        /// Returning false lets the run continue; this sink never asks the runtime to cancel.
        /// </summary>
        bool IDTSEvents.OnQueryCancel()
        {
            return false;
        }

        void IDTSEvents.OnExecutionStatusChanged(Executable exec, DTSExecStatus newStatus, ref bool fireAgain)
        {
            // The new status name is placed where the sub-component normally goes.
            this.Output(EventType.Progress, formatText(exec, newStatus.ToString(), "", 0));
        }

        void IDTSEvents.OnVariableValueChanged(DtsContainer dtsContainer, Variable variable, ref bool fireAgain)
        {
            this.Output(EventType.Progress, formatText(dtsContainer, variable.Name, "Changed", 0));
        }

        void IDTSEvents.OnBreakpointHit(IDTSBreakpointSite site, BreakpointTarget target)
        {
            // The line has no source object, so its bracketed name is empty. Execution is resumed
            // straight away, so breakpoints only leave a line in the log.
            this.Output(EventType.Failed, formatText(null, target.Owner.ToString(), "Breakpoint found", 0));
            site.ResumeExecution();
        }

        /// <summary>
        /// Looks up the icon for the event type and hands text and icon to MyControl. A type
        /// without an icon gets null, and MyControl then writes the line with the image tag
        /// removed.
        /// </summary>
        private void Output(EventType eventType, string text)
        {
            Bitmap img = null;
            if (mImage.ContainsKey(eventType))
            {
                img = mImage[eventType];
            }

            mText.Execute(text, img);
        }



        /// <summary>
        /// Example: at 14:05:07, one indent level deep, a TaskHost named Load starting gives
        /// "14:05:07    &lt;IMAGE&gt; Start Execute [Load] : ". Line breaks are stripped from the
        /// description so each event stays one line. A nonzero code is appended as " : 123". The
        /// time format follows the current culture.
        /// </summary>
        private string formatText(DtsObject obj, string subComponent, string description, int code)
        {
            return string.Format("{0:T} {1}{2} {3} [{4}] : {5}{6}",
                                    DateTime.Now,
                                    mOffset.ToString(),
                                    UiConstant.ImageTag,
                                    subComponent,
                                    getObjectName(obj),
                                    description.Replace("\r","").Replace("\n", ""),
                                    (code == 0) ? "" : string.Format(" : {0}", code));
        }

        /// <summary>
        /// Matches the exact runtime type name, so any other type, including subclasses, falls back
        /// to ToString. A null object yields an empty name.
        /// </summary>
        private static string getObjectName(DtsObject obj)
        {
            if (obj == null) return "";

            switch (obj.GetType().ToString())
            {
                case "Microsoft.SqlServer.Dts.Runtime.TaskHost": return ((TaskHost)obj).Name;
                case "Microsoft.SqlServer.Dts.Runtime.Package": return ((Package)obj).Name;
                case "Microsoft.SqlServer.Dts.Runtime.DtsContainer": return ((DtsContainer)obj).Name;
            }
            return obj.ToString();

        }

        private void ImportImage(EventType eventType, Bitmap img)
        {
            mImage.Add(eventType, img);
        }

        private void ImportImage(EventType eventType, string filepath)
        {
            // Loads the bitmap from a file path, then registers it the same way as the resource
            // overload.
            Bitmap img = new Bitmap(filepath);
            mImage.Add(eventType, img);
        }

    }

}
