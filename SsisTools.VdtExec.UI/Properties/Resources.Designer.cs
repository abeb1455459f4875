namespace SsisTools.VdtExec.UI.Properties
{
	using System;

	/// <summary>
	/// Strongly typed access to the images in Resources.resx.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources() {}

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
					resourceMan = new global::System.Resources.ResourceManager("SsisTools.VdtExec.UI.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture
		{
			get {return resourceCulture;}
			set {resourceCulture = value;}
		}

		internal static global::System.Drawing.Bitmap folder
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folder", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Information
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Information", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Validation_Start
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Validation_Start", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Validation_Stop
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Validation_Stop", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Execution_Start
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Execution_Start", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Execution_Stop
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Execution_Stop", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Error
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Error", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Warning
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Warning", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap TaskFailed
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("TaskFailed", resourceCulture)));}}

		internal static global::System.Drawing.Bitmap Custom
		{	get {return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Custom", resourceCulture)));}}
	}
}
