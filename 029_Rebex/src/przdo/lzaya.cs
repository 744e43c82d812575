/*
 * One stored resumption ticket: its info, the session it came from, its pre-shared key and its
 * times. The constructor stamps the creation time from the injected clock and fixes expiry as the
 * earlier of the ticket lifetime and seven days. Validity and age are recomputed from the same
 * clock on every read, so the clock passed in controls expiry. Use is tracked by a flag that ciynl
 * sets through sifee and nyqmt reads.
 */
using System;
using Rebex;

namespace przdo
{
    internal class lzaya
    {
        /// <summary>
        /// 2^32, the modulus mamhq applies to the age.
        /// </summary>
        public const long edudn = 4294967296L;
        /// <summary>
        /// Matches the seven-day cap applied in the constructor.
        /// </summary>
        public const int bhnkc = 7;
        [xueel]
        private dpodh pskValue;
        private readonly Func<DateTime> clock;
        [xueel]
        private DateTime createdAt;
        [xueel]
        private DateTime expiresAt;
        private readonly szxxp usedFlag;
        private string ticketName;
        private dknbw ticketInfo;
        private brbas ticketSession;

        public lzaya(dknbw info, brbas session, dpodh psk, Func<DateTime> now)
        {
            if (info == null)
            {
                throw new ArgumentNullException(gp.he(88624));
            }
            if (session == null)
            {
                throw new ArgumentNullException(gp.he(88577));
            }
            if (now == null)
            {
                throw new ArgumentNullException(gp.he(88680));
            }
            if (!psk.gqfux)
            {
                throw new ArgumentException(gp.he(88690));
            }
            string prefix = session.ajymu;
            ArrayView<byte> identity = info.dcheq;
            // The name is the session's ajymu prefix followed by ebndm applied to the identity
            // bytes.
            cguke = prefix + uurjx.ebndm(identity.CoalesceToArray());
            xewwy = info;
            pskValue = psk;
            clock = now;
            mkttw = session;
            itclu = now();
            DateTime lifetimeEnd = itclu.AddSeconds(info.kvqpc);
            DateTime maximumEnd = itclu.AddDays(7.0);
            // Example: created at 12:00 with a lifetime of 3600 gives 13:00; a lifetime of
            // 1,000,000 seconds (about 11.6 days) is cut to 12:00 seven days later.
            iptfv = ((lifetimeEnd < maximumEnd) ? lifetimeEnd : maximumEnd);
            usedFlag = new szxxp();
        }

        public string cguke
        {
            get
            {
                return ticketName;
            }
            private set
            {
                ticketName = value;
            }
        }

        public dknbw xewwy
        {
            get
            {
                return ticketInfo;
            }
            private set
            {
                ticketInfo = value;
            }
        }

        public brbas mkttw
        {
            get
            {
                return ticketSession;
            }
            private set
            {
                ticketSession = value;
            }
        }

        public mwcgz tvjny => mkttw.ddmxf;

        public dpodh fwchn => pskValue;

        public DateTime itclu
        {
            get
            {
                return createdAt;
            }
            private set
            {
                createdAt = value;
            }
        }

        public DateTime iptfv
        {
            get
            {
                return expiresAt;
            }
            private set
            {
                expiresAt = value;
            }
        }

        public TimeSpan spthg => clock() - createdAt;

        /// <summary>
        /// Example: 5,000 ms of age plus an age-add of 4,294,967,000 gives 4,294,972,000, which
        /// modulo 4,294,967,296 is 4,704.
        /// </summary>
        public uint mamhq => (uint)(((ulong)(long)spthg.TotalMilliseconds + (ulong)xewwy.fhzpq) % 4294967296UL);

        /// <summary>
        /// Strict comparison: at exactly the expiry instant the ticket already counts as expired.
        /// </summary>
        public bool xukjq => expiresAt > clock();

        public bool vfduc => !xukjq;

        public bool nyqmt => usedFlag.fixqq;

        /// <summary>
        /// Returns whatever sifee reports for the usage flag; nyqmt reads the flag's state
        /// afterwards.
        /// </summary>
        public bool ciynl()
        {
            return usedFlag.sifee();
        }

        public override string ToString()
        {
            return roihn.dtqqj(gp.he(88654), cguke, itclu, iptfv);
        }
    }
}
