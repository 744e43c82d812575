/*
 * TLS extension type codes; declaration order is not numeric, and RenegotiationInfo is 65281
 * (0xFF01).
 */
using xaaom;

namespace xaaom
{
	internal enum TlsExtensionType : int
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
		StatusRequest = 5,
		SupportedVersions = 43,
	}
}
