/*
 * TLS extension type numbers. RenegotiationInfo is 0xff01, so the values need two bytes and the
 * enum keeps the default int type rather than byte.
 */
using Rebex;

namespace idwzl
{
	internal enum TlsExtensionType
	{

		SupportedGroups	=	0x0a,

		EcPointFormats	=	0x0b,

		SignatureAlgorithms	=	0x0d,

		RenegotiationInfo	=	0xff01,

		ApplicationLayerProtocolNegotiation	=	0x10,

		ExtendedMasterSecret	=	0x17,

		ServerName	=	0,

		StatusRequest	=	5,

		SupportedVersions	=	0x2b,
	}
}
