/*
 * Hello extension ids, int-backed and listed out of numeric order.
 */
using Rebex.Net;

namespace ccwsx
{
	internal enum HelloExtension : int
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		/// <summary>
		/// 65281 is 0xFF01, far above the other values.
		/// </summary>
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
		StatusRequest = 5,
		SupportedVersions = 43
	}
}
