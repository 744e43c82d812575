/*
 * Holds the settings one channel needs: a timeout, a log, a source of the data-flow completion
 * task, a factory for network contexts, the channel settings and a handshake handler. The
 * constructor checks the required arguments and fills properties that only the constructor can
 * set.
 */
using System;
using Rebex.Net;

namespace ityul
{
    internal class oktns
    {
        public oktns(int timeout, Func<yrpio> getDataFlowCompletedTaskFunc, Func<eubww, bdqfm> networkContextFactory,
            Func<gtdcb, bdqfm, yrpio> handshakeHandler, fhupf channelSettings, jkapw log)
        {
            if (getDataFlowCompletedTaskFunc == null)
            {
                throw new ArgumentNullException("getDataFlowCompletedTaskFunc");
            }

            if (networkContextFactory == null)
            {
                throw new ArgumentNullException("networkContextFactory");
            }

            if (channelSettings == null)
            {
                throw new ArgumentNullException("channelSettings");
            }

            if ((object)log == null)
            {
                throw new ArgumentNullException("log");
            }

            // The timeout is stored as passed, with no range check.
            neldd = timeout;
            iftzm = log;
            ipaev = getDataFlowCompletedTaskFunc;
            zecdt = networkContextFactory;
            uwhkd = channelSettings;
            // With no handshake handler, a default ignores both arguments and returns prepw.petod,
            // so wecay is never null.
            wecay = handshakeHandler ?? ((context, networkContext) => prepw.petod);
        }

        public int neldd { get; private set; }

        public jkapw iftzm { get; private set; }

        public Func<yrpio> ipaev { get; private set; }

        public Func<eubww, bdqfm> zecdt { get; private set; }

        public fhupf uwhkd { get; private set; }

        public Func<gtdcb, bdqfm, yrpio> wecay { get; private set; }
    }
}
