/*
 * Supplies a constant product record, creating a new lpbze on each call.
 */
using enfjt;
using rennorex;

namespace rennorex
{
	static class FileTransferProductInfo
	{
		public static lpbze GetProductInfo()
		{
			return new lpbze(gtysq.ywgjm, "FileTransfer", 8813, "R5.15", ".NET Compact Framework 3.5", scrcs.rran);
		}
	}
}
