/*
 * Holds two ngudj<byte> buffers, the checked client hello raw data and unchecked secondary data,
 * and exposes two static presets cast from swvaa values.
 */
using System;
using Rebex;
using Rebex.Net;

namespace elsario
{
    class ClientHelloInfo
    {
        private ngudj<byte> clientHelloRawData;
        private ngudj<byte> secondaryData;

        public ClientHelloInfo(ngudj<byte> rawData, ngudj<byte> extraData)
        {
            // Rejects raw data whose uoeaf flag is set. The exception names the backing field
            // rather than the parameter.
            if (rawData.uoeaf)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }
            ClientHelloRawData = rawData;
            SecondaryData = extraData;
        }
        public ngudj<byte> ClientHelloRawData { get => clientHelloRawData; private set => clientHelloRawData = value; }
        public ngudj<byte> SecondaryData { get => secondaryData; private set => secondaryData = value; }
        /// <summary>
        /// Each read casts the swvaa value anew.
        /// </summary>
        public static ngudj<byte> PresetClientHello { get => ((ngudj<byte>)swvaa.uzvsz); }
        public static ngudj<byte> AlternatePresetClientHello { get => ((ngudj<byte>)swvaa.bgwwi); }

    }
}
