/*
 * Server-side key exchange step over either a fixed group chosen by id or a group negotiated with
 * the client. In negotiated mode zbgrx first answers the size request with a group and then
 * handles the init message; in fixed mode only the init is expected. wjwcq computes the shared
 * secret and server value, pfkbt hashes the transcript into momde, and the reply carries the host
 * key, server value and a host-key signature over that hash.
 */
namespace grcdc
{
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Net.Protocols.Ssh.Packets;
    internal class trkao : pteaj
    {
        private const pxzqr GroupRequestOld = (pxzqr) 30;
        private readonly bool isGroupExchange;
        private readonly pfeyd groupProvider;
        protected readonly kcmfl tuikq;
        protected readonly hgwnv klsab;
        private int requestCount;
        private mleht group;
        private byte[] sharedSecret;
        private byte[] exchangeHash;
        private syxal groupRequest;
        public override byte[] bvfzf
        {
            get
            {
                return sharedSecret;
            }
        }
        public override byte[] momde
        {
            get
            {
                return exchangeHash;
            }
        }
        /// <summary>
        /// Chains to the other constructor, which sets isGroupExchange to true; this one then
        /// overrides it to false and takes the group from epbvs.niuaw.
        /// </summary>
        public trkao(kcmfl session, pfeyd groups, hgwnv hostKey, int groupId) : this(session, groups, hostKey)
        {
            isGroupExchange = false;
            group = epbvs.niuaw(groupId);
        }
        public trkao(kcmfl session, pfeyd groups, hgwnv hostKey)
        {
            isGroupExchange = true;
            tuikq = session;
            groupProvider = groups;
            klsab = hostKey;
        }
        public override bool zbgrx(pxzqr messageType, zrlhz reader)
        {
            // Only the first call in negotiated mode handles the size request; incrementing
            // requestCount sends later calls on to the init message.
            if (requestCount == 0 && isGroupExchange)
            {
                pxzqr replyType;
                // The reply type follows the request type: old-style 30 or koluw get zmfbm, vxuqz
                // gets emcmv.
                if (messageType == GroupRequestOld || messageType == pxzqr.koluw)
                    replyType = pxzqr.zmfbm;
                else if (messageType == pxzqr.vxuqz)
                    replyType = pxzqr.emcmv;
                else
                    throw new SshException(true, hkrjb.oijno, cf.cu(28104));

                groupRequest = new syxal(reader, messageType);
                int[] supportedSizes = groupProvider.tzwkm();
                int preferred = groupRequest.owcqu;
                int selected = 0;
                // Sizes are scanned in provider order, keeping the last one within drwrn..qpyhx
                // and stopping at the first in range that reaches the preferred size. Example:
                // sizes 1024, 2048, 4096 with bounds 1024 to 8192 and preference 2048 pick 1024,
                // then 2048, and stop; with preference 3000 and maximum 2048 the result is 2048.
                // No size in range leaves 0, which throws below.
                foreach (int size in supportedSizes)
                {
                    if (groupRequest.drwrn <= size && size <= groupRequest.qpyhx)
                    {
                        selected = size;
                        if (selected >= preferred)
                            break;
                    }
                }

                if (selected == 0 || !groupProvider.sorzs(selected, out group))
                    throw new SshException(true, hkrjb.oijno, cf.cu(24907));
                wvslh groupReply = new wvslh(group.ihdzj, group.pchkn, replyType);
                tuikq.vovua(groupReply, null);
                ++requestCount;
                return true;
            }

            wfrff init;
            if (isGroupExchange)
            {
                if (messageType != pxzqr.zhmax)
                    throw new SshException(true, hkrjb.oijno, cf.cu(28104));
                init = new haofr(reader);
            }
            else
            {
                if (messageType != pxzqr.yjjwe)
                    throw new SshException(true, hkrjb.oijno, cf.cu(28104));
                init = new wgfkb(reader);
            }

            byte[] clientValue, serverValue;
            wjwcq(init, out clientValue, out serverValue);
            byte[] hostKeyData = klsab.GetPublicKey();
            pfkbt(hostKeyData, clientValue, serverValue);
            // The host key signs the exchange hash just computed, and returning false ends the
            // exchange.
            byte[] signature = klsab.CreateSignature(momde);

            mwkmy exchangeReply;
            if (isGroupExchange)
                exchangeReply = new pabxi(hostKeyData, serverValue, signature);
            else
                exchangeReply = new polne(hostKeyData, serverValue, signature);
            tuikq.vovua(exchangeReply, null);
            return false;
        }

        /// <summary>
        /// Sets up key agreement on the current group, derives sharedSecret from the client value
        /// and returns the server's public value along with the client's.
        /// </summary>
        protected void wjwcq(wfrff init, out byte[] clientValue, out byte[] serverValue)
        {
            using (epbvs keyAgreement = new epbvs())
            {
                keyAgreement.owmzx(group);
                clientValue = init.akivc;
                sharedSecret = keyAgreement.otqfh(clientValue);
                serverValue = keyAgreement.fluyu();
            }
        }
        protected void pfkbt(byte[] hostKeyData, byte[] clientValue, byte[] serverValue)
        {
            // Field order and encoding must match what the client hashes, or the signature over
            // momde won't verify. When kbtcq is set only the preferred size is written; otherwise
            // the minimum, preferred and maximum sizes are.
            zrlhz writer = new zrlhz();
            writer.klxck(aqknt);
            writer.klxck(wkobo);
            writer.klxck(tlqqb);
            writer.klxck(braro);
            writer.klxck(hostKeyData);
            if (isGroupExchange)
            {
                if (!groupRequest.kbtcq)
                    writer.wgjcr(groupRequest.drwrn);
                writer.wgjcr(groupRequest.owcqu);
                if (!groupRequest.kbtcq)
                    writer.wgjcr(groupRequest.qpyhx);
                writer.nqfmz(group.ihdzj);
                writer.nqfmz(group.pchkn);
            }

            writer.nqfmz(clientValue);
            writer.nqfmz(serverValue);
            writer.nqfmz(sharedSecret);
            exchangeHash = rspuw.znila(writer.bvbbj());
        }
    }
}
