/*
 * Describes a move to the next handshake state. The constructor records the target state, its
 * kind, its key schedule and the messages to send, and these properties are set nowhere else.
 * ToString reports only the kind.
 */
using Rebex.Cryptography;
using Rebex.Net.Servers;
using System;

namespace fbmqn
{
    internal class TransitionState
    {
        /// <summary>
        /// When no messages are given, rllgw&lt;xmwib&gt;.qiest is used.
        /// </summary>
        public TransitionState(mdqow nextState)
            : this(nextState, rllgw<xmwib>.qiest)
        { }

        public TransitionState(mdqow nextState, rllgw<xmwib> messageWithKeySchedulePairs)
        {
            if (nextState == null)
                throw new ArgumentNullException(nameof(nextState));
            NextState = nextState;
            // This read and the key schedule read below rely on the null check coming first.
            NextStateKind = nextState.eduij;
            KeySchedule = nextState.vmalv;
            MessagesToSend = messageWithKeySchedulePairs;
        }

        public qwwew NextStateKind { get; private set; }

        public mdqow NextState { get; private set; }

        public rllgw<xmwib> MessagesToSend { get; private set; }

        public jbuof<ntgmm> KeySchedule { get; private set; }

        public override string ToString()
        {
            return msyog.hpoym("NextState: {0}", NextStateKind);
        }
    }
}
