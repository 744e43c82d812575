/*
 * Builds and checks the authentication messages of a TLS handshake from shared logic: validating
 * an incoming message's extension and request context, then producing the Certificate,
 * CertificateVerify and Finished messages. `iwfhh` picks chains through `uztwe`, builds the
 * Certificate message and appends it to the caller's `result` list. It feeds `authData` when the
 * request's `oenhe()` holds, then runs the message through the `pczkr`/`lcbxp` callbacks and
 * continues into `SendCertificateVerify`. That method signs with the chosen leaf certificate,
 * appends the CertificateVerify message and records it through `RecordCertificateVerify`. `eqvof`
 * separately builds the Finished message from the sender's transcript and appends it. The `result`
 * list and `authData` are shared, so the Certificate entry is always appended before its
 * CertificateVerify entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace aymjo
{
    /// <summary>
    /// Identifies a common part of authentication logic.
    /// </summary>
    internal static class ewdyt
    {
        /// <summary>
        /// Error message.
        /// </summary>
        public const string wjxmy = "Certificate request context should have zero length.";

        /// <summary>
        /// Error message.
        /// </summary>
        public const string xigaz = "Certificate request context cannot be empty.";

        /// <summary>
        /// Error message.
        /// </summary>
        private const string SignatureAlgorithmsRequired = "Required one SignatureAlgorithms extension.";

        /// <summary>
        /// The certificate is not selected.
        /// </summary>
        private const string NoCertificateSelected = "No certificate can be selected.";

        /// <summary>
        /// Fails through `begnh.hujjc` when `sykbg` reports the `xblaa.jlsuj` extension as `fjrqe`;
        /// otherwise returns `msouq.tbccl`. `SendCertificateVerify` later reads this same extension
        /// kind with `fnnqs()` and does not test it first.
        /// </summary>
        public static gtekp<msouq> luwev(
            hmung                                   message)
        {
            var requiredExtension                       = message.sykbg(xblaa.jlsuj);
            if (requiredExtension.fjrqe)
            {
                return begnh.hujjc(
                    "AuthMessagesCommonLogic/checkSignatureAlgorithmsExtension - " + SignatureAlgorithmsRequired);
            }

            return msouq.tbccl;
        }

        /// <summary>
        /// Passes only when `ojbvm` has a `tcgck` of zero. These are the same context bytes that
        /// `iwfhh` copies into the outgoing Certificate message.
        /// </summary>
        public static gtekp<msouq> sjgrp(
            hmung                                   message)
        {
            if (message.ojbvm.tcgck > 0)
            {
                // [RFC8446] - A zero-length context MUST be used if the CertificateRequest message is not in
                //             response to a post-handshake authentication attempt.
                return begnh.hujjc(
                    "AuthMessagesCommonLogic/CheckIsEmptyCertificateRequestContext - " + wjxmy);
            }
            else
            {
                return msouq.tbccl;
            }
        }

        /// <summary>
        /// Mirror of `sjgrp`: a `tcgck` of zero fails here, and any positive length passes.
        /// </summary>
        public static gtekp<msouq> ovpmc(
            hmung                                   message)
        {
            if (message.ojbvm.tcgck == 0)
            {
                // [RFC8446] - The certificate_request_context in a certificate response message echoes the
                //             corresponding CertificateRequest. This implies that MUST NOT be empty.
                return begnh.hujjc(
                    "AuthMessagesCommonLogic/CheckIsNonEmptyCertificateRequestContext - " + xigaz);
            }
            else
            {
                return msouq.tbccl;
            }
        }

        /// <summary>
        /// Returns the selected chains rather than the message list. The outgoing messages are
        /// added to `result` as a side effect: one Certificate entry, plus a CertificateVerify
        /// entry when a chain was found.
        /// </summary>
        public static gtekp<ttjij<CertificateChain>> iwfhh(
            ttjij<hmung>                            certificateRequest,
            lpinh<CertificateChain>                 certificateChains,
            limsc                                   iSender,
            bool                                    isTls13Client,
            List<gpkkc>                             result,
            cqplb                                   certificateStore,
            vbwhg                                   authData,
            zrhjr                                   iCallback,
            lpinh<hrpzp>                            requestedAnalgs,
            lpinh<hrpzp>                            requestedCurves,
            krlpd                                   logger)
        {
            var role                                    = iCallback.kyptz;
            // For the `zikyd` role, the absence of a request ends the step early with
            // `idmmd.wuwsg`, so nothing is appended to `result`. Other roles continue with or
            // without a request.
            if (role == klafq.zikyd)
            {
                if (certificateRequest.fjrqe)
                {
                    return idmmd.wuwsg<CertificateChain>();
                }

                logger.dbvys(
                    LogLevel.Debug,
                    "TLS",
                    "Client certificate authentication was requested.");
            }

            // `uztwe` chooses by role: for `zikyd` it filters by the request's authorities, and
            // for other roles by the offered chains and the requested algorithms and curves.
            var selectedChains                          = uztwe(
                certificateStore,
                certificateChains,
                certificateRequest,
                role,
                requestedAnalgs,
                requestedCurves);

            // For `zikyd`, an empty selection is only logged, and an empty Certificate message is
            // still sent. For any other role, an empty selection fails with `begnh.clclt`.
            if (role == klafq.zikyd)
            {
                if (selectedChains.ezhvx)
                {
                    Certificate leafCertificate         = selectedChains.fnnqs().LeafCertificate;
                    // A selected chain without a leaf certificate is logged the same way as having
                    // no chain at all, but it still goes on to the CertificateVerify step.
                    if (leafCertificate != null)
                    {
                        qjone.cclxq(
                            logger,
                            LogLevel.Debug,
                            "TLS",
                            "Suitable client certificate is available ('{0}').",
                            leafCertificate.GetSubject());
                    }
                    else
                    {
                        logger.dbvys(
                            LogLevel.Debug,
                            "TLS",
                            "No suitable client certificate is available.");
                    }
                }
                else
                {
                    logger.dbvys(
                        LogLevel.Debug,
                        "TLS",
                        "No suitable client certificate is available.");
                }
            }
            else if (selectedChains.fjrqe)
            {
                return begnh.clclt(NoCertificateSelected);
            }

            // No chain gives an empty entry list, so the message carries no certificates.
            var certificateEntries                      = selectedChains.ezhvx
                ? certificateStore.modtg(selectedChains.fnnqs())
                : lpinh<qfuoa>.qhpnk;

            // The message echoes the request's context bytes, or carries empty bytes when there is
            // no request.
            var certificateMessage                      = new wrbgn(
                certificateRequest.ezhvx
                    ? certificateRequest.fnnqs().ojbvm
                    : lpinh<byte>.qhpnk,
                certificateEntries);

            // The entry is appended before the callbacks run, so it precedes any CertificateVerify
            // entry that `SendCertificateVerify` appends later.
            result.Add(
                new gpkkc(
                    certificateMessage,
                    iSender,
                    false,
                    isTls13Client));

            if (certificateRequest.ezhvx)
            {
                var request                             = certificateRequest.fnnqs();
                // The request is fed first and the Certificate message second.
                // `RecordCertificateVerify` uses the same `oenhe()` test, so the later signature
                // message joins this sequence under the same condition.
                if (request.oenhe())
                {
                    authData.xlpjz(request.cdutv);
                    authData.xlpjz(certificateMessage.cdutv);
                }
            }

            // The inner step runs `pczkr` on the message and passes its result to `lcbxp`, pairing
            // both results. The outer step then runs `SendCertificateVerify`, and the final value
            // is replaced by `selectedChains`.
            return avqik.mizzn<gfdfc<devum, devum>, List<gpkkc>, ttjij<CertificateChain>>(
                avqik.mizzn<devum, devum, gfdfc<devum, devum>>(
                    iCallback.pczkr(certificateMessage),
                    _ => iCallback.lcbxp(_),
                    (first, second) => new gfdfc<devum, devum>(first, second)),
                _ => SendCertificateVerify(
                    result,
                    isTls13Client,
                    certificateRequest,
                    certificateStore,
                    selectedChains,
                    iSender,
                    authData,
                    iCallback,
                    logger),
                (_, __) => selectedChains);
        }

        /// <summary>
        /// Selects certificate chains suitable for the given role.
        /// </summary>
        public static ttjij<CertificateChain> uztwe(
            cqplb                                   certificateStore,
            lpinh<CertificateChain>                 certificateChains,
            ttjij<hmung>                            certificateRequest,
            klafq                                   type,
            lpinh<hrpzp>                            requestedAnalgs,
            lpinh<hrpzp>                            requestedCurves)
        {
            switch (type)
            {
                case klafq.zikyd:
                {
                    // The authorities come from the request's `xblaa.ivtzb` extension, read as
                    // `kwzyk`. A missing request or a missing extension yields an empty list,
                    // which `xzear` receives as is.
                    var certificateRequestExtension     = certificateRequest.ezhvx
                        ? certificateRequest.fnnqs().sykbg(xblaa.ivtzb)
                        : ttjij<ohzsi>.easth;

                    var authorities                     = certificateRequestExtension.ezhvx
                        ? certificateRequestExtension.fnnqs().nsvtb<kwzyk>().teivd
                        : lpinh<DistinguishedName>.qhpnk;

                    return certificateStore.xzear(authorities);
                }
                default:
                {
                    // In this branch the request is ignored and only the offered chains and the
                    // requested algorithms and curves matter.
                    return certificateStore.jgqxl(
                        certificateChains,
                        requestedAnalgs,
                        requestedCurves);
                }
            }
        }

        /// <summary>
        /// Creates the Finished message and adds it to the list of outgoing messages.
        /// </summary>
        /// <param name="result">
        /// The list of messages where the Finished message should be added to.
        /// </param>
        public static gtekp<List<gpkkc>> eqvof(
            List<gpkkc>                             result,
            bool                                    isTls13Client,
            Func<wxnyn, jredt, HashingAlgorithmId,
                lpinh<byte>>                        getSignerFunc,
            limsc                                   iSender,
            bool                                    isVerifySignatureBeforeSending,
            vbwhg                                   authData,
            zrhjr                                   iCallback)
        {
            // The transcript is taken from the sender when `eqvof` is called, so the secrets used
            // below reflect the state at that moment.
            xdqkn transcript                        = iSender.umuze;

            // `CreateFinishedMessage` builds the message, then `AddOutgoingMessage` appends it and
            // pairs it with its entry. The result maps back to the same `result` list that was
            // passed in.
            return avqik.lhrkr<nvqcp<ooict, gpkkc>, List<gpkkc>>(
                avqik.lhrkr<ooict, nvqcp<ooict, gpkkc>>(
                    CreateFinishedMessage(
                        transcript,
                        getSignerFunc,
                        authData,
                        iCallback),
                    _ => new nvqcp<ooict, gpkkc>(
                        _,
                        AddOutgoingMessage(
                            _,
                            iSender,
                            result,
                            isTls13Client,
                            isVerifySignatureBeforeSending))),
                _ => result);
        }

        private static gtekp<List<gpkkc>> SendCertificateVerify(
            List<gpkkc>                                 result,
            bool                                        isTls13Client,
            ttjij<hmung>                                certificateRequest,
            cqplb                                       certificateStore,
            ttjij<CertificateChain>                     certificateChains,
            limsc                                       iSender,
            vbwhg                                       authData,
            zrhjr                                       iCallback,
            krlpd                                       logger)
        {
            // Without a chain, no CertificateVerify message is produced and the list is returned
            // unchanged.
            if (certificateChains.fjrqe)
            {
                return result;
            }

            // Uses the `xblaa.jlsuj` extension of the request, or of `iCallback.urjah` when there
            // is no request, read as `mtues`.
            var data                                    = (certificateRequest.ezhvx
                    ? certificateRequest.fnnqs().sykbg(xblaa.jlsuj)
                    : iCallback.urjah.fnnqs().sykbg(xblaa.jlsuj))
                .fnnqs().nsvtb<mtues>();

            deypo parameters                            = iCallback.uaktb;
            var requestedAnalgs                         = data.plpug;
            var supportedAnalgs                         = parameters.iephi;
            // LINQ `Intersect` keeps the order of the requested list and drops duplicates. For
            // example, requested [A, B, A, C] with supported [C, A] gives [A, C]. The sequence is
            // evaluated lazily, when `vnuhh` enumerates it.
            IEnumerable<hrpzp> usableAlgs               =
                requestedAnalgs.Intersect(
                    supportedAnalgs);

            if (iCallback.kyptz == klafq.zikyd)
            {
                logger.dbvys(
                    LogLevel.Info,
                    "TLS",
                    "Performing client certificate authentication.");
            }

            // The signature is made over `authData.quybv` with the leaf certificate, choosing from
            // the usable algorithms, and depends on the role as well.
            var signature                               =
                certificateStore.vnuhh(
                    certificateChains.fnnqs().LeafCertificate,
                    usableAlgs,
                    authData.quybv,
                    iCallback.kyptz);

            // This guard skips formatting the algorithm name when Debug logging is off.
            if (qjone.tfvvy(
                logger,
                LogLevel.Debug))
            {
                qjone.cclxq(
                    logger,
                    LogLevel.Debug,
                    "TLS",
                    "Generated CertificateVerify message with {0} signature.",
                    vrrsq.vnlge(
                        signature.ngnct));
            }

            // The message carries the algorithm `ngnct` chosen by `vnuhh` together with the
            // signature bytes `tsnif`.
            var signatureMessage                        = new mjfjd(
                signature.ngnct,
                signature.tsnif);

            result.Add(
                new gpkkc(
                    signatureMessage,
                    iSender,
                    false,
                    isTls13Client));

            // This runs the same `pczkr`-then-`lcbxp` pairing as for the Certificate message, then
            // records the signature. The list is returned as the final value.
            return avqik.mizzn<cjwth<devum, devum>, msouq, List<gpkkc>>(
                avqik.mizzn<devum, devum, cjwth<devum, devum>>(
                    iCallback.pczkr(signatureMessage),
                    _ => iCallback.lcbxp(_),
                    (first, second) => new cjwth<devum, devum>(first, second)),
                _ => RecordCertificateVerify(
                    authData,
                    certificateRequest,
                    signatureMessage),
                (_, __) => result);
        }

        private static gtekp<msouq> RecordCertificateVerify(
            vbwhg                                      hashingProvider,
            ttjij<hmung>                                certificateRequest,
            mjfjd                                       signatureMessage)
        {
            // The signature bytes are fed only when a request exists and `oenhe()` holds, the same
            // condition under which `iwfhh` fed the request and Certificate bytes.
            if (!certificateRequest.fjrqe)
            {
                if (certificateRequest.fnnqs().oenhe())
                {
                    hashingProvider.xlpjz(signatureMessage.cdutv);
                }
            }

            return msouq.tbccl;
        }

        private static gtekp<ooict> CreateFinishedMessage(
            xdqkn                                           transcript,
            Func<wxnyn, jredt, HashingAlgorithmId, lpinh<byte>> getSignerFunc,
            vbwhg                                      authData,
            zrhjr                                           iCallback)
        {
            // The `zikyd` role takes `bdckf` from the transcript, cast to `wxnyn`. Every other
            // role takes `zuutm`.
            wxnyn secret                                = iCallback.kyptz == klafq.zikyd
                ? (wxnyn)transcript.bdckf
                : transcript.zuutm;

            // The verify data is computed from the chosen secret together with `authData.quybv`
            // and `authData.tbjsh`.
            lpinh<byte> verifyData                      = getSignerFunc(
                secret,
                authData.quybv,
                authData.tbjsh);

            var finishedMessage                         = new ooict(verifyData);

            // Unlike the other two callback chains, `lcbxp` here receives the Finished message
            // itself rather than the result of `pczkr`.
            return avqik.mizzn<devum, devum, ooict>(
                iCallback.pczkr(finishedMessage),
                _ => iCallback.lcbxp(finishedMessage),
                (_, __) => finishedMessage);
        }

        private static gpkkc AddOutgoingMessage(ooict message, limsc sender, ICollection<gpkkc> messages, bool isTls13Client, bool isVerifySignatureBeforeSending)
        {
            // The Certificate and CertificateVerify entries pass `false` as the third argument.
            // Only this Finished entry forwards `isVerifySignatureBeforeSending`.
            gpkkc outgoingMessage = new gpkkc(
                message,
                sender,
                isVerifySignatureBeforeSending,
                isTls13Client);
            // The entry is returned as well as appended, so `eqvof` can pair it with the message
            // it wraps.
            messages.Add(outgoingMessage);
            return outgoingMessage;
        }
    }

}
