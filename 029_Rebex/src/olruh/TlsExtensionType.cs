/*
 * TLS extension type codes as sent on the wire; RenegotiationInfo is 65281, which is 0xFF01.
 */
namespace olruh { internal enum TlsExtensionType { SupportedGroups=10,
EcPointFormats=11,
SignatureAlgorithms=13,
RenegotiationInfo=65281,
ApplicationLayerProtocolNegotiation=16,
ExtendedMasterSecret=23,
ServerName=0 } }
