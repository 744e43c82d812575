/*
 * Collects the settings for a SOCKS server: a required client listening endpoint, connection
 * factories, error callbacks, credential checking, logging, a timeout and socket tuning. The
 * constructor rejects a null endpoint and sets the timeout to 60 seconds.
 */
using System;
using System.Net;

namespace Rebex.Net.Socks
{
    internal class SocksServerOptions
    {
        public SocksServerOptions(IPEndPoint clientListeningEndPoint)
        {
            if (clientListeningEndPoint == null)
                throw new ArgumentNullException("clientListeningEndPoint");

            this.ClientListeningEndPoint = clientListeningEndPoint;
            // The holder starts with no user writer, and the LogWriter property reads and writes
            // the holder's writer rather than storing its own.
            this.LogWriterHolder = new LogWriterHolder(typeof(SocksServer), null, null);
            Timeout = TimeSpan.FromSeconds(60);
        }

        /// <summary>
        /// False unless set, because the constructor leaves it at the default.
        /// </summary>
        public bool BindEnabled { get; set; }
        public IPEndPoint ClientListeningEndPoint { get; private set; }
        public SocksConnectionFactory ConnectionFactory { get; set; }
        public SocksBindConnectionFactory BindConnectionFactory { get; set; }
        public SocksProcessErrorCallback ProcessErrorCallback { get; set; }
        public Action<Exception> ErrorOccurredCallback { get; set; }
        public ILogWriter LogWriter
        {
            get { return this.LogWriterHolder.UserLogWriter; }
            set { this.LogWriterHolder.UserLogWriter = value; }
        }
        /// <summary>
        /// Only the constructor assigns this, so LogWriter can always reach it.
        /// </summary>
        internal LogWriterHolder LogWriterHolder { get; private set; }
        public UserNamePasswordValidator UserNamePasswordValidator { get; set; }
        public TimeSpan Timeout { get; set; }
        public int? ReceiveBufferSize { get; set; }
        public int? SendBufferSize { get; set; }
        public bool? NoDelay { get; set; }
    }
}
