/*
 * Compression methods, numbered from zero: Stored is 0 and Deflated is 1.
 */
namespace Rebex.IO.Compression
{
	// Compression methods.
	internal enum ZlibMethod
	{
		Stored,
		Deflated
	}
}
