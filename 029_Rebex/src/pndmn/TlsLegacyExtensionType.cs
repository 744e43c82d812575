/*
 * Extension codes backed by int rather than ushort. RenegotiationInfo is 65281, which is 0xFF01.
 */
namespace pndmn {
    internal enum TlsLegacyExtensionType{SupportedGroups=10,EcPointFormats=11,SignatureAlgorithms=13,RenegotiationInfo=65281,ApplicationLayerProtocolNegotiation=16,ExtendedMasterSecret=23,ServerName=0,StatusRequest=5,SupportedVersions=43}
}
