using System;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Values of a new session ticket.
    /// </summary>
    internal class NewSessionTicket
    {
        private uint _ticketLifetime;

        private uint _ticketAgeAdd;

        private ArrayView<byte> _ticketNonce;

        private ArrayView<byte> _ticket;

        public NewSessionTicket(uint ticketLifetime, uint ticketAgeAdd, ArrayView<byte> ticketNonce, ArrayView<byte> ticket)
        {
            // The ticket bytes identify the ticket, so they must not be empty. An empty nonce,
            // however, is accepted.
            if (ticket.IsEmpty)
            {
                throw new ArgumentException(nameof(ticket));
            }

            TicketLifetime = ticketLifetime;
            TicketAgeAdd = ticketAgeAdd;
            TicketNonce = ticketNonce;
            Ticket = ticket;
        }

        /// <summary>
        /// Gets the ticket lifetime in seconds.
        /// </summary>
        public uint TicketLifetime
        {
            get => _ticketLifetime;
            private set => _ticketLifetime = value;
        }

        /// <summary>
        /// Gets the value added to the ticket age.
        /// </summary>
        public uint TicketAgeAdd
        {
            get => _ticketAgeAdd;
            private set => _ticketAgeAdd = value;
        }

        /// <summary>
        /// Gets the ticket nonce.
        /// </summary>
        public ArrayView<byte> TicketNonce
        {
            get => _ticketNonce;
            private set => _ticketNonce = value;
        }

        /// <summary>
        /// Gets the ticket value.
        /// </summary>
        public ArrayView<byte> Ticket
        {
            get => _ticket;
            private set => _ticket = value;
        }
    }
}
