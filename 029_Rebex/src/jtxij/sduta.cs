/*
 * Result of kuxdu that pairs the rebuilt ClientHello with the tickets whose secrets produced its
 * binders. The constructor rejects a null message and a ticket set reporting htgbw. Neither value
 * is reassigned after construction.
 */
using System;

using static jtxij.boysu;
using static jtxij.gbuzd;
using static jtxij.hebwt;

namespace jtxij
{
    internal class sduta
    {
        public hwtyx<tnrnj> cxwgy => jyqvd;

        public sduta(myjcw newClientHelloMessage, hwtyx<tnrnj> ticketsWithEarlySecrets)
        {
            if (newClientHelloMessage == null)
                throw new ArgumentNullException(nameof(newClientHelloMessage));
            if (ticketsWithEarlySecrets.htgbw)
                throw new ArgumentNullException(nameof(ticketsWithEarlySecrets));

            eqweo = newClientHelloMessage;
            jyqvd = ticketsWithEarlySecrets;
        }

        public myjcw eqweo
        {
            get => ikdpq;
            private set => ikdpq = value;
        }

        [lghcv] private hwtyx<tnrnj> jyqvd;
        private myjcw ikdpq;
    }
}
