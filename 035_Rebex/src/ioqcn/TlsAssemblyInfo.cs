using Rebex;

namespace ioqcn
{
	/// <summary>
	/// Holds the fixed version and target-platform details reported for this component.
	/// </summary>
	internal static class TlsAssemblyInfo
	{
		public static aoqjx GetInfo()
		{
			return new aoqjx(pndsr.pcjpg, "Tls", 8755, "7.0.8755", ".NET 8.0", cbcdu.btqph);
		}
	}
}
