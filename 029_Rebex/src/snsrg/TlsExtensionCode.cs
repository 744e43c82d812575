/*
 * Extension codes held as int and listed out of order; RenegotiationInfo, 0xff01, equals 65281.
 */
namespace snsrg
{
internal enum TlsExtensionCode
{
SupportedGroups = 10,

EcPointFormats = 11,

SignatureAlgorithms = 13,

RenegotiationInfo = 0xff01,

ApplicationLayerProtocolNegotiation = 16,

ExtendedMasterSecret = 23,

ServerName = 0,

StatusRequest = 5,

SupportedVersions = 43
}
}
