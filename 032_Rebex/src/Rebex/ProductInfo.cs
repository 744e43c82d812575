/*
 * Create returns a new YP built from fixed constant arguments on every call.
 */
namespace Rebex
{
	internal static class ProductInfo
	{
		public static YP Create()
		{
			return new YP(JP.SshShell, "SshShell", 6534, "2017 R6.1", ".NET 4.0-4.7", GP.None);
		}
	}
}
