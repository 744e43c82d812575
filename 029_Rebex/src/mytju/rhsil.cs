/*
 * Builds the certificate, certificate-verify and finished handshake messages for one side of a
 * connection, plus checks on a request's extension counts and context length. hjqkb picks a
 * certificate through bkjoc and appends a certificate message to the shared messages list. It then
 * calls AddCertificateVerify, which signs the transcript hash and appends a verify message. tkdyw
 * later appends a finished message computed from the transcript. Each message goes through
 * connection.niedr and then connection.xricz. The transcript is updated only for requests where
 * akmzz holds, and the signature depends on that update having happened first.
 */
using mytju;
using System.Linq;
using System.Collections.Generic;
using System;
using Rebex.Security.Cryptography;
namespace mytju
{
    static class rhsil
    {
        public const string fvfev = "Certificate request context should have zero length.";
        public const string avvie = "Certificate request context cannot be empty.";
        private const string SignatureAlgorithmsRequired = "Required one SignatureAlgorithms extension.";
        private const string NoCertificateSelected = "No certificate can be selected.";
        private const string InvalidCertificateAuthoritiesCount = "CertificateAuthorities extension - invalid number of extensions (expected 0 or 1).";
        /// <summary>
        /// Allows zero or one gcein extension; for example, two of them give a failure result
        /// instead of the unit value.
        /// </summary>
        public static evwwe<wskxt> qlitf(cifpw request)
        {
            if (request.nazdb(rofdf.gcein).Count() > 1)
            {
                return giiol.ycqqf(fs.gh(45748));
            }
            return wskxt.xxolt;
        }
        /// <summary>
        /// Requires exactly one pygzr extension, so both zero and two fail; AddCertificateVerify
        /// later relies on this through Single.
        /// </summary>
        public static evwwe<wskxt> zitzx(cifpw request)
        {
            if (request.nazdb(rofdf.pygzr).Count() != 1)
            {
                return giiol.ycqqf(fs.gh(45374));
            }
            return wskxt.xxolt;
        }
        /// <summary>
        /// Fails when xqkue.qkqxh is positive, while cgjfk fails when it is zero, so the two checks
        /// are exact opposites.
        /// </summary>
        public static evwwe<wskxt> vnepo(cifpw request)
        {
            if (request.xqkue.qkqxh > 0)
            {
                return giiol.ycqqf(fs.gh(45446));
            }
            return wskxt.xxolt;
        }
        public static evwwe<wskxt> cgjfk(cifpw request)
        {
            if (request.xqkue.qkqxh == 0)
            {
                return giiol.ycqqf(fs.gh(45075));
            }
            return wskxt.xxolt;
        }
        /// <summary>
        /// Returns the selected certificate, which may be nothing, after queuing the certificate
        /// message and any verify message; a failure from niedr, xricz or AddCertificateVerify
        /// stops the chain.
        /// </summary>
        public static evwwe<mszul<mwoig>> hjqkb(mszul<cifpw> request, txedd<mwoig> certificates, dudsd context, bool flag, List<qdhba> messages, vqipj selector, kgkcp transcript, skldm connection, txedd<zvngl> signatureSchemes, txedd<zvngl> certificateSignatureSchemes, qbtxe logger)
        {
            nibft side = connection.bulmi;
            if (side == nibft.nsrvr)
            {
                // On the nsrvr side with no request present, it returns at once without queuing
                // any message or touching the transcript.
                if (request.ujkex)
                {
                    return ukmjo.nfsbf<mwoig>();
                }
                logger.yvtjl(alrkb.xjwwx, fs.gh(3465), fs.gh(60127));
            }
            var selected = bkjoc(selector, certificates, request, side, signatureSchemes, certificateSignatureSchemes);
            if (side == nibft.nsrvr)
            {
                // Logs the afhlk of the selection when it is non-null; otherwise, including when
                // nothing was selected, it logs the other message.
                selected.idrky(tg => tg.afhlk != null).ntzzx(tg =>
                {
                    logger.aksdn(alrkb.xjwwx, fs.gh(3465), fs.gh(59723), tg.afhlk.qrsmr());
                }, () =>
                {
                    logger.yvtjl(alrkb.xjwwx, fs.gh(3465), fs.gh(60070));
                });
            }
            else
            {
                // Off the nsrvr side, finding no certificate is a failure, whereas the nsrvr side
                // goes on with an empty chain.
                if (selected.ujkex)
                {
                    return giiol.uvpvu(fs.gh(45283));
                }
            }
            // If nothing was selected, the chain is empty, so the certificate message is still
            // built.
            var chain = selected.ofbxt(tg => selector.vpalu(tg), () => txedd<ypigp>.dosci);
            // The message echoes the request's xqkue, or an empty sequence when there is no
            // request.
            var message = new hwyfr(request.ofbxt(tg => tg.xqkue, () => txedd<byte>.dosci), chain);
            messages.Add(new qdhba(message, context, false, flag));
            // The request is added before the certificate so the transcript keeps message order;
            // both are skipped unless akmzz holds.
            request.ntzzx(tg =>
            {
                if (tg.akmzz())
                {
                    transcript.jzwzp(tg.dqkiw);
                    transcript.jzwzp(message.dqkiw);
                }
            }, () =>
            {
            });
            return yaizl.dvklj<wqvmd<gwirv, gwirv>, List<qdhba>, mszul<mwoig>>(
                yaizl.dvklj<gwirv, gwirv, wqvmd<gwirv, gwirv>>(connection.niedr(message), tg => connection.xricz(tg), (tg, th) => new wqvmd<gwirv, gwirv>(tg, th)),
                tg => AddCertificateVerify(messages, flag, request, selector, selected, context, transcript, connection, logger),
                (tg, th) => selected);
        }
        /// <summary>
        /// On the nsrvr side the choice depends only on the authorities in the request's gcein
        /// extension, with an empty list when it is absent; other sides choose by the certificates
        /// and both scheme lists.
        /// </summary>
        public static mszul<mwoig> bkjoc(vqipj selector, txedd<mwoig> certificates, mszul<cifpw> request, nibft side, txedd<zvngl> signatureSchemes, txedd<zvngl> certificateSignatureSchemes)
        {
            switch (side)
            {
                case nibft.nsrvr:
                    // SingleOrDefault throws on two or more extensions, a case qlitf reports as a
                    // failure result instead.
                    var extension = request.ofbxt<uzjjj>(tg => tg.nazdb(rofdf.gcein).SingleOrDefault(), () => null);
                    txedd<bkwyg> authorities;
                    if (extension == null)
                    {
                        authorities = txedd<bkwyg>.dosci;
                    }
                    else
                    {
                        authorities = extension.oifoc<eluux>().mcmvi;
                    }
                    return selector.pzfkp(authorities);
                default:
                    return selector.razzz(certificates, signatureSchemes, certificateSignatureSchemes);
            }
        }
        /// <summary>
        /// Creates the finished message from context.swbfk, appends its entry, and returns the same
        /// messages list.
        /// </summary>
        public static evwwe<List<qdhba>> tkdyw(List<qdhba> messages, bool flag, Func<mutkf, izhjn, HashingAlgorithmId, txedd<byte>> computeVerifyData, dudsd context, bool isFinal, kgkcp transcript, skldm connection)
        {
            return yaizl.ycykf<stadf<rmiwb, qdhba>, List<qdhba>>(
                yaizl.ycykf<rmiwb, stadf<rmiwb, qdhba>>(CreateFinished(context.swbfk, computeVerifyData, transcript, connection), tg => new stadf<rmiwb, qdhba>(tg, AddFinishedMessage(tg, context, messages, flag, isFinal))),
                tg => messages);
        }
        private static evwwe<List<qdhba>> AddCertificateVerify(List<qdhba> messages, bool flag, mszul<cifpw> request, vqipj selector, mszul<mwoig> certificate, dudsd context, kgkcp transcript, skldm connection, qbtxe logger)
        {
            // Without a certificate no verify message is queued and the list comes back unchanged.
            if (certificate.ujkex)
            {
                return messages;
            }
            // Without a request, the pygzr extension comes from the last xbtyz the connection
            // holds; Single throws unless exactly one is found.
            var extension = request.ofbxt<IEnumerable<uzjjj>>(tg => tg.nazdb(rofdf.pygzr), () => connection.rvqlt<xbtyz>().Last().nazdb(rofdf.pygzr)).Single().oifoc<axntl>();
            var settings = connection.xrngv;
            var offered = extension.lqabt;
            var supported = settings.lqoty;
            // LINQ Intersect keeps the offered order and drops duplicates, so the offered ranking
            // survives into selection.
            var common = offered.Intersect(supported);
            if (connection.bulmi == nibft.nsrvr)
            {
                logger.yvtjl(alrkb.lunig, fs.gh(3465), fs.gh(59653));
            }
            // The signature covers the current transcript hash, which already includes the
            // certificate message when akmzz held in hjqkb.
            var signature = selector.aogho(certificate.omamo().afhlk, common, transcript.fjpkq, connection.bulmi);
            // The signature scheme is formatted only when that log level is enabled.
            if (zokvq.ucnrx(logger, alrkb.xjwwx))
            {
                zokvq.aksdn(logger, alrkb.xjwwx, fs.gh(3465), fs.gh(45187), cztwf.wkcpl(signature.swspd));
            }
            var verify = new uuekf(signature.swspd, signature.zkgvw);
            messages.Add(new qdhba(verify, context, false, flag));
            return yaizl.dvklj<dtzwl<gwirv, gwirv>, wskxt, List<qdhba>>(
                yaizl.dvklj<gwirv, gwirv, dtzwl<gwirv, gwirv>>(connection.niedr(verify), tg => connection.xricz(tg), (tg, th) => new dtzwl<gwirv, gwirv>(tg, th)),
                tg => UpdateTranscript(transcript, request, verify),
                (tg, th) => messages);
        }
        private static evwwe<wskxt> UpdateTranscript(kgkcp transcript, mszul<cifpw> request, uuekf verify)
        {
            // The verify message joins the transcript only under the same akmzz condition as the
            // certificate, keeping the two in step.
            request.ntzzx(tg =>
            {
                if (tg.akmzz())
                {
                    transcript.jzwzp(verify.dqkiw);
                }
            }, () =>
            {
            });
            return wskxt.xxolt;
        }
        private static evwwe<rmiwb> CreateFinished(zbpvp secrets, Func<mutkf, izhjn, HashingAlgorithmId, txedd<byte>> computeVerifyData, kgkcp transcript, skldm connection)
        {
            mutkf secret;
            izhjn hash;
            // The nsrvr side uses nmric and every other side uses fdcei.
            switch (connection.bulmi)
            {
                case nibft.nsrvr:
                    secret = secrets.nmric;
                    break;
                default:
                    secret = secrets.fdcei;
                    break;
            }
            hash = transcript.fjpkq;
            // The verify data is derived from the chosen secret, the current transcript hash and
            // scovo.
            var verifyData = computeVerifyData(secret, hash, transcript.scovo);
            var finished = new rmiwb(verifyData);
            // The result is the finished message itself once both connection steps succeed.
            return yaizl.dvklj<gwirv, gwirv, rmiwb>(connection.niedr(finished), tg => connection.xricz(finished), (tg, th) => finished);
        }
        private static qdhba AddFinishedMessage(rmiwb finished, dudsd context, ICollection<qdhba> messages, bool flag, bool isFinal)
        {
            // isFinal is passed through here, whereas the certificate and verify entries always
            // pass false in that position.
            var entry = new qdhba(finished, context, isFinal, flag);
            messages.Add(entry);
            return entry;
        }
    }
}
