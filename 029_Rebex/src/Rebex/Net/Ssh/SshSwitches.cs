/*
 * Two public, mutable, process-wide switches that are both on by default.
 */
#region Using Directives


#endregion

namespace Rebex.Net.Ssh
{
	internal static class SshSwitches
	{
		public static bool PrimaryEnabled = true;
		public static bool SecondaryEnabled = true;
	}
}
