/*
 * TLS extension type codes from the IANA registry. They are stored as ushort to match the two-byte
 * type field before each extension on the wire. Names shared with TlsHelloExtension carry the same
 * numbers there.
 */
namespace Rebex.Net.Internal
{
	internal enum TlsExtensionType : ushort
	{
		ServerName = 0,
		MaxFragmentLength = 1,
		StatusRequest = 5,
		SupportedGroups = 10,
		SignatureAlgorithms = 13,
		UseSrtp = 14,
		Heartbeat = 15,
		ApplicationLayerProtocolNegotiation = 16,
		SignedCertificateTimestamp = 18,
		ClientCertificateType = 19,
		ServerCertificateType = 20,
		Padding = 21,
		PreSharedKey = 41,
		EarlyData = 42,
		SupportedVersions = 43,
		Cookie = 44,
		PskKeyExchangeModes = 45,
		CertificateAuthorities = 47,
		OidFilters = 48,
		PostHandshakeAuth = 49,
		SignatureAlgorithmsCert = 50,
		KeyShare = 51,
	}
}
