/*
 * Runs a server-side Diffie-Hellman exchange in which host authentication comes from ftddy token
 * rounds instead of a host key signature. Message 40 goes to the base class's group handling.
 * Message 30 computes the DH values and feeds the first token to keyHandler. Each message 31 feeds
 * a further token. While keyHandler.sazbk reports the exchange unfinished, its output token goes
 * back in an oukhk and true is returned. Once sazbk reports completion, the exchange hash is built
 * and signed through keyHandler, and a pvcwg reply is sent.
 */
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;

namespace gseug
{
    internal class baudf : czvpy
    {
        /// <summary>
        /// Both stay null until message 30 is handled. They are then reused for the hash built
        /// after the final round.
        /// </summary>
        byte[] clientDhPublic;
        byte[] serverDhPublic;
        byte[] hostKey;

        /// <summary>
        /// Obtained once from context.crbyn in either constructor; it keeps the token state across
        /// rounds.
        /// </summary>
        ftddy keyHandler;

        public baudf(qincg session, ngnhp context, apjdr algorithmProvider, vtigw serverKey, int group)
            : base(session, algorithmProvider, serverKey, group)
        {
            keyHandler = context.crbyn();
        }

        public baudf(qincg session, ngnhp context, apjdr algorithmProvider, vtigw serverKey)
            : base(session, algorithmProvider, serverKey)
        {
            keyHandler = context.crbyn();
        }

        public override bool wzwhs(lycfm type, cmbps reader)
        {
            try
            {
                switch ((int)type)
                {
                    case 40:
                        // In the group variant, message 40 has to be handled first, because cbksn
                        // reads the group and uamqe reads the stored request that the base sets
                        // here.
                        return base.wzwhs(type, reader);

                    case 30:
                        {
                            // A repeated message 30 breaks out of the switch and reaches the throw
                            // after it.
                            if (clientDhPublic != null || serverDhPublic != null)
                                break;

                            // An empty array stands in for the host key blob in the exchange hash.
                            // It also marks message 30 as done for the check on message 31.
                            hostKey = new byte[0];

                            lrtgw init = new lrtgw(reader);
                            cbksn(init, out clientDhPublic, out serverDhPublic);

                            bool flag;
                            // sazbk consumes the peer's token and returns the next token to send;
                            // flag is set once no further round is needed.
                            byte[] bytes = keyHandler.sazbk(init.fkvqu, out flag);
                            if (flag)
                            {
                                uamqe(hostKey, clientDhPublic, serverDhPublic);
                                byte[] signature = keyHandler.kudaq(xlinm);
                                pvcwg reply = new pvcwg(serverDhPublic, signature, bytes);
                                swdud.rkwzw(reply);
                            }
                            else
                            {
                                oukhk continuation = new oukhk(bytes);
                                swdud.rkwzw(continuation);
                            }
                            // The return value is true while more token messages are expected and
                            // false once the final reply has gone out.
                            return !flag;
                        }

                    case 31:
                        {
                            // Message 31 is valid only after message 30 has filled in all three
                            // fields; otherwise it falls to the throw below.
                            if (clientDhPublic == null || serverDhPublic == null || hostKey == null)
                                break;

                            oukhk received = new oukhk(reader);

                            bool flag;
                            byte[] bytes = keyHandler.sazbk(received.ebdhj, out flag);
                            if (flag)
                            {
                                uamqe(hostKey, clientDhPublic, serverDhPublic);
                                byte[] signature = keyHandler.kudaq(xlinm);
                                pvcwg reply = new pvcwg(serverDhPublic, signature, bytes);
                                swdud.rkwzw(reply);
                            }
                            else
                            {
                                oukhk continuation = new oukhk(bytes);
                                swdud.rkwzw(continuation);
                            }
                            return !flag;
                        }
                    default:
                        throw new SshException(true, fxuht.luoyy, "Unexpected message received in process of KEX.");
                }
                throw new SshException(true, fxuht.luoyy, "Unexpected message received in process of KEX.");
            }
            catch (aobbk ex)
            {
                string text = "Host key is using insecure algorithm and cannot be used for diffie-hellmen key exchange.";
                swdud.yxptg(qcpbk.ukesb, "{0} {1}", new object[] { text, ex });
                swdud.rkwzw(new jptlq(0, 0, text));
                throw new SshException(true, fxuht.dqopq, text);
            }
        }
    }
}
