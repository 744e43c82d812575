/*
 * Stores a required client hello byte value and an unchecked replay records value, both set by the
 * constructor and read-only from outside, and exposes two static values cast from gvjtr.
 */
using System;

namespace eatkn
{
    class dsfmx
    {
        public dsfmx(skzqw<byte> clientHelloRawData, skzqw<byte> replayRecordsData)
        {
            int check;
            // Check becomes 0 only when ihpmu is true, which makes the constructor throw
            // ArgumentNullException.
            if (clientHelloRawData.ihpmu)
            {
                check = 0;
            }
            else
            {
                check = 1;
            }

            if (check == 0)
            {
                throw new System.ArgumentNullException("clientHelloRawData");
            }

            sagaa = clientHelloRawData;
            // The replay records value is stored without any check.
            uljrp = replayRecordsData;
        }

        private skzqw<byte> clientHelloData;
        public skzqw<byte> sagaa
        {
            get => clientHelloData;
            private set => clientHelloData = value;
        }

        private skzqw<byte> replayData;
        public skzqw<byte> uljrp
        {
            get => replayData;
            private set => replayData = value;
        }

        /// <summary>
        /// Each read casts the gvjtr field again.
        /// </summary>
        public static skzqw<byte> axmiq => (skzqw<byte>) gvjtr.kdrkn;
        public static skzqw<byte> vkbvi => (skzqw<byte>) gvjtr.fpohp;
    }
}
