/*
 * Extends the cipher suite contract nzisx with factories for juygb and utsdc, each offered with
 * and without a zxeyx options argument.
 */
using Rebex.Net.Tls13;

namespace qkgxu;

internal interface jqmfk : nzisx, global::System.IDisposable
{
	juygb eohue(StandardCipherSuite cipherSuite, hgucd keyMaterial, zxeyx options);

	juygb sojoo(StandardCipherSuite cipherSuite, hgucd keyMaterial);

	utsdc vegie(StandardCipherSuite cipherSuite, hgucd keyMaterial, zxeyx options);

	utsdc owsoa(StandardCipherSuite cipherSuite, hgucd keyMaterial);
}
