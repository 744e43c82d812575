/*
 * A pseudo message that starts a client handshake. It carries the handshake settings, the allowed
 * cipher suite IDs taken from those settings, and storage for private/public key pairs for each
 * named group. The key methods forward to KeysForNamedGroupsStorage after ThrowIfDisposed.
 * Disposing the message destroys the stored keys. It reports a TLS length of zero.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class ClientHandshakeStartPseudoMessage : HandshakeMessageBase
	{
		[ReadOnlyField]
		private ArrayView<ushort> _allowedCipherSuitesIds;

		private readonly HandshakeSettings _handshakeSettings;
		private KeysForNamedGroupsStorage _keys;

		/// <summary>
		/// The settings field must be assigned before the next line, because the HandshakeSettings
		/// property that line reads returns that field.
		/// </summary>
		public ClientHandshakeStartPseudoMessage(HandshakeSettings handshakeSettings)
		{
			if (handshakeSettings == null)
			{
				throw new ArgumentNullException("handshakeSettings");
			}

			_handshakeSettings = handshakeSettings;
			// The cipher suite IDs are read once here from RawCipherSuites and kept for the whole
			// life of the message.
			_allowedCipherSuitesIds = HandshakeSettings.RawCipherSuites;
			_keys = new KeysForNamedGroupsStorage();
		}

		public HandshakeSettings HandshakeSettings
		{
			get
			{
				ThrowIfDisposed();
				return _handshakeSettings;
			}
		}

		public ArrayView<ushort> AllowedCipherSuitesIds
		{
			get
			{
				ThrowIfDisposed();
				return _allowedCipherSuitesIds;
			}
		}

		public override bool IsPseudoMessage
		{
			get
			{
				ThrowIfDisposed();
				return true;
			}
		}

		public IEnumerable<PrivatePublicKeyForNamedGroup> KeyForNamedGroups
		{
			get
			{
				ThrowIfDisposed();
				return _keys.KeyForNamedGroups;
			}
		}

		public void AddKeysForNamedGroup(PrivatePublicKeyForNamedGroup keysForNamedGroup)
		{
			ThrowIfDisposed();
			_keys.AddKeysForNamedGroup(keysForNamedGroup);
		}

		public PrivatePublicKeyForNamedGroup GetKeysForNamedGroup(NamedGroup namedGroup)
		{
			ThrowIfDisposed();
			return _keys.GetKeysForNamedGroup(namedGroup);
		}

		public bool HasKeyForNamedGroup(NamedGroup namedGroup)
		{
			ThrowIfDisposed();
			return _keys.HasKeyForNamedGroup(namedGroup);
		}

		public void DestroyKeys()
		{
			ThrowIfDisposed();

			_keys.DestroyKeys();
		}

		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return "ClientStartHandshake";
		}

		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}

		protected override int GetTlsLength()
		{
			return 0;
		}

		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.ClientHandshakeStartPseudoMessage;
		}

		/// <summary>
		/// When disposing is true, this destroys the stored key material through DestroyKeys.
		/// DestroyKeys calls ThrowIfDisposed first.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DestroyKeys();
			}
		}
	}
}
