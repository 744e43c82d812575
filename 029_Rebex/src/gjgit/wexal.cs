using System;
using System.Collections.Generic;
using System.Linq;
namespace gjgit
{
    using Rebex.Security.Certificates;

    /// <summary>
    /// Represents the connected state of the client side of a handshake.
    /// </summary>
    internal class wexal : rcgbz
    {
        private const string PostHandshakeAuthNotAllowedMessage = "Post-Handshake Authentication is not allowed. ClientHello does not contain post_handshake_auth extension.";
        private readonly xlzok _certificateService;
        private readonly kyrkr _clientVerifyFinishedDataService;
        private readonly mkdof _keyScheduleService;
        private readonly yafqr _pskSessionTicketService;
        private readonly crzgm _tlsConnectionInfo;

        /// <summary>
        /// A constructor that sets all services.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">A factory for Connection States.</param>
        /// <param name="previousState"> State that created this one.</param>
        /// <param name="handshakeSerializer">A service which serializes messages.</param>
        /// <param name="keyScheduleService">A service that provides iterative computation of key schedule.</param>
        /// <param name="certificateService">A service that encapsulates certificate operations.</param>
        /// <param name="clientVerifyFinishedDataService">A service that encapsulates ClientVerifyFinishedData computation.</param>
        /// <param name="pskSessionTicketService">A service that encapsulates session tickets.</param>
        /// <param name="tlsConnectionInfo">Handshake information of the given connection.</param>
        public wexal(
            xjgfq handshakeConnectionStateFactory,
            rcgbz previousState,
            kjmln handshakeSerializer,
            mkdof keyScheduleService,
            xlzok certificateService,
            kyrkr clientVerifyFinishedDataService,
            yafqr pskSessionTicketService,
            crzgm tlsConnectionInfo)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sywxm.smcin)
        {
            if (keyScheduleService == null)
            {
                throw new ArgumentNullException("keyScheduleService");
            }

            if (certificateService == null)
            {
                throw new ArgumentNullException("certificateService");
            }

            if (clientVerifyFinishedDataService == null)
            {
                throw new ArgumentNullException("clientVerifyFinishedDataService");
            }

            if (pskSessionTicketService == null)
            {
                throw new ArgumentNullException("pskSessionTicketService");
            }

            if (tlsConnectionInfo == null)
            {
                throw new ArgumentNullException("tlsConnectionInfo");
            }

            _keyScheduleService = keyScheduleService;
            _certificateService = certificateService;
            _clientVerifyFinishedDataService = clientVerifyFinishedDataService;
            _pskSessionTicketService = pskSessionTicketService;
            _tlsConnectionInfo = tlsConnectionInfo;
        }

        /// <summary>
        /// Processes a received session ticket and stores it.
        /// </summary>
        /// <param name="msg">Received handshake message.</param>
        /// <returns> Next handshake message.</returns>
        protected override ovpwz<ojljc> itdhl(rzvbn msg)
        {
            return ncavr.vqzvo(
                xgjyi(msg),
                messageBase => StoreSessionTicket(msg),
                (messageBase, ticket) => new ojljc(this));
        }

        /// <summary>
        /// Performs post-handshake authentication requested by the server.
        /// </summary>
        /// <param name="handshake"> Received handshake message.</param>
        /// <returns> Messages to send.</returns>
        protected override ovpwz<ojljc> vdkhd(rdnlr handshake)
        {
            // The context is created outside the chain of steps so that the finally block disposes
            // of it on every path, including a failed step or a thrown exception.
            ydsum context = xndrc.sqndw().icsvy();
            try
            {
                // Each step runs only if the one before succeeded: the permission check comes
                // first, so a server request is rejected before any part of the message is
                // inspected or any state changes.
                ovpwz<cozgd> received = ncavr.vqzvo(
                    ncavr.vqzvo(
                        ncavr.vqzvo(
                            ncavr.vqzvo(
                                CheckPostHandshakeAuthAllowed(),
                                allowed => orhvy.noyhc(handshake),
                                (allowed, first) => first),
                            first => orhvy.nukpn(handshake),
                            (first, second) => second),
                        second => orhvy.ayckr(handshake),
                        (second, third) => third),
                    third => xgjyi(handshake),
                    (third, messageBase) => messageBase);

                return ncavr.vqzvo(
                    received,
                    messageBase =>
                    {
                        List<bccoh> messagesToSend = new List<bccoh>();
                        // The keys are read from nxvtp once and used for both the certificate and
                        // the finished messages, so both are protected with the same key set.
                        htzma keys = nxvtp.sqndw();
                        // The certificate messages are appended to messagesToSend first, and only
                        // then are the finished messages computed over that same list, so this
                        // order has to stay as it is.
                        return ncavr.vqzvo(
                            orhvy.yapmc((ixpql<rdnlr>)handshake, fdcts<CertificateChain>.nxvvz, keys, xqptx.aosum, messagesToSend,
                                _certificateService, context, this, (fdcts<finkn>)ncaxa.geswd, (fdcts<finkn>)ncaxa.geswd, hzeqo),
                            certificateChain => ncavr.vqzvo(
                                orhvy.rqxve(messagesToSend, xqptx.aosum, _clientVerifyFinishedDataService.nhztn, keys, false, context, this),
                                finishedMessages => StoreCertificateChain(certificateChain),
                                (finishedMessages, stored) => stored),
                            (certificateChain, stored) => new ojljc(this, (fdcts<bccoh>)messagesToSend.ToArray()));
                    },
                    (messageBase, result) => result);
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
        }

        /// <summary>
        /// Processes a received KeyUpdate message.
        /// </summary>
        /// <param name="handshake"> Received KeyUpdate message.</param>
        /// <returns> Next handshake message.</returns>
        protected override ovpwz<ojljc> ojdnl(smkny handshake)
        {
            return ncavr.vqzvo(
                ncavr.vqzvo(
                    AcceptKeyUpdate(handshake),
                    accepted => xgjyi(handshake),
                    (accepted, messageBase) => messageBase),
                messageBase => ProcessKeyUpdate(handshake),
                (messageBase, updates) => new ojljc(this, (fdcts<bccoh>)uxgxp.hbygu(updates).ToArray()));
        }

        /// <summary>
        /// Processes the received message and sends a KeyUpdate message requesting an update.
        /// </summary>
        /// <param name="msg"> Received handshake message.</param>
        /// <returns> Next handshake message.</returns>
        protected override ovpwz<ojljc> cpnsx(zgdtr msg)
        {
            // The received message is handled first, then the request message is built, and the
            // keys are advanced last, so the request carries the keys from before the update.
            return ncavr.vqzvo(
                ncavr.vqzvo(
                    xgjyi(msg),
                    messageBase => CreateKeyUpdateRequest(),
                    (messageBase, keyUpdateMsg) => keyUpdateMsg),
                keyUpdateMsg => ScheduleKeyUpdate(),
                (keyUpdateMsg, keys) => new ojljc(this, (fdcts<bccoh>)new bccoh[] { new bccoh(keyUpdateMsg, (ixpql<htzma>)keys.nyzpg(), false, xqptx.aosum) }));
        }

        /// <summary>
        /// Creates a KeyUpdate message that requests an update.
        /// </summary>
        /// <returns>KeyUpdate message.</returns>
        private ovpwz<smkny> CreateKeyUpdateRequest()
        {
            return ncavr.vqzvo(
                ncavr.vqzvo(
                    ncavr.ppjrd(new smkny(lcxkk.veiox)),
                    keyUpdateMsg => fgecp(keyUpdateMsg),
                    (keyUpdateMsg, messageBase) => new { keyUpdateMsg, messageBase }),
                pair => xgjyi(pair.messageBase),
                (pair, handled) => pair.keyUpdateMsg);
        }

        /// <summary>
        /// Returns the current keys and computes the next ones.
        /// </summary>
        /// <returns> The current keys.</returns>
        private ovpwz<htzma> ScheduleKeyUpdate()
        {
            // The current keys are read before nxvtp is replaced; the outgoing KeyUpdate is sent
            // with these old keys, and only messages after it use the new ones.
            htzma keys = hbpcv(dnhiq.ofzoo).sqndw();
            nxvtp = _keyScheduleService.xsdmj(keys);
            return keys;
        }

        /// <summary>
        /// Stores a received session ticket.
        /// </summary>
        /// <param name="msg">Received handshake message.</param>
        /// <returns>The stored ticket.</returns>
        private ovpwz<mvuxu> StoreSessionTicket(rzvbn msg)
        {
            // The ticket is built from the current keys in nxvtp, so it has to be stored before
            // any later key update replaces them.
            mvuxu ticket = _pskSessionTicketService.nqzti(msg.vluiz(), nxvtp.sqndw(), rawmk);
            _tlsConnectionInfo.fkdby.tlnqv(ticket);
            return ticket;
        }

        /// <summary>
        /// Checks whether post-handshake authentication is allowed.
        /// </summary>
        private ovpwz<mnrgb> CheckPostHandshakeAuthAllowed()
        {
            // This check runs first and is the only gate, so no certificate work is done unless
            // xewpn is set.
            if (!this.xewpn)
            {
                return tuhax.pcbme("ClientConnectedState/" + "checkPostHandshakeAuthAllowed" + " - " + PostHandshakeAuthNotAllowedMessage);
            }

            return mnrgb.npvfy;
        }

        /// <summary>
        /// Depending on the type of key update, either updates the keys only or also answers with a KeyUpdate message.
        /// </summary>
        /// <param name="handshakeMessage"> Message used for resolving the type of key update.</param>
        /// <returns> Messages to send.</returns>
        private ovpwz<ixpql<bccoh>> ProcessKeyUpdate(smkny handshakeMessage)
        {
            // Every value other than veiox, including unexpected ones, is treated as an update
            // that needs no answer.
            if (handshakeMessage.ztjfa != lcxkk.veiox)
            {
                return UpdateKeysWithoutResponse();
            }

            // A peer request gets a response sent under the pre-update keys; any other update type
            // only advances the keys and sends nothing.
            return ncavr.jbxpg(CreateKeyUpdateResponse(), response => gzeds.osueu(response));
        }

        /// <summary>
        /// Updates the keys without sending any message.
        /// </summary>
        /// <returns> No message.</returns>
        private ixpql<bccoh> UpdateKeysWithoutResponse()
        {
            // As in ScheduleKeyUpdate, the keys are read before nxvtp is overwritten, and here
            // nothing is sent with them.
            htzma keys = hbpcv(dnhiq.ofzoo).sqndw();
            nxvtp = _keyScheduleService.zkyec(keys);
            return ixpql<bccoh>.agsyy;
        }

        /// <summary>
        /// Creates a KeyUpdate message that does not request an update.
        /// </summary>
        /// <returns> Message for the new application keys.</returns>
        private ovpwz<bccoh> CreateKeyUpdateResponse()
        {
            return ncavr.vqzvo(
                ncavr.vqzvo(
                    ncavr.jbxpg(AdvanceApplicationKeys(), keys => new { keys, keyUpdateMsg = new smkny(default(lcxkk)) }),
                    step => fgecp(step.keyUpdateMsg),
                    (step, messageBase) => new { step, messageBase }),
                pair => xgjyi(pair.messageBase),
                (pair, handled) => new bccoh(pair.step.keyUpdateMsg, (ixpql<htzma>)pair.step.keys.nyzpg(), true, true));
        }

        /// <summary>
        /// Computes next application keys.
        /// </summary>
        /// <returns> The current keys.</returns>
        private ovpwz<htzma> AdvanceApplicationKeys()
        {
            ixpql<htzma> current = hbpcv(dnhiq.ofzoo);
            // The current value is captured before this line, so the message returned below uses
            // the keys that were in force before the advance.
            nxvtp = uxgxp.swrwe(nxvtp, keys => _keyScheduleService.xlpqq(keys));
            return current.sqndw();
        }

        /// <summary>
        /// Accepts a received KeyUpdate message.
        /// </summary>
        /// <param name="keyUpdate"> Received KeyUpdate message.</param>
        /// <returns> Empty message.</returns>
        private static ovpwz<mnrgb> AcceptKeyUpdate(smkny keyUpdate)
        {
            // This check accepts every KeyUpdate unconditionally; it is kept as its own step so
            // that any future check runs before the message is handled.
            return mnrgb.npvfy;
        }

        /// <summary>
        /// Stores the certificate chain used for post-handshake authentication.
        /// </summary>
        /// <param name="certificateChain"> Certificate chain, if any.</param>
        /// <returns> Empty message.</returns>
        private ovpwz<mnrgb> StoreCertificateChain(ixpql<CertificateChain> certificateChain)
        {
            // With no chain to store, the connection info stays as it was and the step still
            // succeeds.
            if (certificateChain.gulrm)
            {
                return mnrgb.npvfy;
            }

            CertificateChain chain = certificateChain.sqndw();
            // The stored field keeps a copy, and a second copy goes into the connection info, so
            // the two never share one chain instance.
            this.uvjod = chain.wrpgu();
            ixpql<CertificateChain> storedChain = this.uvjod;
            ixpql<CertificateChain> copiedChain = uxgxp.swrwe(storedChain, item => item.wrpgu());
            ixpql<xtdyj> existing = _tlsConnectionInfo.pylpy;
            // The existing wwzqu value is carried over when present; only the chain part is
            // replaced.
            xtdyj certificates = new xtdyj(copiedChain,
                uxgxp.vcpms(
                    uxgxp.swrwe(
                        existing,
                        item => item.wwzqu
                    )
                )
            );
            _tlsConnectionInfo.pylpy = certificates;
            return mnrgb.npvfy;
        }
    }
}
