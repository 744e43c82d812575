/*
 * Maps one TlsVersion value to wqcdh: None to nkwxj, TLS10 to ugxdh, TLS11 to cvquc, TLS12 to
 * miqko and TLS13 to muqxz. Any other value, such as SSL30 or several flags combined, throws the
 * exception built by mmjgo.cfymi.
 */
using TV = Rebex.Net.TlsVersion;

namespace Rebex.Net.Tls13.Compatibility
{
    internal static class yjnsc
    {
        public static wqcdh uuwcj(this TV tlsVersion)
        {
            switch (tlsVersion)
            {
                case TV.None: return wqcdh.nkwxj;
                case TV.TLS10: return wqcdh.ugxdh;
                case TV.TLS11: return wqcdh.cvquc;
                case TV.TLS12: return wqcdh.miqko;
                case TV.TLS13: return wqcdh.muqxz;
                default: throw mmjgo.cfymi(nameof(tlsVersion), tlsVersion, "Argument is out of range of valid values.");
            }
        }
    }
}
