using Rebex;

namespace kjxap
{
	/// <summary>
	/// Reports the component's version and supported runtime for this assembly.
	/// </summary>
	internal static class TlsAssemblyInfo
	{
		public static oyfbn GetInfo()
		{	// Rebex.Tls
			return new oyfbn((xwttx)0x02000000, "Tls", 9649, "7.0.9649", ".NET Framework 4.0-4.8", dxijh.uioly);
		}
	}
}
