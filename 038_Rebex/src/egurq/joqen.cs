/*
 * Byte-backed enum of three values, 0 to 2, stored in one byte.
 */
namespace egurq;

internal enum joqen : byte
{
	itnez,
	kqlpq,
	lvpii
}
