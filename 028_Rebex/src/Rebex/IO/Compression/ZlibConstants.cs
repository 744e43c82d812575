namespace Rebex.IO.Compression
{
	// Global constants for compression stuff.
	internal static class ZlibConstants
	{
		internal const int MaxWindowBits = 15;
		/// <summary>
		/// Added to the window bits to select the gzip format, for example 15 + 16 = 31.
		/// </summary>
		internal const int GZipWindowBitsOffset = 16;
	}
}
