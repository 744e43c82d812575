/*
 * Single-call contract turning a byte array into an etnny.
 */
namespace egurq;

internal interface iibjq
{
	etnny voemq(byte[] data);
}
