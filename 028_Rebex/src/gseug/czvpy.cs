/*
 * Runs the server side of a finite-field Diffie-Hellman key exchange, either with a fixed group or
 * with group exchange. In group exchange, the first wzwhs call reads the peer's size request,
 * picks a group from the provider and replies with it. The next call reads the peer's public
 * value, derives the shared secret, hashes the transcript and replies with the host key and a
 * signature. cbksn and uamqe are protected so that subclasses can reuse the same computation with
 * other replies.
 */
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh.Packets;

namespace gseug
{
    internal class czvpy : yqgsj
    {
        /// <summary>
        /// True for the three-argument constructor and false for the fixed-group constructor. It
        /// chooses the messages expected and the fields that are hashed.
        /// </summary>
        private readonly bool isGroupExchange;
        private readonly apjdr algorithms;
        protected readonly qincg swdud;
        protected readonly vtigw wkxqn;
        /// <summary>
        /// Goes from 0 to 1 after the group reply; only the group-exchange path uses it.
        /// </summary>
        private int step;
        private sgcrr dhGroup;
        private byte[] sharedSecret;
        private byte[] exchangeHash;
        /// <summary>
        /// Stays null in fixed-group mode. In group mode uamqe reads it, so the request has to be
        /// processed before any hash is built.
        /// </summary>
        private sxepz groupRequest = null;
        
        /// <summary>
        /// Gets the <b>shared secret</b> to use in key derivation.
        /// </summary>
        public override byte[] kasrx
        {
            get
            {
                return sharedSecret;
            }
        }

        /// <summary>
        /// Gets the <b>exchange hash</b>.
        /// </summary>
        public override byte[] xlinm
        {
            get
            {
                return exchangeHash;
            }
        }

        /// <summary>
        /// Initializes a new instance of the SshClassicDiffieHellman class.
        /// </summary>
        public czvpy(qincg session, apjdr algorithmProvider, vtigw serverKey, int group) : this(session, algorithmProvider, serverKey)
        {
            // The chained constructor has already set isGroupExchange to true; this overrides it
            // and fixes the group from the number given.
            isGroupExchange = false;
            dhGroup = mrgnw.blzfa(group);
        }

        public czvpy(qincg session, apjdr algorithmProvider, vtigw serverKey)
        {
            isGroupExchange = true;
            swdud = session;
            algorithms = algorithmProvider;
            wkxqn = serverKey;
        }

        public override bool wzwhs(lycfm type, cmbps reader)
        {
            if (step == 0 && isGroupExchange)
            {
                lycfm replyType;
                // The reply message type depends on which request form arrived: message 30 or
                // wxnew are answered with axvbm, irark with ralke.
                if ((int)type == 30 || type == lycfm.wxnew)
                    replyType = lycfm.axvbm;
                else if (type == lycfm.irark)
                    replyType = lycfm.ralke;
                else
                    throw new SshException(true, fxuht.luoyy, "Unexpected message received in process of KEX.");

                groupRequest = new sxepz(reader, type);

                int[] prefferedAlgorithms = algorithms.scjhu();
                int preferredSize = groupRequest.mfnkb;
                int selected = 0;
                int i = 0;
                // The loop walks the provider's sizes in order, keeping any size between mrffm and
                // fprmq, and stops at the first one at least mfnkb. For sizes [1024, 2048, 4096]
                // with min 2048, preferred 3072 and max 8192, it skips 1024, keeps 2048 and stops
                // at 4096.
                while (i < prefferedAlgorithms.Length)
                {
                    var size = prefferedAlgorithms[i];
                    if (groupRequest.mrffm <= size && size <= groupRequest.fprmq)
                    {
                        selected = size;
                        if (selected >= preferredSize)
                            break;
                    }
                    i++;
                }

                // A selected value of 0 means no size fit the range. Either that or a group the
                // provider cannot supply ends the exchange.
                if (selected == 0 || !algorithms.kzpye(selected, out dhGroup))
                    throw new SshException(true, fxuht.luoyy, "Server responded with a wrong DH-GEX group length.");

                kzkei groupReply = new kzkei(dhGroup.eumre, dhGroup.lvzxd, replyType);
                swdud.rkwzw(groupReply);
                
                step++;
                return true;
            }

            dfpbi init;
            if (isGroupExchange)
            {
                if (type != lycfm.xgshb)
                    throw new SshException(true, fxuht.luoyy, "Unexpected message received in process of KEX.");

                init = new yorpi(reader);
            }
            else
            {
                if (type != lycfm.hguyh)
                    throw new SshException(true, fxuht.luoyy, "Unexpected message received in process of KEX.");

                init = new fipmz(reader);
            }

            // The order matters: cbksn sets sharedSecret, uamqe hashes it into exchangeHash, and
            // only then can xlinm be signed.
            cbksn(init, out byte[] clientDhPublic, out byte[] serverDhPublic);
            byte[] hostKeyAlgorithm = wkxqn.ffigl();
            uamqe(hostKeyAlgorithm, clientDhPublic, serverDhPublic);
            byte[] signature = wkxqn.wtqon(xlinm);
            znjwy reply;
            if (isGroupExchange)
            {
                nvkwq groupExchangeReply = new nvkwq(hostKeyAlgorithm, serverDhPublic, signature);

                reply = groupExchangeReply;
            }
            else
            {
                mekra classicReply = new mekra(hostKeyAlgorithm, serverDhPublic, signature);

                reply = classicReply;
            }
            swdud.rkwzw(reply);
            // False tells the caller that the exchange needs no further messages.
            return false;
        }

        protected void cbksn(dfpbi request, out byte[] clientPublic, out byte[] serverPublic)
        {
            using (mrgnw keyExchange = new mrgnw())
            {
                sgcrr parameters = dhGroup;
                // The group must already be set, either by the fixed-group constructor or by the
                // group step of wzwhs.
                keyExchange.lqoct(parameters);
                clientPublic = request.suczo;
                sharedSecret = keyExchange.vbezu(clientPublic);
                serverPublic = keyExchange.mwnes();
            }
        }

        protected void uamqe(byte[] hostKey, byte[] clientPublic, byte[] serverPublic)
        {
            // The fields go in a fixed order: the two identifications, the two init payloads, the
            // host key, the group-exchange values if any, then the two public values and the
            // secret. The peer hashes the same order, so any change alters the hash and breaks the
            // signature.
            cmbps buffer = new cmbps();
            buffer.felgm(this.hugnh);
            buffer.felgm(this.unrsn);
            buffer.felgm(this.jbunf);
            buffer.felgm(agokb);
            buffer.felgm(hostKey);

            if (isGroupExchange)
            {
                // When bgvrc is set on the request, only mfnkb is hashed; the min and max bounds
                // are left out.
                if (!groupRequest.bgvrc)
                    buffer.jjgwf(groupRequest.mrffm);
                buffer.jjgwf(groupRequest.mfnkb);
                if (!groupRequest.bgvrc)
                    buffer.jjgwf(groupRequest.fprmq);
                buffer.khqtg(dhGroup.eumre);
                buffer.khqtg(dhGroup.lvzxd);
            }

            buffer.khqtg(clientPublic);
            buffer.khqtg(serverPublic);
            buffer.khqtg(sharedSecret);

            // The buffer is hashed with the ptnqv set by qcdvt, so qcdvt has to run before any
            // exchange message.
            exchangeHash = ptnqv.pkrtp(buffer.uuyfk());
        }
    }
}
