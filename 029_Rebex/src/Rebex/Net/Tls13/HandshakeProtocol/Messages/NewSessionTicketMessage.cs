/*
 * Holds a NewSessionTicket: lifetime, age-add value, nonce, ticket bytes and an owned set of
 * extensions. It can be built from a received header, locally, or from a NewSessionTicketSnapshot.
 * CreateSnapshot copies out the four ticket fields but not the extensions, so a message rebuilt
 * from a snapshot starts with HandshakeExtensionsOwner.Empty. Extension queries and edits are
 * forwarded to the owner after a disposal check. Dispose releases that owner once, and every
 * public accessor throws afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class NewSessionTicketMessage : HandshakeMessageBase, IHandshakeExtensionsOwner
	{
		public const string NAME = "NewSessionTicket";

		public NewSessionTicketMessage(HandshakeMessageHeader header, uint ticketLifeTime, uint ticketAgeAdd,
			ArrayView<byte> ticketNonce, ArrayView<byte> ticket, IHandshakeExtensionsOwner extensions) : base(header)
		{
			// Extensions must never be null because every extension member forwards to this owner.
			if (extensions == null)
				throw new ArgumentNullException("extensions");

			// A null header means a locally built message. A supplied header must carry the
			// NewSessionTicket type.
			if (header != null && header.MessageType != HandshakeMessageType.NewSessionTicket)
				throw new ArgumentException("header");

			// The ticket must hold at least one byte, while the nonce may be empty.
			if (ticket.IsEmpty)
				throw new ArgumentException("ticket");

			_ticketLifeTime = ticketLifeTime;
			_ticketAgeAdd = ticketAgeAdd;
			_ticketNonce = ticketNonce;
			_ticket = ticket;
			_handshakeExtensionsOwner = extensions;
		}
		public NewSessionTicketMessage(uint ticketLifeTime, uint ticketAgeAdd, ArrayView<byte> ticketNonce,
			ArrayView<byte> ticket, IHandshakeExtensionsOwner extensions)
			: this(null, ticketLifeTime, ticketAgeAdd, ticketNonce, ticket, extensions)
		{
		}
		public NewSessionTicketMessage(NewSessionTicketSnapshot newSessionTicket)
			: this(newSessionTicket.TicketLifeTime, newSessionTicket.TicketAgeAdd, newSessionTicket.TicketNonce,
				newSessionTicket.Ticket, HandshakeExtensionsOwner.Empty)
		{
		}

		public uint TicketLifeTime
		{
			get
			{
				ThrowIfDisposed();
				return _ticketLifeTime;
			}
		}
		public uint TicketAgeAdd
		{
			get
			{
				ThrowIfDisposed();
				return _ticketAgeAdd;
			}
		}
		public ArrayView<byte> TicketNonce
		{
			get
			{
				ThrowIfDisposed();
				return _ticketNonce;
			}
		}
		public ArrayView<byte> Ticket
		{
			get
			{
				ThrowIfDisposed();
				return _ticket;
			}
		}
		public NewSessionTicketSnapshot CreateSnapshot()
		{
			ThrowIfDisposed();
			// The snapshot omits extensions, so extension data is lost when a message is recreated
			// from it.
			return new NewSessionTicketSnapshot(TicketLifeTime, TicketAgeAdd, TicketNonce, Ticket);
		}
		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return NAME;
		}
		public IEnumerable<Extension> Extensions
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeExtensionsOwner.Extensions;
			}
		}
		public Optional<Extension> LastExtension
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeExtensionsOwner.LastExtension;
			}
		}
		public int ExtensionsCount
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeExtensionsOwner.ExtensionsCount;
			}
		}

		public Optional<Extension> GetExtension(ExtensionType extensionType)
		{
			ThrowIfDisposed();
			return _handshakeExtensionsOwner.GetExtension(extensionType);
		}
		public int GetExtensionsTlsVectorLength()
		{
			ThrowIfDisposed();
			return _handshakeExtensionsOwner.GetExtensionsTlsVectorLength();
		}
		public bool HasExtension(ExtensionType extensionType)
		{
			ThrowIfDisposed();
			return _handshakeExtensionsOwner.HasExtension(extensionType);
		}
		public void ReplaceExtension(Extension extension)
		{
			ThrowIfDisposed();
			_handshakeExtensionsOwner.ReplaceExtension(extension);
		}
		public void NotifyExtensionChanged()
		{
			ThrowIfDisposed();
			_handshakeExtensionsOwner.NotifyExtensionChanged();
		}
		public override string ToString()
		{
			ThrowIfDisposed();
			return LoggingTools.WriteVerbose(this, new ObjectFormatter()).ToString();
		}
		protected override int GetTlsLength()
		{
			// The 9 bytes are two 4-byte fields (lifetime and age add) plus the nonce's 1-byte
			// length prefix. Each 2 is the length prefix of the ticket and of the extensions
			// vector. For example, an 8-byte nonce, a 100-byte ticket and an extensions vector
			// length of 0 give 9+8+2+100+2+0 = 121.
			return 9
				+ TicketNonce.Count
				+ 2
				+ Ticket.Count
				+ 2
				+ GetExtensionsTlsVectorLength();
		}
		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.NewSessionTicket;
		}
		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
			IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// CompareExchange swaps the field to null, and only the caller that sees the
				// original non-null value disposes the owner. This way, repeated or concurrent
				// Dispose calls release it once.
				var owner = _handshakeExtensionsOwner;
				if (owner != null && Interlocked.CompareExchange(
					ref _handshakeExtensionsOwner, null, owner) != null)
				{
					owner.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private readonly uint _ticketLifeTime;
		private readonly uint _ticketAgeAdd;
		[ReadOnlyField] private ArrayView<byte> _ticketNonce;
		[ReadOnlyField] private ArrayView<byte> _ticket;
		private IHandshakeExtensionsOwner _handshakeExtensionsOwner;
	}
}
