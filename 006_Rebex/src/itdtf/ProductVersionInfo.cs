/*
 * Returns a new gmipu built only from constant FileTransfer and .NET Standard 2.0 values.
 */
namespace itdtf
{
	internal static class ProductVersionInfo
	{
		public static gmipu Create()
		{
			return new gmipu(zyfwy.FileTransfer, "FileTransfer", 8943, "7.0.8943", ".NET Standard 2.0", afvvg.NetStandard);
		}
	}
}
