/*
 * Pairs a selected ticket with an early-data key schedule. The constructor refuses nulls and any
 * schedule whose lghis is not KeyScheduleType.EarlyData, and jgghz reads the hash algorithm from
 * the ticket's session.
 */
using System;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;

namespace przdo
{
    internal sealed class jxget
    {
        private lzaya ticket;
        private yhxoa keySchedule;

        public jxget(lzaya selectedTicket, yhxoa earlyKeySchedule)
        {
            if (selectedTicket == null)
            {
                throw new ArgumentNullException(gp.he(89079));
            }
            if (earlyKeySchedule == null)
            {
                throw new ArgumentNullException(gp.he(89029));
            }
            if (earlyKeySchedule.lghis != KeyScheduleType.EarlyData)
            {
                throw new ArgumentException(gp.he(89029));
            }
            bmyaj = selectedTicket;
            rxknr = earlyKeySchedule;
        }

        public lzaya bmyaj
        {
            get
            {
                return ticket;
            }
            private set
            {
                ticket = value;
            }
        }

        public HashingAlgorithmId jgghz => bmyaj.mkttw.ugjxm;

        public yhxoa rxknr
        {
            get
            {
                return keySchedule;
            }
            private set
            {
                keySchedule = value;
            }
        }

        /// <summary>
        /// Disposes the object returned by the schedule's yktcm. The schedule stays referenced by
        /// rxknr.
        /// </summary>
        public void sbudy()
        {
            rxknr.yktcm().Dispose();
        }

        public override string ToString()
        {
            // Formats the hash algorithm and the ticket, the latter through lzaya.ToString.
            return roihn.ozcij(gp.he(89047), jgghz, bmyaj);
        }
    }
}
