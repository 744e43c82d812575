/*
 * Returns a fixed build descriptor giving product code, name, build number, version string and the
 * .NET Core 3.1 target.
 */
namespace Rebex.FileTransfer
{
	internal static class ProductBuildInfo
	{
		public static Rebex.FileTransfer.ProductBuild GetProductBuild()
		{
			// Each call creates a new instance; build 9083 repeats the last part of the version
			// string.
			return new Rebex.FileTransfer.ProductBuild(Rebex.FileTransfer.ProductCode.P_FileTransfer, "FileTransfer", 9083, "7.0.9083", ".NET Core 3.1", Rebex.FileTransfer.TargetFramework.NetCore31);
		}
	}
}
