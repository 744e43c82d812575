/*
 * Converts both ways between a jvhfc key and a byte array.
 */
namespace egurq;

internal interface iqtrf
{
	byte[] ceocc(jvhfc key);

	jvhfc segrj(byte[] data);
}
