/*
 * Returns a new ovtea filled with fixed product values on each call.
 */
namespace jmfbx
{
	internal static class ProductInfo
	{
		public static ovtea Create()
		{
			ovtea info;
			// The 9820 argument equals the last part of "8.0.9820".
			info = new ovtea(epccd.fbpm, "FileTransfer", 9820, "8.0.9820", ".NET 10", mskic.flas);
			return info;
		}
	}
}
