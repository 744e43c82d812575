using zylzq;
#pragma warning disable 1591

namespace zylzq
{
	/// <summary>
	/// Build information.
	/// </summary>
	internal static class BuildInfo
	{
		/// <summary>
		/// Creates a new <see cref="DebugBuildInfo"/> instance
		/// containing information about this build.
		/// </summary>
		public static DebugBuildInfo GetDebugBuildInfo()
		{
			// All build values are fixed at compile time, so every call returns the same data in a
			// new instance.
			return new DebugBuildInfo(BuildFlags.HasPreview, "Tls", 9313, "7.0.9313", ".NET Framework 4.6-4.8", DebugBuildType.Advanced);
		}
	}
}
