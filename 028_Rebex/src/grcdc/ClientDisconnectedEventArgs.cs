using System;

namespace grcdc
{
    /// <summary>
    /// Provides data for the ClientDisconnected event.
    /// </summary>
    public class ClientDisconnectedEventArgs : EventArgs
    {
        private csecb server;
        private int clientId;
        private Type clientType;
        private Exception exception;
        
        /// <summary>
        /// Gets the server this client is connected to.
        /// </summary>
        public csecb Server
        {
            get { return server; }
			private set { server = value; }
        }

        /// <summary>
        /// Gets the unique identifier of the client that has disconnected.
        /// </summary>
        public int ClientId
        {
            get { return clientId; }
            private set { clientId = value; }
        }

        /// <summary>
        /// Gets the type of the client that has disconnected.
        /// </summary>
        public Type ClientType
        {
            get { return clientType; }
            private set { clientType = value; }
        }

        /// <summary>
        /// Gets the exception which caused the client to disconnect or null if the client disconnected normally.
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
            private set { exception = value; }
        }

        internal ClientDisconnectedEventArgs(csecb server, Type clientType, Exception exception)
        {
            this.Server = server;
            // The client id is read from the server when the event data is built, not looked up
            // later.
            this.ClientId = server.uyozw;
            this.ClientType = clientType;
            // The exception is null when the client disconnected normally.
            this.Exception = exception;
        }
    }
}
