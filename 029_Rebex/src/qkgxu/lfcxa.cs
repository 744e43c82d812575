/*
 * Extends jtdoy with an int-returning operation over five byte buffers and a method that accepts a
 * bripx.
 */
namespace qkgxu;

internal interface lfcxa : jtdoy, global::System.IDisposable
{
	int ugxhe(yycjl<byte> destination, yycjl<byte> nonce, yycjl<byte> additionalData, yycjl<byte> source, yycjl<byte> tag);

	void anoby(bripx counter);
}
