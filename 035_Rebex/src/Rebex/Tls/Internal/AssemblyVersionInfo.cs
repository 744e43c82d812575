using Rebex;

namespace Rebex.Tls.Internal
{
	/// <summary>
	/// Provides version information about the component.
	/// </summary>
	internal static class AssemblyVersionInfo
	{
		/// <summary>
		/// Gets the version information for the assembly item that is executing.
		/// </summary>
		public static ComponentVersion GetVersion()
		{
			// Build number and version string must stay in step with each other.
			return new ComponentVersion(ComponentFeatures.Tls, "Tls", 8865, "7.0.8865", ".NET Framework 4.0-4.8", PlatformType.AnyCpu);
		}
	}
}
