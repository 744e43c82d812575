/*
 * Records the outcome of ticket selection: the ticket, an index, an identity and a binder. The
 * constructor requires a non-null ticket, a binder for which wauqe is true, and an index of zero
 * or more. The identity is stored unchecked.
 */
using System;

namespace przdo
{
    internal class yhpve
    {
        [xueel]
        private arapb ticketBinder;
        [xueel]
        private oswbd ticketIdentity;
        private lzaya selectedTicket;
        /// <summary>
        /// Must be zero or more. This class applies no upper bound.
        /// </summary>
        private int selectedIndex;

        public yhpve(lzaya ticket, arapb binder, int index, oswbd identity)
        {
            if (ticket == null)
            {
                throw new ArgumentNullException(gp.he(64982));
            }
            if (!binder.wauqe)
            {
                throw new ArgumentException(gp.he(88999));
            }
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(gp.he(89019));
            }
            zwfhp = ticket;
            pxgkk = index;
            ticketIdentity = identity;
            ticketBinder = binder;
        }

        public lzaya zwfhp
        {
            get
            {
                return selectedTicket;
            }
            private set
            {
                selectedTicket = value;
            }
        }

        public int pxgkk
        {
            get
            {
                return selectedIndex;
            }
            private set
            {
                selectedIndex = value;
            }
        }

        public oswbd pqqnd => ticketIdentity;

        public arapb dcvhk => ticketBinder;
    }
}
