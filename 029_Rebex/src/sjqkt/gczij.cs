/*
 * Byte-backed two-member enum: euurl is 0 and bctrw is 1.
 */
namespace sjqkt;

internal enum gczij : byte
{
	euurl = 0,
	bctrw = 1
}
