/*
 * Starts the Windows Forms application on an STA thread, with visual styles on and GDI text
 * rendering as the default, and runs the PackageApplication form until it closes.
 */
namespace SsisTools.VdtExec.UI
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	using SsisTools.VdtExec.Components;
	using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
	using Microsoft.SqlServer.Dts.Runtime;
	using Application = System.Windows.Forms.Application;

	internal static class Program
	{
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new PackageApplication());
		}
	}
}
