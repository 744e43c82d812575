/*
 * Holds a ticket's lifetime in seconds, its age-add value, its nonce and its identity. All four
 * are set once by the constructor through private setters.
 */
namespace przdo
{
    internal class dknbw
    {
        /// <summary>
        /// lzaya adds this number of seconds to the creation time and caps the result at seven
        /// days.
        /// </summary>
        private uint lifetimeSeconds;
        /// <summary>
        /// Added to the elapsed milliseconds modulo 2^32 in lzaya.mamhq.
        /// </summary>
        private uint ageAddValue;
        /// <summary>
        /// xuukc.joqbw uses this nonce as the derivation context for the ticket's pre-shared key.
        /// </summary>
        private grzng<byte> ticketNonce;
        private grzng<byte> ticketIdentity;

        public dknbw(uint lifetime, uint ageAdd, grzng<byte> nonce, grzng<byte> identity)
        {
            // An identity for which kmqvk is true is refused, because the identity keys the
            // ticket: lzaya builds its name from it and bwllc builds a Guid from it.
            if (identity.kmqvk)
            {
                throw new System.ArgumentException(gp.he(60296));
            }
            kvqpc = lifetime;
            fhzpq = ageAdd;
            zelsl = nonce;
            dcheq = identity;
        }

        public uint kvqpc
        {
            get
            {
                return lifetimeSeconds;
            }
            private set
            {
                lifetimeSeconds = value;
            }
        }

        public uint fhzpq
        {
            get
            {
                return ageAddValue;
            }
            private set
            {
                ageAddValue = value;
            }
        }

        public grzng<byte> zelsl
        {
            get
            {
                return ticketNonce;
            }
            private set
            {
                ticketNonce = value;
            }
        }

        public grzng<byte> dcheq
        {
            get
            {
                return ticketIdentity;
            }
            private set
            {
                ticketIdentity = value;
            }
        }
    }
}
