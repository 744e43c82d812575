/*
 * Translates two-byte protocol version codes into TlsVersion and TlsProtocol values, and
 * normalizes unrecognized codes before they are used.
 */
using System.Collections.Generic;
using Rebex.Net;
namespace swhhl
{
    /// <summary>
    /// Internal helper class.
    /// </summary>
    internal static class faose
    {
        /// <summary>
        /// Both tables hold the same five codes, 0x0000 and 0x0300 to 0x0303. gedec and hzotv use
        /// the Dictionary indexer, so any other code throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<gbice, TlsVersion> versions;
        
        private static readonly Dictionary<gbice, TlsProtocol> protocols;

        static faose()
        {
            versions = new Dictionary<gbice, TlsVersion>
            {
                {(gbice) 0x0000, TlsVersion.None},
                {(gbice) 0x0300, TlsVersion.SSL30},
                {(gbice) 0x0301, TlsVersion.TLS10},
                {(gbice) 0x0302, TlsVersion.TLS11},
                {(gbice) 0x0303, TlsVersion.TLS12},
            };

            protocols = new Dictionary<gbice, TlsProtocol>
            {
                {(gbice) 0x0000, TlsProtocol.None},
                {(gbice) 0x0300, TlsProtocol.SSL30},
                {(gbice) 0x0301, TlsProtocol.TLS10},
                {(gbice) 0x0302, TlsProtocol.TLS11},
                {(gbice) 0x0303, TlsProtocol.TLS12},
            };
        }

        public static TlsVersion gedec(gbice p0)
        {
            return versions[p0];
        }

        public static TlsProtocol hzotv(gbice p0)
        {
            return protocols[p0];
        }

        public static gbice dxoud(gbice p0)
        {
            if (sjrbc.eraxb(p0)) return p0; // all recognized versions are OK

            // The mask keeps the high byte without its top bit. An unrecognized 0x7F12 masks to
            // 0x7F00 and maps to mmguz, and so does 0xFF12. An unrecognized 0x0304 masks to 0x0300
            // and is returned unchanged.
            var partialVersion = p0 & (gbice) 0x7F00;
            switch (partialVersion)
            {
                case (gbice) 0x7F00: // TLS 1.3 draft
                    return gbice.mmguz; // unsupported version
                default: // unknown version
                    return p0; // all versions we don't know about are OK
            }
        }
    }
}
