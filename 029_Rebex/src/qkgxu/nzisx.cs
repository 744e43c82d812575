/*
 * Disposable contract that answers per StandardCipherSuite: aqtix gives a bool, four methods give
 * typed results, and srktu lists suites as a yycjl.
 */
using Rebex.Net.Tls13;

namespace qkgxu;

internal interface nzisx : global::System.IDisposable
{
	bsqtb yivdx(StandardCipherSuite cipherSuite);

	bool aqtix(StandardCipherSuite cipherSuite);

	elbhf fhweo(StandardCipherSuite cipherSuite);

	taasy jkmkp(StandardCipherSuite cipherSuite);

	xsaja cabzv(StandardCipherSuite cipherSuite);

	yycjl<StandardCipherSuite> srktu();
}
