/*
 * Two-member byte enum with the values zero and one.
 */
namespace qkgxu;

internal enum kddjs : byte
{
	hhnuh = 0,
	sexnp = 1,
}
