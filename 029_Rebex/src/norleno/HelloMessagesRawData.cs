/*
 * Pairs client and server hello byte data in immutable properties, with static defaults read from
 * ravfg.
 */
using System;

namespace norleno
{  
    class HelloMessagesRawData
    {
        public HelloMessagesRawData(wmdpa<byte> clientHelloRawData, wmdpa<byte> serverHelloRawData)
        {
            // The client data is rejected when its yuawv flag is set, but the server data is
            // stored unchecked.
            if (clientHelloRawData.yuawv)
                throw new ArgumentNullException("clientHelloRawData");

            this.ClientHelloRawData = clientHelloRawData;
            this.ServerHelloRawData = serverHelloRawData;
        }

        public wmdpa<byte> ClientHelloRawData { get; private set; }
        public wmdpa<byte> ServerHelloRawData { get; private set; }

        /// <summary>
        /// Each call reads the current ravfg field.
        /// </summary>
        public static wmdpa<byte> DefaultClientHelloRawData { get { return ravfg.hdsxq; } }
        public static wmdpa<byte> DefaultServerHelloRawData { get { return ravfg.qxqfr; } }
    }
}
