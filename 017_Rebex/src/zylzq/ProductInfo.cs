/*
 * Returns constant assembly metadata for the Telnet component, building a new vhklx on every call.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Rebex;

namespace zylzq
{
	static class ProductInfo
	{
		#region Assembly info
		
		public static vhklx GetAssemblyInfo()
		{
			return new vhklx(ceeur.Telnet, "Telnet", 9313, "7.0.9313", ".NET Framework 4.6-4.8", hmsec.None);
		}
		#endregion
	}
}
