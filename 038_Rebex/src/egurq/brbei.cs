/*
 * Pair of calls under zivhx options: qkyre maps data to bytes, and srwvh checks data against a
 * signature.
 */
namespace egurq;

internal interface brbei
{
	byte[] qkyre(byte[] data, zivhx options);

	bool srwvh(byte[] data, byte[] signature, zivhx options);
}
