/*
 * Maps TlsConnectionEnd to wotqy: None to uehvy, Server to iutna and Client to eumdn. Any other
 * value throws ArgumentOutOfRangeException carrying its text.
 */
using TCE = Rebex.Net.TlsConnectionEnd;

namespace Rebex.Net.Tls13.Compatibility
{
    internal static class yrzlg
    {
        public static wotqy qfcfl(this TCE tlsConnectionEnd)
        {
            switch (tlsConnectionEnd)
            {
                case TCE.None: return wotqy.uehvy;
                case TCE.Server: return wotqy.iutna;
                case TCE.Client: return wotqy.eumdn;
                default: throw new System.ArgumentOutOfRangeException(nameof(tlsConnectionEnd), tlsConnectionEnd.ToString());
            }
        }
    }
}
