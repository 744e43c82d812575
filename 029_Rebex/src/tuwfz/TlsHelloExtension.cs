/*
 * Hello extension codes, set explicitly so their listing order does not matter; RenegotiationInfo
 * is 65281, hex FF01.
 */
namespace tuwfz
{
	internal enum TlsHelloExtension
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0
	}
}
