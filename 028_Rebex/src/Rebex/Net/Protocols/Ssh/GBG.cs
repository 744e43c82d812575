/*
 * Extends the server-side Diffie-Hellman exchange of IBG with SSPI, so the exchange hash is signed
 * by the SSPI context instead of a host key. The first V packet computes the DH values through the
 * inherited ST and starts the SSPI exchange. Later O packets carry further SSPI tokens, and MT
 * packets go to the base group-size handling. Each round sends either a PIG continuation or, once
 * SSPI is complete, an OIG with the server public value, the signature and the last token. RT
 * returns true until SSPI is complete.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal class GBG:IBG
    {
        private byte[] clientPublic;

        private byte[] serverPublic;

        private byte[] hostKey;

        private Rebex.Security.Authentication.SspiAuthentication sspi;

        public GBG (UGG session, 
            GTG sspiProvider, 
            QTG config, 
            YQG hostKeyProvider, 
            int group):base(session, config, hostKeyProvider, group)
        {
            sspi=sspiProvider.T();
        }
        

        public GBG (UGG session, 
            GTG sspiProvider, 
            QTG config, 
            YQG hostKeyProvider):base(session, config, hostKeyProvider)
        {
            sspi=sspiProvider.T();
        }
        /// <summary>
        /// See <inheritdoc/>
        /// </summary>
        public override bool RT(Packets.LIG type, Rebex.IO.TV reader)
        {
            try
            {
                byte[] token = null;
                bool complete = false;
                bool handled = false;

                switch (type)
                {
                    case Packets.LIG.V:
                        // The first V packet is accepted only while no public values exist; a
                        // second V therefore falls through to the unexpected-packet error.
                        if (clientPublic == null && serverPublic == null)
                        {
                            // The host key is set to an empty array, and that empty value is what
                            // PT later writes into the exchange hash.
                            hostKey = new byte[0];
                            Packets.SIG init = 
                new Packets.SIG (reader);
 
                            ST (init, out clientPublic, out serverPublic);

                            token = sspi.GetNextMessage(
                init.CG,
                out complete);
                            handled = true;
                        }
                        break;
                    case Packets.LIG.O:
                        // Continuation packets are valid only after the first V packet has set
                        // both public values and the host key.
                        if (clientPublic != null && serverPublic != null && hostKey != null)
                        {
                            Packets.PIG continuation = 
                new Packets.PIG (reader);
 
                            token = sspi.GetNextMessage(
                continuation.CG,
                out complete);
                            handled = true;
                        }
                        break;
                    case Packets.LIG.MT:
                        // Group-size requests are handled entirely by IBG, which also advances its
                        // step counter.
                        return base.RT(type, reader);
                }

                if (!handled)
                {
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unexpected packet received.");
                }

                Packets.ETG response;

                // On completion the exchange hash is computed first, because MakeSignature signs
                // ZT, which PT sets.
                if (complete)
                {
                    PT (hostKey, clientPublic, serverPublic);
                    byte[] signature = sspi.MakeSignature(ZT);
                    response = new Packets.OIG (serverPublic, signature, token);
                }
                else
                {
                    response = new Packets.PIG (token);
                }

                Z.LI(response);

                // Returns true while SSPI needs more tokens, so the caller keeps passing packets
                // here.
                return !complete;
            }
            catch (Rebex.Security.Authentication.SspiException error)
            {
                string message = "Error during SSPI key exchange. ";

                this.Z.OI(
                    Rebex.LogLevel.Error,
                    "{0} Exception: {1}",
                    message,
                    error);
                // Before throwing, an EIG packet carrying the same message is passed to Z.LI, and
                // the error is logged with the SSPI exception.
                this.Z.LI(
                    new Packets.EIG (0, 0, message));

                throw new MGG(
                    true,
                    Packets.CIG.A,
                    message);
            }
        }
    }
}
