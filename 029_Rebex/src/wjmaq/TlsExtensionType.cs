/*
 * Maps TLS extension names to their registered numeric type codes, e.g. ServerName is 0.
 */
using System;

namespace wjmaq
{
    internal enum TlsExtensionType : Int32
    {
        SupportedGroups = 10,
        EcPointFormats = 11,
        SignatureAlgorithms = 13,
        RenegotiationInfo = 65281,
        ApplicationLayerProtocolNegotiation = 16,
        ServerName = 0,
    }
}
