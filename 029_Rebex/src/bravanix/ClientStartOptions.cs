namespace bravanix
{
    using pomhv;
    using System;
    using System.Net;

    /// <summary>
    /// Represents options the client is started with.
    /// </summary>
    internal class ClientStartOptions
    {
        /// <summary>
        /// Gets or sets a flag indicating whether any available port may be used if the default port is unavailable.
        /// </summary>
        public bool BindToAnyPort
        {
            get { return bindToAnyPort; }
            set { bindToAnyPort = value; }
        }
        /// <summary>
        /// Defaults to false, so a busy default port is not replaced by another unless the caller
        /// opts in.
        /// </summary>
        private bool bindToAnyPort;

        /// <summary>
        /// Gets or sets the client listening end point.
        /// </summary>
        public IPEndPoint ListeningEndPoint
        {
            get { return listeningEndPoint; }
            private set { listeningEndPoint = value; }
        }
        private IPEndPoint listeningEndPoint;

        /// <summary>
        /// Gets or sets the network information callback.
        /// </summary>
        public bwxmr NetworkInfoCallback
        {
            get { return networkInfoCallback; }
            set { networkInfoCallback = value; }
        }
        private bwxmr networkInfoCallback;

        /// <summary>
        /// Gets or sets the owner.
        ///
        /// <para>May be <c>null</c>.</para>
        /// </summary>
        public rdeae Owner
        {
            get { return owner; }
            set { owner = value; }
        }
        private rdeae owner;

        /// <summary>
        /// Gets or sets the client request handler.
        ///
        /// <para>May be <c>null</c>.</para>
        /// </summary>
        public hdnsr RequestHandler
        {
            get { return requestHandler; }
            set { requestHandler = value; }
        }
        private hdnsr requestHandler;

        /// <summary>
        /// Gets or sets the handler that is invoked if an exception has not been handled by other methods.
        ///
        /// <para>May be <c>null</c>.</para>
        /// </summary>
        public Action<Exception> UnhandledExceptionHandler
        {
            get { return unhandledExceptionHandler; }
            set { unhandledExceptionHandler = value; }
        }
        private Action<Exception> unhandledExceptionHandler;

        /// <summary>
        /// Gets or sets the computer endianness used for multi-byte (when two or more bytes are used to represent a number) data exchange.
        /// </summary>
        public behfu Endianness
        {
            // Endianness holds no field of its own; it reads and writes the serialization
            // settings, so a change here affects every use of SerializationSettings. The settings
            // object is created in the constructor, so this is non-null on any constructed
            // instance.
            get { return SerializationSettings.vsxaa; }
            set { SerializationSettings.vsxaa = value; }
        }

        internal rgqyw SerializationSettings
        {
            get { return serializationSettings; }
            private set { serializationSettings = value; }
        }
        private rgqyw serializationSettings;

        /// <summary>
        /// Gets or sets the network protocol.
        ///
        /// <para>May be <c>null</c>.</para>
        /// </summary>
        public dyqih Protocol
        {
            get { return protocol; }
            set { protocol = value; }
        }
        private dyqih protocol;

        /// <summary>
        /// Gets or sets the time interval after that the client is disconnected for inactivity.
        /// </summary>
        public TimeSpan InactivityTimeout
        {
            get { return inactivityTimeout; }
            set { inactivityTimeout = value; }
        }
        private TimeSpan inactivityTimeout;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientStartOptions"/> class.
        /// </summary>
        /// <param name="clientListeningEndPoint">The client listening end point.</param>
        /// <exception cref="ArgumentNullException"><paramref name="clientListeningEndPoint"/> is <c>null</c>.</exception>
        public ClientStartOptions(IPEndPoint clientListeningEndPoint)
        {
            // A null end point is rejected at once, so code reading ListeningEndPoint needs no
            // null check.
            if (clientListeningEndPoint == null)
                throw new ArgumentNullException("clientListeningEndPoint");

            // The end point is set only here (the setter is private), so it is fixed for the life
            // of the options object and never null.
            this.ListeningEndPoint = clientListeningEndPoint;

            // Serialization settings must exist before Endianness is used, because that property
            // forwards to this object rather than storing a value.
            this.SerializationSettings = new rgqyw(typeof(zfisa), null, null);
            // Unless overridden, an idle client is disconnected after 60 seconds; the value is
            // stored as given, with no check for zero or negative spans.
            this.InactivityTimeout = TimeSpan.FromSeconds(60);
        }
    }
}
