using System;
using System.Collections.Generic;

namespace gjgit
{
    /// <summary>
    /// New ClientHello message containing PSK binders in a PreSharedKey extension together with ticket to use for PSK authentication.
    /// </summary>
    internal class iyvpw
    {
        private zywmx clientHelloMessage;

        private IEnumerable<empke> tickets;

        /// <summary>
        /// Initializes a new instance of the <see cref="iyvpw" /> class.
        /// </summary>
        /// <param name="newClientHelloMessage">ClientHello message that was filled with PSK binders.</param>
        /// <param name="ticketsWithEarlySecrets">PSK Tickets that can be used to optimistically encrypt data during handshake.</param>
        public iyvpw(zywmx newClientHelloMessage, IEnumerable<empke> ticketsWithEarlySecrets)
        {
            // Null checks make both properties non-null for the life of the object.
            if (newClientHelloMessage == null)
            {
                throw new ArgumentNullException("newClientHelloMessage");
            }

            if (ticketsWithEarlySecrets == null)
            {
                throw new ArgumentNullException("ticketsWithEarlySecrets");
            }

            this.poqjo = newClientHelloMessage;
            this.wydac = ticketsWithEarlySecrets;
        }

        /// <summary>
        /// Gets the new ClientHello message containing PSK binder in a PreSharedKey extension.
        /// </summary>
        /// <value>
        /// The ClientHello message.
        /// </value>
        public zywmx poqjo
        {
            get
            {
                return this.clientHelloMessage;
            }

            private set
            {
                this.clientHelloMessage = value;
            }
        }

        /// <summary>
        /// Gets the PSK tickets that may be used for optimistic encryption.
        /// </summary>
        /// <value>
        /// The tickets.
        /// </value>
        public IEnumerable<empke> wydac
        {
            get
            {
                return this.tickets;
            }

            private set
            {
                this.tickets = value;
            }
        }
    }
}
