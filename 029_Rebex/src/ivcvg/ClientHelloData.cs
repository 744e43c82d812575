/*
 * Holds two byte sequences, raw client hello data and additional data, fixed by the constructor
 * because both setters are private, plus static defaults read from bxfjb.
 */
using System;
using System.Security.Cryptography;
using Rebex.Net;

namespace ivcvg
{
    internal class ClientHelloData
    {


        private lcvva<byte> rawData;

        private lcvva<byte> extraData;

        public ClientHelloData(lcvva<byte> clientHelloRawData, lcvva<byte> additionalData)
        {

            // Only the raw data is checked: ArgumentNullException is thrown when its iqbtn flag is
            // true, while additionalData is stored unchecked.
            if (clientHelloRawData.iqbtn) { throw new ArgumentNullException("clientHelloRawData"); }

            this.RawData = clientHelloRawData;
            this.ExtraData = additionalData;
        }

        public lcvva<byte> RawData
        {
            get { return this.rawData; }
            private set { this.rawData = value; }
        }

        public lcvva<byte> ExtraData
        {
            get { return this.extraData; }
            private set { this.extraData = value; }
        }

        public static lcvva<byte> DefaultRawData
        {
            get { return bxfjb.ibsyi; }
        }

        public static lcvva<byte> DefaultExtraData
        {
            get { return bxfjb.ghqcd; }
        }


    }


}
