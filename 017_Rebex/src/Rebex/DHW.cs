/*
 * Each call to J returns a new IK built from fixed arguments: SK.Module, the name "Telnet", 6508,
 * "2017 R6", ".NET 4.0-4.7" and TK.Release.
 */
using System.Windows.Forms;
using System.Reflection;
using System.Resources;


namespace Rebex
{
	internal static class DHW
	{
		public static IK J()
		{
			return new IK(SK.Module, "Telnet", 6508, "2017 R6", ".NET 4.0-4.7", TK.Release);
		}
	}
}
