using System;

namespace tleog {
    internal class TlsClientHelloData {
        // · * Private instance fields. * ·
        // · * ClientHello data including messages header. * ·
        private dmsxs<byte> clientHelloRawData;
        
        // · * Random value when ClientHello will request session resumption. * ·
        private dmsxs<byte> sessionResumptionRandomValue;
        
        public TlsClientHelloData(
            dmsxs<byte> clientHelloRawData, // · <exception cref="ArgumentNullException"> if <paramref name="clientHelloRawData"/> is not specified. </exception> · 
            dmsxs<byte> sessionResumptionRandomValue) {
            // The check reads a flag on the struct rather than comparing to null, so a value with
            // that flag set is treated as missing and rejected before any field is assigned.
            if (clientHelloRawData.tohcx)
                throw new System.ArgumentNullException("clientHelloRawData");
            
            // Both setters are private, so these values stay fixed after construction.
            ClientHelloRawData = clientHelloRawData;
            // No check here: the resumption random value is optional and may be left unset when no
            // session is resumed.
            SessionResumptionRandomValue = sessionResumptionRandomValue;
        }
        
        // · * Public instance properties. * ·
        /// <summary>
        /// Data of ClientHello message.
        /// </summary>
        // · * ClientHello in raw form, including messages header (Handshake type and 3-byte messages length). * ·
        public dmsxs<byte> ClientHelloRawData {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }
        
        /// <summary>
        /// [Optional] random value of resumed session.
        /// </summary>
        public dmsxs<byte> SessionResumptionRandomValue {
            get { return sessionResumptionRandomValue; }
            private set { sessionResumptionRandomValue = value; }
        }
        
        // · * Public static properties. * ·
        public static dmsxs<byte> PrimaryDefault {
            // Both defaults return shared values from kfmxa, so every caller gets the same data.
            get { return kfmxa.galrf; }
        }
        
        public static dmsxs<byte> SecondaryDefault {
            get { return kfmxa.fxarw; }
        }
    }
}
