/*
 * Compression levels; the values 2 and 7 through 14 have no name.
 */
namespace Rebex.IO.Compression
{
	// Compression levels.
	internal enum ZlibLevel
	{
		NoCompression,
		BestSpeed,
		Fast = 3,
		Medium,
		Normal,
		Default,
		Maximum = 15
	}
}
