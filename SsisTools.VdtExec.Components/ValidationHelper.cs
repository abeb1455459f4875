/*
 * Validates an Integration Services package and keeps the messages the runtime raises while doing
 * so. ValidationHelper passes itself as the event sink to Package.Validate. Its explicit
 * IDTSEvents handlers append information, warning and error descriptions to three lists that
 * callers read after Validate returns, and every other event is ignored. PackageValidationResults
 * is a separate read-only record pairing a package name with a result and a message.
 */
using Microsoft.SqlServer.Dts.Runtime;


namespace SsisTools.VdtExec.Components
{
    public class ValidationHelper : IDTSEvents
    {
        protected Package ssisPackage;
        /// <summary>
        /// The lists are created once and never cleared here, so a second Validate on the same
        /// instance appends its messages after the first run's.
        /// </summary>
        System.Collections.Generic.List<string> infoMessages = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> InfoMessages
        {
            get { return infoMessages; }
        }

        System.Collections.Generic.List<string> warningMessages = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> WarningMessages
        {
            get { return warningMessages; }
        }

        System.Collections.Generic.List<string> errorMessages = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> ErrorMessages
        {
            get { return errorMessages; }
        }

        public ValidationHelper(Package ssisPackage)
        {
            this.ssisPackage = ssisPackage;
        }

        public DTSExecResult Validate()
        {
            // Uses the package's own connections and variables, passes this object for events and
            // null for the logging argument. The returned DTSExecResult gives the outcome, while
            // the message text arrives through the handlers during the call.
            return ssisPackage.Validate(ssisPackage.Connections, ssisPackage.Variables, this, null);
        }

        #region IDTSEvents Members

        /// <summary>
        /// Line breaks are removed so each message fits on one line; "a\r\nb" is stored as "ab",
        /// with no space put in their place.
        /// </summary>
        void IDTSEvents.OnWarning(DtsObject source, int warningCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError)
        {
            warningMessages.Add(description.Replace("\n", "").Replace("\r", ""));
        }

        /// <summary>
        /// Stored the same way as warnings and information, in its own list.
        /// </summary>
        bool IDTSEvents.OnError(DtsObject source, int errorCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError)
        {
            errorMessages.Add(description.Replace("\n", "").Replace("\r", ""));
            return false;
        }

        void IDTSEvents.OnInformation(DtsObject source, int informationCode, string subComponent, string description, string helpFile, int helpContext, string idofInterfaceWithError, ref bool fireAgain)
        {
            infoMessages.Add(description.Replace("\n", "").Replace("\r", ""));
        }

        void IDTSEvents.OnBreakpointHit(IDTSBreakpointSite breakpointSite, BreakpointTarget breakpointTarget)
        {

        }

        void IDTSEvents.OnCustomEvent(TaskHost taskHost, string eventName, string eventText, ref object[] arguments, string subComponent, ref bool fireAgain)
        {

        }

        void IDTSEvents.OnExecutionStatusChanged(Executable exec, DTSExecStatus newStatus, ref bool fireAgain)
        {

        }

        void IDTSEvents.OnProgress(TaskHost taskHost, string progressDescription, int percentComplete, int progressCountLow, int progressCountHigh, string subComponent, ref bool fireAgain)
        {

        }

        void IDTSEvents.OnPostExecute(Executable exec, ref bool fireAgain)
        {

        }

        void IDTSEvents.OnPostValidate(Executable exec, ref bool fireAgain)
        {

        }

        void IDTSEvents.OnPreExecute(Executable exec, ref bool fireAgain)
        {

        }

        void IDTSEvents.OnPreValidate(Executable exec, ref bool fireAgain)
        {

        }

        /// <summary>
        /// A false answer tells the runtime not to cancel, so this sink never requests
        /// cancellation.
        /// </summary>
        bool IDTSEvents.OnQueryCancel()
        {
            // Always return False. 
            return false;
        }

        void IDTSEvents.OnTaskFailed(TaskHost taskHost)
        {

        }

        void IDTSEvents.OnVariableValueChanged(DtsContainer DtsContainer, Variable variable, ref bool fireAgain)
        {

        }

        #endregion
    }

    /// <summary>
    /// Immutable holder: the fields are set only in the constructor and exposed through getters.
    /// </summary>
    public class PackageValidationResults
    {
        string packageName;
        DTSExecResult results;
        string message;

        public PackageValidationResults(string packageName, DTSExecResult results, string message)
        {
            this.packageName = packageName;
            this.results = results;
            this.message = message;
        }

        public string PackageName
        {
            get { return packageName; }
        }

        public DTSExecResult Results
        {
            get { return results; }
        }

        public string Message
        {
            get { return message; }
        }

        /// <summary>
        /// Enum name of the result, for example "Failure" for DTSExecResult.Failure.
        /// </summary>
        public string ResultDescription
        {
            get { return results.ToString(); }
        }
    }
}
