using System;

namespace nyqkx
{
    /// <summary>
    /// Holds ClientHello bytes and replayed TLS records.
    /// </summary>
    internal class fsvox
    {
        public fsvox(tfynr<byte> clientHelloRawData, tfynr<byte> replayRecordsData)
        {
            // Only the ClientHello is checked; when its hjpkv flag is set, construction fails with
            // ArgumentNullException, so no instance ever holds such a ClientHello.
            if (clientHelloRawData.hjpkv)
            {
                throw new ArgumentNullException(global::eu.fj(62536));
            }

            siqvf = clientHelloRawData;
            // Replay records are stored without any check and may hold the same state the
            // ClientHello rejects.
            caxpc = replayRecordsData;
        }

        /// <summary>
        /// Gets the ClientHello bytes.
        /// </summary>
        public tfynr<byte> siqvf { get; private set; }

        /// <summary>
        /// Gets the replayed TLS record stream.
        /// </summary>
        public tfynr<byte> caxpc { get; private set; }

        /// <summary>
        /// Returns the shared ClientHello.
        /// </summary>
        public static tfynr<byte> aybsb => (tfynr<byte>)wwado.efnpc;

        /// <summary>
        /// Returns the shared replay records.
        /// </summary>
        public static tfynr<byte> qjehz => (tfynr<byte>)wwado.khhcx;
    }
}
