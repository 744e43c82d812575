/*
 * Combines a jckqu client hello with an ikent client hello into a new ikent. The random value and
 * session id come from the jckqu unless they are empty, and the cipher suite ids are merged. The
 * extension list holds the jckqu extensions without aurzb, followed by every ikent extension. The
 * file also appends an hrhhv of the configured application-layer protocols and wraps a byte span
 * as a jckqu.
 */
using System.Linq;

namespace Rebex.Net.Tls13.Compatibility
{
    internal static class vjjgd
    {
        public static ikent kfrbb(this ikent tls13ClientHello, jckqu tls12ClientHello)
        {
            if (tls13ClientHello == null)
            {
                throw new System.ArgumentNullException(nameof(tls13ClientHello));
            }

            if (tls12ClientHello == null)
            {
                throw new System.ArgumentNullException(nameof(tls12ClientHello));
            }

            // An empty deybm or stfqk falls back to the ikent value, so a non-empty jckqu value
            // wins.
            cvgth<byte> random = wqsdb.excwo<byte>(tls12ClientHello.deybm).fezlr ? tls13ClientHello.ukxpx : tls12ClientHello.deybm;
            cvgth<byte> legacySessionId = wqsdb.excwo<byte>(tls12ClientHello.stfqk).fezlr ? tls13ClientHello.gbyop : tls12ClientHello.stfqk;
            cvgth<ushort> tls12CipherSuiteIds = tls12ClientHello.hbxjn();
            ushort[] cipherSuiteIds;
            {
                // owika merges the jckqu suite ids into clrzb, and the result becomes an array for
                // the constructor.
                var withIdsFromTls12 = tls13ClientHello.clrzb.owika(tls12CipherSuiteIds);
                cipherSuiteIds = withIdsFromTls12.xdvqa();
            }

            var tls12Extensions = vkskb.ffodo(tls12ClientHello).ToArray();
            // Runs before the merge loops, so any change it makes through sjqru is in place before
            // tls13ClientHello.kseko is read.
            CompleteClientExtensionSet(tls12Extensions, tls13ClientHello);
            var extensions = pgtzl.untlc();
            // The jckqu extensions go first, and those with aurzb set are left out.
            foreach (hiapg tls12Extension in tls12Extensions)
            {
                if (!tls12Extension.aurzb)
                {
                    extensions.rezeu(tls12Extension);
                }
            }

            // Every ikent extension follows the filtered jckqu ones. The new hello uses
            // wqcdh.miqko, which yjnsc maps from TLS12, and takes pzdar and goznv unchanged.
            foreach (hiapg tls13Extension in tls13ClientHello.kseko)
            {
                extensions.rezeu(tls13Extension);
            }

            // Return new client hello
            return new ikent
            (
                wqcdh.miqko,
                random,
                legacySessionId,
                cipherSuiteIds,
                tls13ClientHello.pzdar,
                extensions,
                tls13ClientHello.goznv
            );
        }

        /// <summary>
        /// Returns early when the jckqu has no extensions or none of type svrrs.wcqxe. More than
        /// one wcqxe extension makes SingleOrDefault throw InvalidOperationException. Otherwise the
        /// jckqu versions missing from the ikent's wcqxe list are appended after the ikent's own
        /// versions and stored through sjqru. Example: ikent [A, B] and jckqu [B, C] give [A, B,
        /// C].
        /// </summary>
        private static void CompleteClientExtensionSet(hiapg[] tls12Extensions, ikent tls13ClientHello)
        {
            if (!tls12Extensions.Any())
            {
                return;
            }

            ugmod<hiapg> tls13SupportedVersionsExtension = tls13ClientHello.udhca(svrrs.wcqxe);
            hotye tls13SupportedVersions = tls13SupportedVersionsExtension.sezgt().wlbgq<hotye>();
            hiapg tls12SupportedVersionsExtension = tls12Extensions.SingleOrDefault(e => e.dbrdc == svrrs.wcqxe);
            if (tls12SupportedVersionsExtension == null)
            {
                return;
            }

            // ReSharper disable once PossibleNullReferenceException -- We know what exactly we are adding
            fsmnz[] versionDiff = tls12SupportedVersionsExtension.wlbgq<hotye>().wpyyv.Except(tls13SupportedVersions.wpyyv).ToArray();
            // Except also drops repeats inside the jckqu list, so each added version appears once.
            // An empty difference leaves the ikent unchanged.
            if (!versionDiff.Any())
            {
                return;
            }

            hotye completedTls12SupportedVersions = new hotye(fsdpy.xhdmo<fsmnz>(tls13SupportedVersions.wpyyv, versionDiff), bcrsz.ycsna);
            tls13ClientHello.sjqru(completedTls12SupportedVersions);
        }

        public static void amhjn(TlsParameters parameters, pgtzl extensions)
        {
            ProcessApplicationLayerProtocolNegotiationExtension(parameters, extensions);
        }

        private static void ProcessApplicationLayerProtocolNegotiationExtension(TlsParameters parameters, pgtzl extensions)
        {
            // A null or empty protocol list adds nothing. Otherwise a single hrhhv tagged
            // bcrsz.ycsna is appended to extensions.
            var alpn = parameters.GetApplicationLayerProtocols();
            if (alpn is not { Length: > 0 })
            {
                return;
            }

            hrhhv alpnExtension = new hrhhv(alpn, bcrsz.ycsna);
            extensions.rezeu(alpnExtension);
        }

        /// <summary>
        /// A span whose fezlr holds is refused with ArgumentException. Otherwise xdvqa(), dtxma and
        /// adlty go to the jckqu constructor.
        /// </summary>
        public static jckqu dpgpu(cvgth<byte> rawData)
        {
            if (rawData.fezlr)
            {
                throw new System.ArgumentException(nameof(rawData));
            }

            return new jckqu(rawData.xdvqa(), rawData.dtxma, rawData.adlty);
        }
    }
}
