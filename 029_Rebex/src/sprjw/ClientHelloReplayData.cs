/*
 * Pairs a raw client hello buffer with a buffer of replay records, and exposes two static buffers
 * read from pfgwv. Both instance values are set only in the constructor, because their setters are
 * private.
 */
using System;



namespace sprjw

{
    internal class ClientHelloReplayData

    {

        public mzscs<byte> ClientHelloRawData

        {

            get

            {

                return this.clientHelloRawData;

            }

            private set

            {

                this.clientHelloRawData = value;

            }

        }



        public mzscs<byte> ReplayRecordsData

        {

            get

            {

                return this.replayRecordsData;

            }

            private set

            {

                this.replayRecordsData = value;

            }

        }



        public ClientHelloReplayData(mzscs<byte> clientHelloRawData, mzscs<byte> replayRecordsData)

        {

            // Only clientHelloRawData is checked: it is rejected when its igiup flag is set, while
            // replayRecordsData is stored as given.
            if (clientHelloRawData.igiup)

            {

                throw new ArgumentNullException("clientHelloRawData");

            }

            this.ClientHelloRawData = clientHelloRawData;

            this.ReplayRecordsData = replayRecordsData;

        }



        /// <summary>
        /// This and SecondPredefinedValue read their pfgwv field again on every get.
        /// </summary>
        public static mzscs<byte> FirstPredefinedValue

        {

            get

            {

                return pfgwv.gfvlu;

            }

        }



        public static mzscs<byte> SecondPredefinedValue

        {

            get

            {

                return pfgwv.pumur;

            }

        }



        private mzscs<byte> clientHelloRawData;



        private mzscs<byte> replayRecordsData;
    }
}
