/*
 * Holds static helpers that check a certificate request and build the outgoing Certificate,
 * CertificateVerify and Finished messages of a TLS 1.3 handshake. Each built message is wrapped in
 * a brsti, appended to the caller's list, passed through the state's bbznt and nller, and hashed
 * into the transcript when the request requires it. The gzzax side decides both how a certificate
 * is chosen and which secret signs Finished. rzeww calls dfkjb and AddCertificateVerify, and rwtqd
 * calls CreateFinished and AddFinished.
 */
namespace przdo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rebex.Security.Cryptography;

    internal static class zzxxe
    {
        public const string ymnbs = "Certificate request context should have zero length.";

        public const string kqbiz = "Certificate request context cannot be empty.";

        private const string SignatureAlgorithmsRequired = "Required one SignatureAlgorithms extension.";

        private const string NoCertificateSelected = "No certificate can be selected.";

        /// <summary>
        /// Fails with a wsiwv.bvdrb error when the request has no wmgwg extension.
        /// AddCertificateVerify later unwraps that extension without checking.
        /// </summary>
        public static nhffi<euinp> fwfbr(vjzbd request)
        {
            krgyz<uucuq> extension = request.jeqty(rwvrz.wmgwg);
            if (extension.ufeas)
            {
                return wsiwv.bvdrb(gp.he(32937));
            }

            return euinp.rhdaw;
        }

        /// <summary>
        /// wfpgh accepts only a zero-length request context, and bphrp below accepts only a
        /// non-empty one.
        /// </summary>
        public static nhffi<euinp> wfpgh(vjzbd request)
        {
            grzng<byte> context = request.irkqi;
            if (context.jccfr > 0)
            {
                return wsiwv.bvdrb(gp.he(32961));
            }

            return euinp.rhdaw;
        }

        public static nhffi<euinp> bphrp(vjzbd request)
        {
            grzng<byte> context = request.irkqi;
            if (context.jccfr == 0)
            {
                return wsiwv.bvdrb(gp.he(32846));
            }

            return euinp.rhdaw;
        }

        /// <summary>
        /// On the mwctj side, an absent request returns an empty success before any message is
        /// added or any transcript is touched. Otherwise a Certificate message is built even when
        /// nothing was chosen; it then carries an empty chain. On the other side, having no
        /// certificate is an error.
        /// </summary>
        public static nhffi<krgyz<oclel>> rzeww(krgyz<vjzbd> request, grzng<oclel> certificates, yhxoa keys, bool flag, List<brsti> messages, woala selector, zwebt transcript, fgnsf state, grzng<xdidz> algorithms, grzng<xdidz> certificateAlgorithms, wgbsj logger)
        {
            nbvjl side = state.gzzax;
            if (side == nbvjl.mwctj)
            {
                if (request.ufeas)
                {
                    return ulvsv.pudgg<oclel>();
                }

                logger.nlbcj(jvmqm.ogzmy, gp.he(55376), gp.he(64384));
            }

            krgyz<oclel> chosen = dfkjb(selector, certificates, request, side, algorithms, certificateAlgorithms);
            if (side == nbvjl.mwctj)
            {
                if (chosen.wopni)
                {
                    vvfjp certificate = chosen.zqxrh().ahoxv;
                    if (certificate is not null)
                    {
                        dulks.hdjwl(logger, jvmqm.ogzmy, gp.he(55376), gp.he(64364), certificate.yxket());
                    }
                    else
                    {
                        logger.nlbcj(jvmqm.ogzmy, gp.he(55376), gp.he(64319));
                    }
                }
                else
                {
                    logger.nlbcj(jvmqm.ogzmy, gp.he(55376), gp.he(64319));
                }
            }
            else if (chosen.ufeas)
            {
                return wsiwv.wffsi(gp.he(33278));
            }

            grzng<pxjfb> chain = chosen.wopni ? selector.tvauj(chosen.zqxrh()) : grzng<pxjfb>.twjjx;
            // The message echoes the request's irkqi context, or an empty context when there is no
            // request.
            qnfas message = new qnfas(request.wopni ? request.zqxrh().irkqi : grzng<byte>.twjjx, chain);
            messages.Add(new brsti(message, keys, false, flag));
            // The request is hashed before the Certificate message, and this order decides the
            // transcript hash. Both are hashed only when ymtdb() holds.
            if (request.wopni)
            {
                vjzbd value = request.zqxrh();
                if (value.ymtdb())
                {
                    transcript.hphgq(value.uatbs);
                    transcript.hphgq(message.uatbs);
                }
            }

            // The result is the chosen certificate. Any failure from bbznt, nller or
            // AddCertificateVerify replaces it.
            return gacax.grunm<hzans<hrwgf, hrwgf>, List<brsti>, krgyz<oclel>>(
                gacax.grunm<hrwgf, hrwgf, hzans<hrwgf, hrwgf>>(
                    state.bbznt(message),
                    a => state.nller(a),
                    (a, b) => new hzans<hrwgf, hrwgf>(a, b)),
                _ => AddCertificateVerify(messages, flag, request, selector, chosen, keys, transcript, state, logger),
                (_, _) => chosen);
        }

        /// <summary>
        /// On the mwctj side, the certificates and both algorithm lists are ignored, and selection
        /// relies only on the request's jtqal extension. A missing request or extension gives mxlkj
        /// an empty list.
        /// </summary>
        public static krgyz<oclel> dfkjb(woala selector, grzng<oclel> certificates, krgyz<vjzbd> request, nbvjl side, grzng<xdidz> algorithms, grzng<xdidz> certificateAlgorithms)
        {
            if (side == nbvjl.mwctj)
            {
                krgyz<uucuq> authorities = (request.wopni ? request.zqxrh().jeqty(rwvrz.jtqal) : krgyz<uucuq>.snfsr);
                grzng<xdiuk> source;
                if (!authorities.wopni)
                {
                    source = grzng<xdiuk>.twjjx;
                }
                else
                {
                    source = authorities.zqxrh().phfft<uvrwn>().exrdg;
                }

                return selector.mxlkj(source);
            }

            return selector.twiob(certificates, algorithms, certificateAlgorithms);
        }

        /// <summary>
        /// Builds a Finished message with CreateFinished, appends it with the marked flag, and
        /// returns the same list instance that was passed in.
        /// </summary>
        public static nhffi<List<brsti>> rwtqd(List<brsti> messages, bool flag, Func<qrfuh, nimic, HashingAlgorithmId, grzng<byte>> computeVerifyData, yhxoa keys, bool marked, zwebt transcript, fgnsf state)
        {
            return gacax.eqsxm<mgdzy<pwzuk, brsti>, List<brsti>>(
                gacax.eqsxm<pwzuk, mgdzy<pwzuk, brsti>>(
                    CreateFinished(keys.qtwau, computeVerifyData, transcript, state),
                    a => new mgdzy<pwzuk, brsti>(a, AddFinished(a, keys, messages, flag, marked))),
                _ => messages);
        }

        private static nhffi<List<brsti>> AddCertificateVerify(List<brsti> messages, bool flag, krgyz<vjzbd> request, woala selector, krgyz<oclel> chosen, yhxoa keys, zwebt transcript, fgnsf state, wgbsj logger)
        {
            // With no chosen certificate, no CertificateVerify is added and the list is returned
            // unchanged.
            if (chosen.ufeas)
            {
                return messages;
            }

            // Takes the signature algorithm list from the request, or from state.kxore when there
            // is no request.
            dsvgk hello = (request.wopni ? request.zqxrh().jeqty(rwvrz.wmgwg) : state.kxore.zqxrh().jeqty(rwvrz.wmgwg)).zqxrh().phfft<dsvgk>();
            saiiq settings = state.yyocp;
            // Enumerable.Intersect keeps the order of the hello's list and drops duplicates. For
            // example, a hello listing [A, B, C] against settings [C, A] gives [A, C].
            IEnumerable<xdidz> common = hello.bkdby.Intersect<xdidz>(settings.dudru);
            if (state.gzzax == nbvjl.mwctj)
            {
                logger.nlbcj(jvmqm.xpqxp, gp.he(55376), gp.he(64350));
            }

            julte signature = selector.zbuyz(chosen.zqxrh().ahoxv, common, transcript.nqcsk, state.gzzax);
            // The signature is hex-formatted only when the ogzmy level is enabled, which avoids
            // the formatting cost otherwise.
            if (dulks.wiwtm(logger, jvmqm.ogzmy))
            {
                dulks.hdjwl(logger, jvmqm.ogzmy, gp.he(55376), gp.he(33246), xhsyu.werxa(signature.kowms));
            }

            fyzko certificateVerify = new fyzko(signature.kowms, signature.qznic);
            messages.Add(new brsti(certificateVerify, keys, false, flag));
            return gacax.grunm<weyip<hrwgf, hrwgf>, euinp, List<brsti>>(
                gacax.grunm<hrwgf, hrwgf, weyip<hrwgf, hrwgf>>(
                    state.bbznt(certificateVerify),
                    a => state.nller(a),
                    (a, b) => new weyip<hrwgf, hrwgf>(a, b)),
                _ => HashCertificateVerify(transcript, request, certificateVerify),
                (_, _) => messages);
        }

        /// <summary>
        /// On the mwctj side the qxmhx secret is used, otherwise sthxw. The verify data comes from
        /// the caller's delegate, which takes the transcript's nqcsk and nbokg.
        /// </summary>
        private static nhffi<pwzuk> CreateFinished(egwne secrets, Func<qrfuh, nimic, HashingAlgorithmId, grzng<byte>> computeVerifyData, zwebt transcript, fgnsf state)
        {
            qrfuh secret = state.gzzax == nbvjl.mwctj ? (qrfuh)secrets.qxmhx : (qrfuh)secrets.sthxw;
            nimic context = transcript.nqcsk;
            grzng<byte> verifyData = computeVerifyData(secret, context, transcript.nbokg);
            pwzuk finished = new pwzuk(verifyData);
            return gacax.grunm<hrwgf, hrwgf, pwzuk>(state.bbznt(finished), _ => state.nller(finished), (_, _) => finished);
        }

        private static brsti AddFinished(pwzuk finished, yhxoa keys, ICollection<brsti> messages, bool flag, bool marked)
        {
            // Only Finished can carry the marked flag, because the Certificate and
            // CertificateVerify entries always pass false there.
            brsti brsti = new brsti(finished, keys, marked, flag);
            messages.Add(brsti);
            return brsti;
        }

        private static nhffi<euinp> HashCertificateVerify(zwebt transcript, krgyz<vjzbd> request, fyzko certificateVerify)
        {
            // CertificateVerify is hashed under the same condition as the Certificate in rzeww, so
            // the two messages are either both hashed or both left out.
            if (request.ufeas)
            {
                return euinp.rhdaw;
            }

            if (request.zqxrh().ymtdb())
            {
                transcript.hphgq(certificateVerify.uatbs);
            }

            return euinp.rhdaw;
        }
    }
}
