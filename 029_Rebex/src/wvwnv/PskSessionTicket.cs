/*
 * Bundles the state of one PSK session ticket: PSK data, cipher, server name, identity, ticket and
 * index. A mark flag held in an awhjs sits behind Mark, Unmark and IsMarked, and the plural
 * Tickets property throws InvalidOperationException on both get and set.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex.Net;

namespace wvwnv
{
    internal class PskSessionTicket : zavqg
    {
        public const string DisabledMessage = "PskSessionTickets are disabled.";
        readonly awhjs markFlag;

        /// <summary>
        /// Starting state: PskData and Cipher hold their dzclj blgmr values, the server name is
        /// empty, TicketIndex is -1 and MaxEarlyDataSize is null, while Identity and Ticket stay
        /// null.
        /// </summary>
        public PskSessionTicket()
        {
            markFlag = new awhjs();

            PskData = dzclj<farsv>.blgmr;

            Cipher = dzclj<TlsCipher>.blgmr;

            ServerName = string.Empty;

            TicketIndex = -1;

            MaxEarlyDataSize = null;
        }

        public int TicketIndex { get; set; }

        public int? MaxEarlyDataSize { get; set; }

        public dzclj<farsv> PskData { get; set; }

        public dzclj<TlsCipher> Cipher { get; set; }

        public vrour<xivxz> Tickets { get { throw new InvalidOperationException(DisabledMessage); } set { throw new InvalidOperationException(DisabledMessage); } }

        public xivxz Ticket { get; set; }

        public bool IsMarked { get { return markFlag.dmxum; } }

        public string ServerName { get; set; }

        public hqtim<byte> Identity { get; set; }



        public bool Mark()
        {
            return markFlag.hlksc();
        }

        public bool Unmark()
        {
            return markFlag.kxcss();
        }
    }
}
