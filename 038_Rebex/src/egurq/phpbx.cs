/*
 * Signature-shaped contract: czwcv tests zivhx options, rpjyk maps data to bytes, and lmndb checks
 * data against a signature.
 */
namespace egurq;

internal interface phpbx
{
	bool czwcv(zivhx options);

	byte[] rpjyk(byte[] data, zivhx options);

	bool lmndb(byte[] data, byte[] signature, zivhx options);
}
