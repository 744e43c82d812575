/*
 * Key schedule in the TLS 1.3 pattern. Each method takes and returns pndmn.cxvxy secrets, so
 * derivations chain from an early secret through the handshake and master secrets to traffic,
 * finished, resumption and exporter values.
 */
namespace pndmn {
    using System.Diagnostics.CodeAnalysis;
    using Rebex.Security.Cryptography;
    using Rebex.Net.Tls13;
    internal interface IKeySchedule : System.IDisposable   {
        /// <summary>
        /// preSharedKey defaults to null. The default is compiled into each call site, so a caller
        /// that omits it passes null.
        /// </summary>
        pndmn.cxvxy CreateEarlySecret(pndmn.ConnectionSide side,pndmn.doucq context,pndmn.cvcsp hash,pndmn.bbvit preSharedKey = null);
        pndmn.cxvxy DeriveHandshakeSecret(pndmn.cxvxy secret,pndmn.cvcsp hash);
        pndmn.cxvxy DeriveMasterSecret(pndmn.cxvxy secret,pndmn.cvcsp hash);
        pndmn.cxvxy DeriveClientTrafficSecret(pndmn.cxvxy secret,pndmn.cvcsp hash,pndmn.etdyi<pndmn.yhgtg> keyShare,pndmn.cahut? group,Rebex.Net.Tls13.StandardCipherSuite suite);
        pndmn.cxvxy DeriveServerTrafficSecret(pndmn.cxvxy secret,pndmn.cvcsp hash,pndmn.etdyi<pndmn.yhgtg> keyShare,pndmn.cahut? group,Rebex.Net.Tls13.StandardCipherSuite suite);
        pndmn.cxvxy Combine(pndmn.cxvxy first,pndmn.cxvxy second);
        pndmn.cxvxy DeriveResumptionSecret(pndmn.cxvxy secret);
        pndmn.cxvxy DeriveExporterSecret(pndmn.cxvxy secret);
        /// <summary>
        /// UpdateTrafficSecret and the finished-key methods take no pndmn.cvcsp hash, unlike the
        /// derivations above.
        /// </summary>
        pndmn.cxvxy UpdateTrafficSecret(pndmn.cxvxy secret);
        pndmn.cxvxy DeriveClientFinishedKey(pndmn.cxvxy secret);
        pndmn.cxvxy DeriveServerFinishedKey(pndmn.cxvxy secret);
    }
}
