/*
 * Holds the raw bytes of a ClientHello and the records replayed from a retry, fixed at
 * construction behind private setters, and exposes two static byte buffers read from uduob.
 */
using System;
namespace gjozk
{
    /// <summary>
    ///     Represents the last ClientHello that was sent, along with any replayed records from the retry.
    /// </summary>
    internal class TlsLastClientHello
    {
        yuovc<byte> clientHelloRawData;
        yuovc<byte> replayRecordsData;

        public TlsLastClientHello(yuovc<byte> clientHelloRawData, yuovc<byte> replayRecordsData)
        {
            // Only the ClientHello buffer is checked here; the replay data is stored as given.
            if (clientHelloRawData.hjnuu)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }
        public yuovc<byte> ClientHelloRawData { get => clientHelloRawData; private set => clientHelloRawData = value; }
        public yuovc<byte> ReplayRecordsData { get => replayRecordsData; private set => replayRecordsData = value; }

        /// <summary>
        /// Read from uduob on each access and shared by every instance, whatever was passed to the
        /// constructor.
        /// </summary>
        public static yuovc<byte> PrimarySharedData => uduob.nqyym;
        public static yuovc<byte> SecondarySharedData => uduob.wzshc;
    }
}
