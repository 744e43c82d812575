using Rebex.Zla;

namespace Rebex.Net
{
	/// <summary>
	/// Provides information about the component.
	/// </summary>
	internal static class ComponentInfo
	{
		/// <summary>
		/// Gets type of this component.
		/// </summary>
		public static owiaz GetComponentType()
		{
			// Build number 9709 must match the third part of the version string 8.0.9709.
			return new owiaz(ketir.yjoof, "Telnet", 9709, "8.0.9709", ".NET 5", usdzm.csek);
		}
	}
}
