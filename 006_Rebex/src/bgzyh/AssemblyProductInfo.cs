/*
 * Returns a new hozuu built from constant product name, build 9448, version and framework values.
 */
using Rebex;

namespace bgzyh
{
	/// <exclude />
	internal static class AssemblyProductInfo
	{
		public static hozuu GetProductInfo()
		{
			return new hozuu(xfpsh.FileTransfer, "FileTransfer", 9448, "7.0.9448", ".NET Standard 2.0", weaba.Assemblies);
		}
	}
}
