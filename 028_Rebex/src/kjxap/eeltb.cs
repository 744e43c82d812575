/*
 * Runs a Diffie-Hellman key exchange in which the SSPI context, not a host key, signs the exchange
 * hash. A pktud packet starts both the Diffie-Hellman step inherited from tslzd and the SSPI
 * handshake, and onngs packets carry further tokens. Each step answers with a jmpcy continuation
 * until SSPI reports completion; then the hash is computed, signed by SSPI and sent with the last
 * token.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
namespace kjxap
{
    internal class eeltb : tslzd
    {
        /// <summary>
        /// clientValue and serverValue stay null until a pktud packet is processed, which lets both
        /// branches reject packets that arrive out of order.
        /// </summary>
        private System.Byte[] clientValue;
        private System.Byte[] serverValue;
        private System.Byte[] hostKey;
        private SspiAuthentication sspi;
        public eeltb(sfnry session, nefge sspiFactory, gthcm groupProvider, fozgz hostKeyProvider, System.Int32 keySize)
            : base(session, groupProvider, hostKeyProvider, keySize)
        {
            sspi = sspiFactory.vrzsq();
        }
        public eeltb(sfnry session, nefge sspiFactory, gthcm groupProvider, fozgz hostKeyProvider)
            : base(session, groupProvider, hostKeyProvider)
        {
            sspi = sspiFactory.vrzsq();
        }
        public override System.Boolean mqjbo(ygmcl packetType, fedld packet)
        {
            try
            {
                System.Boolean completed;
                System.Byte[] token;
                hlhql reply;
                switch (packetType)
                {
                    case ygmcl.pktud:
                        if (clientValue != null || serverValue != null)
                        {
                            throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
                        }
                        // A zero-length host key both marks that the init was seen, which the
                        // onngs branch checks, and is what npwco hashes in place of a host key.
                        hostKey = new System.Byte[0];
                        cthzw init;
                        init = new cthzw(packet);
                        nqvwr(init, out clientValue, out serverValue);
                        token = sspi.GetNextMessage(init.onuwt, out completed);
                        break;
                    case ygmcl.onngs:
                        if (clientValue == null || serverValue == null || hostKey == null)
                        {
                            throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
                        }
                        jmpcy continuation;
                        continuation = new jmpcy(packet);
                        token = sspi.GetNextMessage(continuation.ggnof, out completed);
                        break;
                    default:
                        // Only uzewm is delegated to tslzd.mqjbo; every other type ends the
                        // session with an SshException.
                        if (packetType == ygmcl.uzewm)
                        {
                            return base.mqjbo(packetType, packet);
                        }
                        throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
                }
                if (completed)
                {
                    npwco(hostKey, clientValue, serverValue);
                    System.Byte[] signature;
                    signature = sspi.MakeSignature(qlhww);
                    reply = new jpknw(serverValue, signature, token);
                }
                else
                {
                    reply = new jmpcy(token);
                }
                jogta.ggzah(reply, null);
                // Returns true while SSPI still needs tokens, and false once the final jpknw reply
                // has gone out.
                return !completed;
            }
            catch (SspiException exception)
            {
                // On an SSPI failure the error is logged, an slquu message with the text is sent
                // to the peer, and the session is ended with an SshException carrying bgtik.
                System.String message;
                message = "Error during SSPI key exchange. ";
                jogta.olqaz(Rebex.LogLevel.Error, "{0} Exception: {1}", message, exception);
                jogta.ggzah(new slquu(0, 0, message), null);
                throw new SshException(true, zqqad.bgtik, message);
            }
        }
    }
}
