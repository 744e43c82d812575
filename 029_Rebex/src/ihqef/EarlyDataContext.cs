using System;

namespace ihqef
{
    // Contains data needed for zero-RTT data sending. Is used by client.
    internal class EarlyDataContext
    {
        private Buffer<byte> hello_message_value;
        private Buffer<byte> replay_records_value;

        // Initializes a new instance with the specified client hello message and replay records.
        public EarlyDataContext(Buffer<byte> clientHelloRawData, Buffer<byte> replayRecordsData)
        {
            // The ClientHello is required to start early data, so a null buffer is refused here,
            // while replay records may be null or empty.
            if (clientHelloRawData.IsNull)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }

            hello_message = clientHelloRawData;
            replay_records = replayRecordsData;
        }

        public Buffer<byte> hello_message
        {
            get { return hello_message_value; }
            private set { hello_message_value = value; }
        }

        /// <summary>
        /// Records to resend after the handshake when the server does not accept the early data.
        /// </summary>
        public Buffer<byte> replay_records
        {
            get { return replay_records_value; }
            private set { replay_records_value = value; }
        }

        /// <summary>
        /// Shared empty buffers; callers should not write into them.
        /// </summary>
        public static Buffer<byte> HelloMessageKeysEmpty => (Buffer<byte>)EmptyBuffers.HelloMessageKeys;

        public static Buffer<byte> HashMessageKeysEmpty => (Buffer<byte>)EmptyBuffers.HashMessageKeys;
    }
}
