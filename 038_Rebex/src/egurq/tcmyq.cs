/*
 * Contract with the byte transform kgkcg and urazg, which yields two byte arrays through out
 * parameters.
 */
namespace egurq;

internal interface tcmyq
{
	byte[] kgkcg(byte[] data);

	void urazg(out byte[] first, out byte[] second);
}
