/*
 * Converts ProtocolVersion values to the TlsVersion and TlsProtocol enums through fixed lookup
 * tables. It also folds TLS 1.3 draft version values down to Tls12.
 */
using System.Collections.Generic;

namespace Rebex.Net.Tls13.Utils
{
    /// <summary>
    ///     Utility methods operating on <see cref="ProtocolVersion"/> enumeration.
    /// </summary>
    internal static class ProtocolVersionExtensions
    {
        /// <summary>
        /// Covers only None, Ssl30, Tls10, Tls11 and Tls12. ToTlsVersion throws
        /// KeyNotFoundException for any other value.
        /// </summary>
        private static readonly Dictionary<ProtocolVersion, TlsVersion> _protocolVersionToTlsVersionMap
            = new Dictionary<ProtocolVersion, TlsVersion>
            {
                {ProtocolVersion.None, TlsVersion.None},
                {ProtocolVersion.Ssl30, TlsVersion.SSL30},
                {ProtocolVersion.Tls10, TlsVersion.TLS10},
                {ProtocolVersion.Tls11, TlsVersion.TLS11},
                {ProtocolVersion.Tls12, TlsVersion.TLS12}
            };

        /// <summary>
        /// Holds the same five keys as the map above. ToTlsProtocol throws KeyNotFoundException for
        /// any other value.
        /// </summary>
        private static readonly Dictionary<ProtocolVersion, TlsProtocol> _protocolVersionToTlsProtocolMap
            = new Dictionary<ProtocolVersion, TlsProtocol>
            {
                {ProtocolVersion.None, TlsProtocol.None},
                {ProtocolVersion.Ssl30, TlsProtocol.SSL30},
                {ProtocolVersion.Tls10, TlsProtocol.TLS10},
                {ProtocolVersion.Tls11, TlsProtocol.TLS11},
                {ProtocolVersion.Tls12, TlsProtocol.TLS12}
            };

        public static TlsVersion ToTlsVersion(this ProtocolVersion protocolVersion)
        {
            return _protocolVersionToTlsVersionMap[protocolVersion];
        }

        public static TlsProtocol ToTlsProtocol(this ProtocolVersion protocolVersion)
        {
            return _protocolVersionToTlsProtocolMap[protocolVersion];
        }

        /// <summary>
        /// Defined enum values are returned unchanged. An undefined value is mapped to Tls12 only
        /// when all of the Tls13Draft00 bits are set in it, and any other undefined value is
        /// returned as it is.
        /// </summary>
        public static ProtocolVersion TryMapTls13DraftVersionToTls12(this ProtocolVersion protocolVersion)
        {
            if (Tls13EnumHelper.IsDefined(protocolVersion))
            {
                return protocolVersion;
            }

            if ((protocolVersion & ProtocolVersion.Tls13Draft00) != ProtocolVersion.Tls13Draft00)
            {
                return protocolVersion;
            }

            return ProtocolVersion.Tls12;
        }
    }
}
