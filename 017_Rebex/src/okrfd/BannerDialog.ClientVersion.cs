/*
 * Returns a new version record for the Telnet build on each call.
 */
namespace okrfd
{
	internal static class ProductVersionInfo
	{
		public static inqgv GetVersion()
		{
			return new inqgv(szdcm.Telnet, "Telnet", 8943, "7.0.8943", ".NET Framework 3.5 SP1", pdvuu.Beta);
		}
	}
}
