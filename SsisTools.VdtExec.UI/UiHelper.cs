namespace SsisTools.VdtExec.UI
{
	using System;
	using Microsoft.SqlServer.Dts.Runtime;

	/// <summary>
	/// Fresh value lists for the data type and configuration type combo boxes.
	/// </summary>
	public static class UiHelper
	{
		public static TypeCode[] TypeCodeList
		{	get {return new TypeCode[] {TypeCode.Boolean, TypeCode.Byte, TypeCode.Char, TypeCode.DateTime, TypeCode.Decimal, TypeCode.Double, TypeCode.Int16, TypeCode.Int32, TypeCode.Int64, TypeCode.Object, TypeCode.SByte, TypeCode.Single, TypeCode.String, TypeCode.UInt16, TypeCode.UInt32, TypeCode.UInt64};}}

		public static Array DTSConfigurationTypeList
		{	get {return Enum.GetValues(typeof(DTSConfigurationType));}}
	}
}
