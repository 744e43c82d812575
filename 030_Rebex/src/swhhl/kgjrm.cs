/*
 * Builds a fixed bjcfu descriptor from constant identifying values on each call.
 */
namespace swhhl
{
	#region Not documented (internal)

	internal static class kgjrm
	{
		public static bjcfu zrhuk()
		{
			return new bjcfu(rhoxj.Terminal, "Terminal", 9820, "8.0.9820", ".NET Framework 2.0-3.5", masor.ybbha);
		}
	}

	#endregion
}
