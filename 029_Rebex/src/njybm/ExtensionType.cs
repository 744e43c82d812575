/*
 * Extension type codes carried in TLS hello messages; RenegotiationInfo is 65281, which is too
 * large for a byte, so the enum is int.
 */
namespace njybm {
	internal enum ExtensionType : int {
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
		StatusRequest = 5,
		SupportedVersions = 43
	}
}
