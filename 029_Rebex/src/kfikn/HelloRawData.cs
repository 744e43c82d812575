/*
 * Holds a required client hello buffer and an unchecked additional buffer, both set once in the
 * constructor, and exposes two static wtfhi<byte> values read from cfbny.
 */
using System;

namespace kfikn
{
    internal class HelloRawData
    {
        /// <summary>
        /// Only the first buffer is validated; additionalRawData is stored whatever its mywvp
        /// state.
        /// </summary>
        public HelloRawData(wtfhi<byte> clientHelloRawData, wtfhi<byte> additionalRawData)
        {
            if (clientHelloRawData.mywvp)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.AdditionalRawData = additionalRawData;
        }

        private wtfhi<byte> clientHelloRawData;

        public wtfhi<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            // The private setter means the value stays fixed after the constructor assigns it.
            private set { clientHelloRawData = value; }
        }

        private wtfhi<byte> additionalRawData;

        public wtfhi<byte> AdditionalRawData
        {
            get { return additionalRawData; }
            private set { additionalRawData = value; }
        }

        public static wtfhi<byte> DefaultValue
        {
            get { return ((wtfhi<byte>)cfbny.gcfmz); }
        }

        public static wtfhi<byte> AlternateValue
        {
            get { return ((wtfhi<byte>)cfbny.houoy); }
        }
    }
}
