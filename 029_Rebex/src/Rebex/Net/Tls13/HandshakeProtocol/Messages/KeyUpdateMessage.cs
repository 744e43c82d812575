/*
 * Represents the KeyUpdate handshake message, which holds a single request value. Triggering it
 * dispatches to the connection state's KeyUpdate handler, and its encoded body is one byte.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.Utils;
using KeyUpdateRequest = global::ojdnq.KeyUpdateRequest;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class KeyUpdateMessage : HandshakeMessageBase
	{
		public const string NAME = "KeyUpdate";

		public KeyUpdateMessage(HandshakeMessageHeader header, KeyUpdateRequest requestUpdate)
			: base(header)
		{
			// A null header is allowed for messages built locally through the second constructor.
			// A header that is supplied must carry the KeyUpdate type.
			if (header != null && header.MessageType != HandshakeMessageType.KeyUpdate)
				throw new ArgumentException("header");

			// Rejects a request value that is not defined in KeyUpdateRequest, so only known
			// values reach the one-byte encoding.
			Tls13EnumHelper.CheckDefined(requestUpdate);
			_requestUpdate = requestUpdate;
		}
		public KeyUpdateMessage(KeyUpdateRequest requestUpdate)
			: this(null, requestUpdate)
		{
		}

		public KeyUpdateRequest RequestUpdate
		{
			get
			{
				ThrowIfDisposed();
				return _requestUpdate;
			}
		}
		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return NAME;
		}
		public override string ToString()
		{
			ThrowIfDisposed();
			return LoggingTools.WriteVerbose(this, new ObjectFormatter()).ToString();
		}
		protected override int GetTlsLength()
		{
			// The body is the single request_update byte.
			return 1;
		}
		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.KeyUpdate;
		}
		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
			IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}

		private readonly KeyUpdateRequest _requestUpdate;
	}
}
