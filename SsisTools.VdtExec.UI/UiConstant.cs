/*
 * Marker that ExecutionHelper puts in each event line and MyControl replaces with that event's
 * icon.
 */
namespace SsisTools.VdtExec.UI
{
    using Microsoft.SqlServer.Dts.Runtime;
    using System.Windows.Forms;

    using SsisTools.VdtExec.Components;
    using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

    internal static class UiConstant
    {
        public static string ImageTag = "<IMAGE>";
    }
}
