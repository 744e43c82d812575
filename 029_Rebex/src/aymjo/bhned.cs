/*
 * Extends zrhjr to handle post-handshake messages with a shared secret field kuwsk. amrou runs the
 * base step, then zojkv, then CreateSessionTickets, and merges the message sequences. kcblm and
 * rbuzh react to or send an mrldr. They replace kuwsk through the keySchedule derivations, and
 * ticket creation reads kuwsk, so each ticket carries whichever secret was set last. Ticket count
 * and caching mode are read from uaktb.uspsj once, in the constructor. Each step is chained with
 * avqik.mizzn or avqik.lhrkr, which pass each result on to the next step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net;

namespace aymjo
{
    internal class bhned : zrhjr
    {
        /// <summary>
        /// Used only when uaktb.uspsj has no value; a configured negative count becomes 0 instead,
        /// not this default.
        /// </summary>
        private const int DefaultTicketCount = 2;
        private readonly yxdyj keySchedule;
        private readonly jedph sessionTicketService;
        /// <summary>
        /// Readonly and set once in the constructor, so later changes to uaktb.uspsj do not reach
        /// an existing instance.
        /// </summary>
        private readonly jvskm ticketCachingMode;
        private readonly int ticketCount;

        // Methods

        public bhned(shgcv serverConfiguration, lshyp stateParameters, zrhjr initialMessageProcessor, yxdyj keyScheduleService, jedph serverPskSessionTicketService)
            : base(serverConfiguration, stateParameters, initialMessageProcessor, fbthq.dgics)
        {
            // Both services are checked before any field is assigned, so a null argument leaves no
            // partly built object.
            if (keyScheduleService == null)
            {
                throw new ArgumentNullException("keyScheduleService");
            }

            if (serverPskSessionTicketService == null)
            {
                throw new ArgumentNullException("serverPskSessionTicketService");
            }

            keySchedule = keyScheduleService;
            sessionTicketService = serverPskSessionTicketService;
            // These helpers read uaktb, a base member, so they can only run after the base
            // constructor has completed.
            ticketCachingMode = GetTicketCachingMode();
            ticketCount = GetTicketCount();
        }

        protected override gtekp<jdgku> amrou(kplsq input)
        {
            // The base result is extended in four chained steps. zojkv supplies a flag,
            // CreateSessionTickets supplies tickets, and input.tbzbi supplies a jdgku. The final
            // jdgku places the first part's pazwu messages before the fqwji messages of the
            // input's jdgku.
            gtekp<jdgku> result = base.amrou(input);

            gtekp<brwho<jdgku, bool>> resultWithFlag = avqik.mizzn(
                result,
                state => zojkv(),
                (state, flag) => new brwho<jdgku, bool>(state, flag));

            gtekp<apxas<brwho<jdgku, bool>, IEnumerable<gpkkc>>> resultWithTickets = avqik.mizzn(
                resultWithFlag,
                item => CreateSessionTickets(),
                (item, tickets) => new apxas<brwho<jdgku, bool>, IEnumerable<gpkkc>>(item, tickets));

            gtekp<rorvk<apxas<brwho<jdgku, bool>, IEnumerable<gpkkc>>, jdgku>> resultWithState = avqik.lhrkr(
                resultWithTickets,
                item => new rorvk<apxas<brwho<jdgku, bool>, IEnumerable<gpkkc>>, jdgku>(item, input.tbzbi.fnnqs()));

            return avqik.lhrkr(
                resultWithState,
                item => new jdgku(item.jcauy.qkloc, item.jcauy.pazwu.Concat(item.gptxi.fqwji).ToArray()));
        }

        protected override gtekp<jdgku> kcblm(mrldr initialMessage)
        {
            gtekp<msouq> status = GetDefaultStatus(initialMessage);

            gtekp<lpzlt<msouq, devum>> processed = avqik.mizzn(
                status,
                currentStatus => lcbxp(initialMessage),
                (currentStatus, record) => new lpzlt<msouq, devum>(currentStatus, record));

            return avqik.mizzn(
                processed,
                item => HandleKeyUpdate(initialMessage),
                (item, response) =>
                {
                    // A response without a value yields an empty message sequence rather than
                    // null, so the returned jdgku always has a sequence.
                    odbhi<gpkkc> messages = response.ezhvx ? response.fnnqs() : kwgws.hvbfk<gpkkc>();
                    return new jdgku(this, messages);
                });
        }

        protected override gtekp<jdgku> rbuzh(fptjt idxtn)
        {
            gtekp<devum> record = lcbxp(idxtn);

            // The incoming fptjt is processed by lcbxp first; only then is a new mrldr sent. The
            // secret update follows in the next step, so the mrldr is produced before kuwsk
            // changes.
            gtekp<icebo<devum, mrldr>> withRequest = avqik.mizzn(
                record,
                ContinueWithKeyUpdateRequest,
                (processedRecord, request) => new icebo<devum, mrldr>(processedRecord, request));

            return avqik.mizzn(withRequest, ContinueWithSecretUpdate, CreateKeyUpdateResult);
        }

        protected override gtekp<jdgku> mjcnl(xlxkd endOfEarlyData)
        {
            // Issues exactly one ticket, built from the current kuwsk, regardless of ticketCount.
            return new jdgku(this, CreateSessionTicket(kuwsk.fnnqs()));
        }

        private gtekp<mrldr> SendKeyUpdateRequest()
        {
            // Builds a new mrldr marked nzvhi.otexf, encodes it with pczkr and passes the record
            // through lcbxp. It returns the message itself, not the record.
            gtekp<mrldr> request = avqik.bjgem(new mrldr(nzvhi.otexf));

            gtekp<zqpvl<mrldr, devum>> encoded = avqik.mizzn(
                request,
                EncodeRequest,
                (message, record) => new zqpvl<mrldr, devum>(message, record));

            return avqik.mizzn(
                encoded,
                ProcessEncodedRequest,
                (item, record) => item.nvsxx);
        }

        private gtekp<limsc> UpdateSessionSecret()
        {
            limsc applicationSecret = kcjvk(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application).fnnqs();
            // kuwsk is replaced with the mebua derivation, but the caller receives the application
            // secret read before that replacement.
            kuwsk = keySchedule.mebua(applicationSecret);
            return applicationSecret;
        }

        private gtekp<IEnumerable<gpkkc>> CreateSessionTickets()
        {
            // With zero tickets, kuwsk is never read, so the current secret is not touched.
            if (ticketCount == 0)
            {
                return avqik.bjgem<IEnumerable<gpkkc>>(kwgws.hvbfk<gpkkc>());
            }

            // The secret is read once and shared by every ticket of this batch.
            limsc secret = kuwsk.fnnqs();

            if (ticketCount == 1)
            {
                return avqik.bjgem<IEnumerable<gpkkc>>(kwgws.idncu<gpkkc>(CreateSessionTicket(secret)));
            }

            // For ticketCount 3 this yields three tickets from the same secret. Select is
            // deferred, so the tickets are built each time the sequence is enumerated.
            return avqik.bjgem<IEnumerable<gpkkc>>(Enumerable.Range(0, ticketCount).Select(index => CreateSessionTicket(secret)));
        }

        private gpkkc CreateSessionTicket(limsc secret)
        {
            var ticketMessage = new rtmir(sessionTicketService.ibhqc(zixfl, secret, ticketCachingMode).feuay);
            // The rtmir is encoded with pczkr and fed to lcbxp. The resulting cdkbs is wrapped
            // with the secret and a false flag.
            return new gpkkc(avqik.nazwu<devum, devum>(pczkr(ticketMessage), lcbxp).cdkbs, secret, false, khwhj.ocykw);
        }

        private static gtekp<msouq> GetDefaultStatus(mrldr initialMessage)
        {
            // Returns msouq.tbccl for every message; the argument is not inspected.
            return msouq.tbccl;
        }

        private gtekp<ttjij<gpkkc>> HandleKeyUpdate(mrldr initialMessage)
        {
            // Only kluke equal to nzvhi.qbhll produces an outgoing response. Every other value
            // just re-derives the receiving secret and returns easth, so no message is sent.
            if (initialMessage.kluke != nzvhi.qbhll)
            {
                return UpdateReceivingSecret();
            }

            return avqik.lhrkr<gpkkc, ttjij<gpkkc>>(SendKeyUpdateResponse(), idmmd.vhcea<gpkkc>);
        }

        private ttjij<gpkkc> UpdateReceivingSecret()
        {
            ttjij<limsc> applicationSecret = kcjvk(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
            limsc secret = applicationSecret.fnnqs();
            kuwsk = keySchedule.ogvwr(secret);
            // The application secret is disposed right after ogvwr derives the new kuwsk from it,
            // so it must not be used afterwards.
            secret.Dispose();
            return ttjij<gpkkc>.easth;
        }

        private gtekp<gpkkc> SendKeyUpdateResponse()
        {
            gtekp<hheec<limsc, mrldr>> secretWithResponse = avqik.lhrkr(
                AdvanceApplicationSecret(),
                secret => new hheec<limsc, mrldr>(secret, new mrldr(default(nzvhi))));

            gtekp<ojxlo<hheec<limsc, mrldr>, devum>> encoded = avqik.mizzn(
                secretWithResponse,
                EncodeResponse,
                (item, record) => new ojxlo<hheec<limsc, mrldr>, devum>(item, record));

            return avqik.mizzn(
                encoded,
                ProcessEncodedResponse,
                (item, record) => new gpkkc(item.gsano.ggybu, item.gsano.ehvlo.fyhab(), true, khwhj.ocykw));
        }

        private gtekp<limsc> AdvanceApplicationSecret()
        {
            ttjij<limsc> applicationSecret = kcjvk(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
            // The application secret is captured before kuwsk is advanced through jmyoi, so the
            // caller gets the pre-advance secret.
            kuwsk = fmope.hpoho<limsc, limsc>(kuwsk, DeriveNextSecret);
            return applicationSecret.fnnqs();
        }

        private jvskm GetTicketCachingMode()
        {
            // senwd is chosen only when uspsj is present and the DoNotCacheSessions bit is set in
            // its Options; otherwise fqxsk.
            if (!uaktb.uspsj.fjrqe && (uaktb.uspsj.fnnqs().Options & TlsOptions.DoNotCacheSessions) != 0)
            {
                return jvskm.senwd;
            }

            return jvskm.fqxsk;
        }

        private int GetTicketCount()
        {
            if (!uaktb.uspsj.ezhvx)
            {
                return DefaultTicketCount;
            }

            var parameters = uaktb.uspsj.fnnqs();

            // A negative cniqw, for example -1, is clamped to 0, which makes CreateSessionTickets
            // return an empty sequence.
            if (parameters.cniqw < 0)
            {
                return 0;
            }

            return parameters.cniqw;
        }

        private gtekp<mrldr> ContinueWithKeyUpdateRequest(devum record)
        {
            return SendKeyUpdateRequest();
        }

        private gtekp<limsc> ContinueWithSecretUpdate(icebo<devum, mrldr> item)
        {
            return UpdateSessionSecret();
        }

        private jdgku CreateKeyUpdateResult(icebo<devum, mrldr> item, limsc secret)
        {
            // The result message holds the mrldr sent in rbuzh and a fyhab copy of the secret
            // returned by UpdateSessionSecret, with a false flag.
            return new jdgku(this, new gpkkc(item.fmmjz, secret.fyhab(), false, khwhj.ocykw));
        }

        private gtekp<devum> EncodeRequest(mrldr request)
        {
            return pczkr(request);
        }

        private gtekp<devum> ProcessEncodedRequest(zqpvl<mrldr, devum> item)
        {
            return lcbxp(item.frwyp);
        }

        private gtekp<devum> EncodeResponse(hheec<limsc, mrldr> item)
        {
            return pczkr(item.ggybu);
        }

        private gtekp<devum> ProcessEncodedResponse(ojxlo<hheec<limsc, mrldr>, devum> item)
        {
            return lcbxp(item.szoye);
        }

        private limsc DeriveNextSecret(limsc secret)
        {
            return keySchedule.jmyoi(secret);
        }
    }

    /// <summary>
    /// Adds no behaviour of its own; it forwards its arguments to zrhjr with fbthq.kguyl in place
    /// of dgics.
    /// </summary>
    internal class strwe : zrhjr
    {
        // Methods

        public strwe(shgcv serverConfiguration, zrhjr initialMessageProcessor, lshyp stateParameters)
            : base(serverConfiguration, stateParameters, initialMessageProcessor, fbthq.kguyl)
        {
        }
    }
}
