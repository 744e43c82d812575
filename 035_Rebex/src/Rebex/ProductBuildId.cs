namespace Rebex
{
	/// <summary>
	/// Provides build identifier within the same major.minor version.
	/// </summary>
	internal static class ProductBuildId
	{
		/// <summary>
		/// Gets BuildId information.
		/// </summary>
		public static BuildId GetCurrent()
		{
			// The numeric build and its dotted version string are kept in step by hand, so a
			// change to one must also be made in the other.
			return new BuildId(BuildIdNumbers.ProductMajorMinor, "Tls", 9448, "7.0.9448", ".NET Framework 4.6-4.8", BuildTargetFramework.NetFramework);
		}
	}
}
