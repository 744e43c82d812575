using Rebex;

namespace pwpwv
{
	/// <summary>
	/// Provides component information of this assembly.
	/// </summary>
	internal static class ComponentInfoProvider
	{
		/// <summary>
		/// Returns component information of this assembly.
		/// </summary>
		public static wtxxl GetComponentInfo()
		{
			// The numeric build value and the version string carry the same build number, so both
			// need to be changed together.
			return new wtxxl( uslxd.Tls, "Tls", 8943, "7.0.8943", ".NET 5.0", nkmyi.Native );
		}
	}
}
