/*
 * Hello extension codes; RenegotiationInfo is 65281 (0xFF01), and names shared with
 * TlsExtensionType use the same numbers.
 */
namespace Rebex.Net.Internal
{
	internal enum TlsHelloExtension : int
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
