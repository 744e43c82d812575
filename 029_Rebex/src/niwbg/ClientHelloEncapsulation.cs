using System; using System.Runtime.InteropServices; using System.Collections.Generic;
namespace niwbg
{
    /// <summary>
    /// Instances are immutable from outside: both setters are private and assigned only in the
    /// constructor.
    /// </summary>
    class ClientHelloEncapsulation
    {
        #region Properties

        gaksa<byte> clientHelloRawData;
        /// <summary>
        /// Gets client hello record in TLS format.
        /// </summary>
        /// <value>A <see cref="gaksa{T}"/> object.</value>
        public gaksa<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }
        gaksa<byte> replayRecordsData;
        /// <summary>
        /// Gets the replay records data.
        /// </summary>
        /// <value>A <see cref="gaksa{T}"/> object.</value>
        public gaksa<byte> ReplayRecordsData
        {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        /// <summary>
        /// Gets the first encapsulated command.
        /// </summary>
        public static gaksa<byte> FirstEncapsulatedCommand
        {
            // Both command payloads come from static members of ihauw and are shared by every
            // instance, so the same values are returned on each call.
            get { return ihauw.mlfyc; }
        }

        /// <summary>
        /// Gets the second encapsulated command.
        /// </summary>
        public static gaksa<byte> SecondEncapsulatedCommand
        {
            get { return ihauw.ovrxx; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHelloEncapsulation"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">The client hello record.</param>
        /// <param name="replayRecordsData">The replay records data.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when <paramref name="clientHelloRawData"/> is a null reference.</exception>
        public ClientHelloEncapsulation(gaksa<byte> clientHelloRawData, gaksa<byte> replayRecordsData)
        {
            // The guard checks gaksa's own ofrhu flag rather than comparing to null, so a missing
            // greeting is detected through that member and rejected with ArgumentNullException
            // before any field is set.
            if (clientHelloRawData.ofrhu == true)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }
            ClientHelloRawData = clientHelloRawData;
            // The replay records get no check, so they may be absent; callers reading
            // ReplayRecordsData must handle that case themselves.
            ReplayRecordsData = replayRecordsData;
        }
    }
}
