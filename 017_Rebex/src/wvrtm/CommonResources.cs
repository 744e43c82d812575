using System.Diagnostics.CodeAnalysis;
using System.Resources;

namespace wvrtm
{
	/// <summary>
	/// Provides common resource functionality for the Rebex components.
	/// </summary>
	/// <exclude/>
	[ExcludeFromCodeCoverage]
	internal static class CommonResources
	{
		#region Methods

		/// <summary>
		/// Gets the component descriptor.
		/// </summary>
		public static khxxj GetComponentDescriptor()
		{
			// Builds the descriptor for the Telnet component, passing build number 9709 both as a
			// number and inside the "8.0.9709" version string, with supported frameworks 4.6
			// through 4.8.
			return new khxxj((uwcje)8192, "Telnet", 9709, "8.0.9709", ".NET Framework 4.6-4.8", (pcpbf)0);
		}

		#endregion
	}
}
