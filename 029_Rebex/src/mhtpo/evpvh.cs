/*
 * Validates the server's extension message against the most recent ClientHello and ServerHello,
 * then moves the handshake on to its next state. vwlkc first runs the inherited bgvps on the
 * message. It then checks the session through dzkog, the early-data indication and the ALPN
 * choice, and finally asks the state factory for the next state. Each step receives an anonymous
 * object carrying the earlier results, so later steps can still reach both hellos. The only shared
 * state this class writes is the negotiated protocol on the connection info.
 */
using System;
using System.Linq;

namespace mhtpo
{
    internal class evpvh : rckhr
    {
        /// <summary>
        /// Connection info shared with other states. ProcessAlpn writes the server's accepted
        /// protocol into it.
        /// </summary>
        private readonly wywjh tlsConnectionInfo;

        /// <summary>
        /// Passes sczib.luojj to the base. This is the same kind of value that CreateNextState
        /// hands to the factory to pick the following state.
        /// </summary>
        public evpvh(qxhtf handshakeConnectionStateFactory, rckhr previousState, ndolx handshakeSerializer, wywjh tlsConnectionInfo)
            : base(
                handshakeConnectionStateFactory,
                  handshakeSerializer,
                  previousState,
                  sczib.luojj)
        {
            if (tlsConnectionInfo == null)
                throw new ArgumentNullException(nameof(tlsConnectionInfo));

            this.tlsConnectionInfo = tlsConnectionInfo;
        }

        protected override prmsi<vcrhb> vwlkc(fevnd value)
        {
            // Both hellos are taken with Last(), so when several of either kind were recorded,
            // only the most recent one is checked. dzkog compares the ClientHello's oeial with the
            // oeial of the message being processed.
            return this.bgvps(value)
                .wnoyj(processed => new { processed, clientHello = this.njwwr<ejvxe>().Last() })
                .wnoyj(hellos => new { hellos, serverHello = this.njwwr<wvaue>().Last() })
                .towlu(messages => this.dzkog(messages.hellos.clientHello.oeial, value.oeial),
                    (messages, sessionChecked) => new { messages, sessionChecked })
                .towlu(checks => ProcessEarlyData(value, checks.messages.serverHello),
                    (checks, earlyDataChecked) => new { checks, earlyDataChecked })
                .towlu(moreChecks => this.ProcessAlpn(value, moreChecks.checks.messages.hellos.clientHello),
                    (moreChecks, alpnChecked) => new { moreChecks, alpnChecked })
                .wnoyj(allChecks => new { allChecks, nextState = this.CreateNextState(allChecks.moreChecks.checks.messages.serverHello) })
                .wnoyj(result => new vcrhb(result.nextState));
        }

        private const string NonZeroSelectedIdentityMessage = "ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends early_data extension.";
        private const string MissingPresharedKeyMessage = "Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.";
        private const string UnknownAlpnMessage = "Server selected application protocol not advertised by the client in the ALPN extension.";

        private prmsi<qdonz> ProcessAlpn(fevnd value, ejvxe clientHello)
        {
            // Runs only when the server's message carries the huqow extension. Otherwise nothing
            // is stored and success is returned. Single() requires exactly one such extension
            // here, and again in the ClientHello below.
            if (value.qjlps(wduwb.huqow))
            {
                // sends server ALPN extension
                fpouk alpn = value.cfnvw(wduwb.huqow)
                    .Single()
                    .kzrzp<fpouk>();

                string acceptedAlpn = alpn.zyvsr;
                // Example: the client offered "h2" and "http/1.1". An accepted "h2" is stored in
                // anwfn, while an accepted value that is not in that list fails with
                // UnknownAlpnMessage.
                didvb<string> offeredAlpns = clientHello.cfnvw(wduwb.huqow)
                    .Single()
                    .kzrzp<fpouk>()
                    .prfli;

                // checks if accepted ALPN is present in offeredAlpns
                if (!offeredAlpns.rukwc(acceptedAlpn))
                {
                    return smvsw.xvlhe(UnknownAlpnMessage);
                }

                // Written only after the membership check passes, so anwfn never receives a
                // protocol the client did not offer.
                this.tlsConnectionInfo.anwfn = acceptedAlpn;
            }

            return qdonz.heymb;
        }

        private static prmsi<qdonz> ProcessEarlyData(fevnd value, wvaue serverHello)
        {
            // An early-data indication is accepted only when ServerHello also carries the
            // preshared-key extension and its selected identity jftvv is 0. Any other index fails
            // with NonZeroSelectedIdentityMessage.
            if (value.qjlps(wduwb.rmonj))
            {
                // server sends EarlyDataIndication, check if ServerHello contains PresharedKeyExtension
                if (!serverHello.gswpi)
                {
                    return smvsw.xvlhe(MissingPresharedKeyMessage);
                }

                ppdvy presharedKey = serverHello.cfnvw(wduwb.mlwew)
                    .Single()
                    .kzrzp<ppdvy>();

                if (presharedKey.jftvv != 0)
                {
                    return smvsw.xvlhe(NonZeroSelectedIdentityMessage);
                }
            }

            return qdonz.heymb;
        }

        private gkrvr CreateNextState(wvaue serverHello)
        {
            // With a preshared key in ServerHello the factory is asked for the lunfo state, and
            // otherwise for azhlp. zqqfa is passed along unchanged.
            return this.sijhv.emgrt(this, HasPresharedKey(serverHello)
                                          ? sczib.lunfo
                                          : sczib.azhlp,
                                  this.zqqfa);
        }

        /// <summary>
        /// Uses the same test as ProcessEarlyData: gswpi is the flag that ServerHello carries the
        /// preshared-key extension.
        /// </summary>
        private static bool HasPresharedKey(wvaue serverHello)
        {
            return serverHello.gswpi;
        }
    }
}
