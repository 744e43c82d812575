/*
 * Extension type codes stored as an unsigned 16-bit value. A member with no value counts up from
 * the one before it, so EarlyData is 42 and KeyShare is 51.
 */
#pragma warning disable 1591

namespace ollck;

internal enum ExtensionType : ushort
{
	ServerName,

	MaxFragmentLength,

	StatusRequest = 5,

	SupportedGroups = 10,

	SignatureAlgorithms = 13,

	/// <summary>
	/// Continues from SignatureAlgorithms, giving UseSrtp 14, Heartbeat 15 and
	/// ApplicationLayerProtocolNegotiation 16.
	/// </summary>
	UseSrtp,

	Heartbeat,

	ApplicationLayerProtocolNegotiation,

	SignedCertificateTimestamp = 18,

	ClientCertificateType,

	ServerCertificateType,

	Padding,

	PreSharedKey = 41,

	EarlyData,

	SupportedVersions,

	Cookie,

	PskKeyExchangeModes,

	CertificateAuthorities = 47,

	OidFilters,

	PostHandshakeAuth,

	SignatureAlgorithmsCert,

	KeyShare
}
