/*
 * Builds this module's ModuleInfo from fixed constant arguments.
 */
namespace Rebex
{
	#region internal class ModuleRegistration

	internal static class ModuleRegistration
	{
		public static ModuleInfo GetModuleInfo()
		{
			return new ModuleInfo(Prod.FileSystem, "FileSystem", 6586, "2017 R6.3", ".NET 4.0-4.7", Platform.Any);
		}
	}

	#endregion
}
