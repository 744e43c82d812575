/*
 * Supplies a fixed descriptor that identifies this module as the TLS module built for the .NET
 * Standard target.
 */
namespace Rebex.Internal
{
	internal static class ModuleInfo
	{
		/// <summary>
		/// Module information.
		/// </summary>
		public static ModuleDescriptor GetModule()
		{
			return new ModuleDescriptor(ModuleKind.Tls, "Tls", 9119, "7.0.9119", ".NET Standard 2.0", ModuleTarget.NetStandard);
		}
	}
}
