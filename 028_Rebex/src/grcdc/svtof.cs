/*
 * Group-based key exchange step that also drives a security context. It reads the client's token,
 * feeds it to svwcl, and answers with either a continuation token or a final reply holding the
 * server value and a mic over the exchange hash. Message 40 goes to trkao's group request
 * handling, 30 starts the token exchange and 31 continues it.
 */
namespace grcdc
{
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Net.Protocols.Ssh.Packets;
    internal class svtof : trkao
    {
        private const pxzqr GssInit = (pxzqr) 30;
        private const pxzqr GssContinue = (pxzqr) 31;
        private const pxzqr GroupRequest = (pxzqr) 40;
        private const scnxi ErrorLevel = (scnxi) 40;
        private byte[] clientValue;
        private byte[] serverValue;
        private byte[] hostKeyData;
        private svwcl securityContext;
        public svtof(kcmfl session, ewqii contextFactory, pfeyd groups, hgwnv hostKey, int groupId) : base(session, groups, hostKey, groupId)
        {
            securityContext = contextFactory.ppgzv();
        }
        public svtof(kcmfl session, ewqii contextFactory, pfeyd groups, hgwnv hostKey) : base(session, groups, hostKey)
        {
            securityContext = contextFactory.ppgzv();
        }
        public override bool zbgrx(pxzqr messageType, zrlhz reader)
        {
            bool established;
            byte[] outputToken;
            aczgz reply;
            try
            {
                if (messageType == GssInit)
                {
                    // A second start is refused; setting hostKeyData to an empty array also marks
                    // that a start happened, which a continuation requires.
                    if (clientValue != null || serverValue != null)
                        throw new SshException(true, hkrjb.oijno, cf.cu(28104));
                    hostKeyData = new byte[0];
                    llhfe init = new llhfe(reader);
                    wjwcq(init, out clientValue, out serverValue);
                    // The shared secret and server value are computed from the start message
                    // before its token reaches the context.
                    outputToken = securityContext.sqknz(init.hiapx, out established);
                }
                else if (messageType == GssContinue)
                {
                    if (clientValue == null || serverValue == null || hostKeyData == null)
                        throw new SshException(true, hkrjb.oijno, cf.cu(28104));
                    zgnzb continuation = new zgnzb(reader);
                    outputToken = securityContext.sqknz(continuation.hkwqf, out established);
                }
                else if (messageType == GroupRequest)
                {
                    return base.zbgrx(messageType, reader);
                }
                else
                {
                    throw new SshException(true, hkrjb.oijno, cf.cu(28104));
                }

                if (established)
                {
                    // The exchange hash, with an empty host key, is computed only once the context
                    // reports it is established, and the mic is taken over that hash.
                    pfkbt(hostKeyData, clientValue, serverValue);
                    byte[] mic = securityContext.uocfv(momde);
                    reply = new aojpc(serverValue, mic, outputToken);
                }
                else
                {
                    reply = new zgnzb(outputToken);
                }

                tuikq.vovua(reply, null);
                // True while the context still needs more tokens.
                return !established;
            }
            catch (ewrmv ex)
            {
                string message = cf.cu(24991);
                tuikq.aziyh(ErrorLevel, cf.cu(25022), new object[] {message, ex});
                tuikq.vovua(new iobsq(0, 0, message), null);
                throw new SshException(true, hkrjb.bgmgw, message);
            }
        }
    }
}
