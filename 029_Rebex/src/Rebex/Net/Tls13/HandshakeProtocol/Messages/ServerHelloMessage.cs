/*
 * Holds a ServerHello, which also serves as a HelloRetryRequest when its random equals a dedicated
 * constant. The constructor validates its inputs and precomputes three flags from the random and
 * the extensions: whether this is a retry request, whether the random ends with the TLS 1.2 or TLS
 * 1.1 downgrade pattern, and whether a pre_shared_key extension is present.
 * ShouldDowngradeToOldTlsVersion combines these flags with the supported_versions check to decide
 * whether the legacy version applies. Extension members forward to the owned
 * IHandshakeExtensionsOwner, which Dispose releases once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class ServerHelloMessage : HandshakeMessageBase, IHandshakeExtensionsOwner
	{
		public const string NAME = "ServerHello";
		public const string HELLO_RETRY_NAME = "HelloRetryRequest";

		public ServerHelloMessage(HandshakeMessageHeader header, ProtocolVersion legacyVersion, ArrayView<byte> random,
			ArrayView<byte> legacySessionIdEcho,
			byte legacyCompressionMethod, UInt16 cipherSuite, IHandshakeExtensionsOwner extensions) : base(header)
		{
			if (extensions == null)
				throw new ArgumentNullException("extensions");

			if (extensions == null)
				throw new ArgumentNullException("extensions");

			if (header != null && header.MessageType != HandshakeMessageType.ServerHello)
				throw new ArgumentException("header");

			// An empty random is rejected because the retry and downgrade checks below read its
			// bytes.
			if (random.IsEmpty)
				throw new ArgumentException("random");

			// The fields must be assigned before the flag computations, since Random, HasExtension
			// and the pattern checks read them.
			_legacyVersion = legacyVersion;
			_random = random;
			_legacySessionIdEcho = legacySessionIdEcho;
			_legacyCompressionMethod = legacyCompressionMethod;
			_cipherSuite = cipherSuite;
			_handshakeExtensionsOwner = extensions;

			// Compares the whole random against the retry constant, so any single differing byte
			// makes this an ordinary ServerHello.
			_isHelloRetryRequestMessage = ByteArrayHelper.Compare(Random.AsArray(),
				HandshakeConstants.HELLO_RETRY_REQUEST_RANDOM_HASH);

			// True if either downgrade pattern matches the tail of the random. The value is fixed
			// at construction, although the two methods it calls can still be queried directly.
			_hasOldTlsVersionFlagInRandomValue = HasOldTls12VersionFlagInRandomValue()
				|| HasOldTls11VersionFlagInRandomValue();

			// Cached once, so later ReplaceExtension calls do not update it.
			_hasPresharedKeyExtension = _handshakeExtensionsOwner.HasExtension(ExtensionType.PreSharedKey);
		}
		public ServerHelloMessage(
			ProtocolVersion legacyVersion,
			ArrayView<byte> random, ArrayView<byte> legacySessionId, UInt16 cipherSuite,
			byte legacyCompressionMethod, IHandshakeExtensionsOwner extensions)
			: this(null, legacyVersion, random, legacySessionId, legacyCompressionMethod, cipherSuite, extensions)
		{
		}

		public ProtocolVersion LegacyVersion
		{
			get
			{
				ThrowIfDisposed();
				return _legacyVersion;
			}
		}
		public ArrayView<byte> Random
		{
			get
			{
				ThrowIfDisposed();
				return _random;
			}
		}
		public ArrayView<byte> LegacySessionIdEcho
		{
			get
			{
				ThrowIfDisposed();
				return _legacySessionIdEcho;
			}
		}
		public UInt16 CipherSuite
		{
			get
			{
				ThrowIfDisposed();
				return _cipherSuite;
			}
		}
		public byte LegacyCompressionMethod
		{
			get
			{
				ThrowIfDisposed();
				return _legacyCompressionMethod;
			}
		}

		#region IHandshakeExtensionsOwner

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

		#endregion

		/// <summary>
		/// Determines whether this <strong>ServerHello</strong> message is <see cref="HandshakeConstants.HELLO_RETRY_REQUEST_RANDOM_HASH"/>.
		/// This pseudo-message that has identity random value instead of random value;
		/// </summary>
		/// <returns><strong>true</strong> if this <strong>ServerHello</strong> message is <see cref="HandshakeConstants.HELLO_RETRY_REQUEST_RANDOM_HASH"/>.</returns>
		public virtual bool IsHelloRetryRequestMessage
		{
			get
			{
				ThrowIfDisposed();
				return _isHelloRetryRequestMessage;
			}
		}
		public bool HasPresharedKeyExtension
		{
			get
			{
				ThrowIfDisposed();
				return _hasPresharedKeyExtension;
			}
		}
		public virtual bool HasOldTlsVersionFlagInRandomValue()
		{
			ThrowIfDisposed();
			return _hasOldTlsVersionFlagInRandomValue;
		}
		public bool HasOldTls12VersionFlagInRandomValue()
		{
			ThrowIfDisposed();
			return hasOldTlsVersionFlag(HandshakeConstants.SERVER_HELLO_RANDOM_NEGOTIATING_TLS12);
		}
		public bool HasOldTls11VersionFlagInRandomValue()
		{
			ThrowIfDisposed();
			return hasOldTlsVersionFlag(HandshakeConstants.SERVER_HELLO_RANDOM_NEGOTIATING_TLS11);
		}
		public override Optional<ProtocolVersion> ShouldDowngradeToOldTlsVersion()
		{
			ThrowIfDisposed();
			// Returns None when the message is a retry request, carries a downgrade pattern, or
			// has supported_versions, since each of these marks a TLS 1.3 exchange. Otherwise, for
			// example for a plain ServerHello whose random lacks both patterns and that has no
			// supported_versions extension, it returns Some(LegacyVersion).
			if (IsHelloRetryRequestMessage || HasOldTlsVersionFlagInRandomValue() || HasExtension(ExtensionType.SupportedVersions))
			{
				return Optional<ProtocolVersion>.None;
			}
			return Optional.Some(LegacyVersion);
		}

		public override string GetMessageName()
		{
			ThrowIfDisposed();
			return IsHelloRetryRequestMessage ? HELLO_RETRY_NAME : NAME;
		}
		public override string ToString()
		{
			ThrowIfDisposed();
			return LoggingTools.WriteVerbose(this, new ObjectFormatter()).ToString();
		}
		protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
			IHandshakeConnectionState connectionState)
		{
			return connectionState.HandleMessage(this);
		}
		protected override int GetTlsLength()
		{
			// With a 32-byte random, a 32-byte session id echo and an extensions vector length of
			// 46, the result is 2+32+1+32+2+1+2+46 = 118.
			return 2 // legacy_version;
				+ Random.Count // random;
				+ 1 + LegacySessionIdEcho.Count // legacy_session_id_echo;
				+ 2 // cipher_suite;
				+ 1 // legacy_compression_method;
				+ 2 + GetExtensionsTlsVectorLength(); // extensions;
		}
		protected override HandshakeMessageType GetMessageType()
		{
			return HandshakeMessageType.ServerHello;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				var owner = _handshakeExtensionsOwner;
				// Nulls the field atomically, so the owner is disposed at most once even if
				// Dispose runs again.
				if (owner != null && Interlocked.CompareExchange(
					ref _handshakeExtensionsOwner, null, owner) != null)
				{
					owner.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private bool hasOldTlsVersionFlag(ArrayView<byte> negotiatingOldVersionPattern)
		{
			var negotiatingOldVersionPatternSize = negotiatingOldVersionPattern.Count;
			// Aligns the pattern with the last bytes of the random. For a 32-byte random and an
			// 8-byte pattern, the offset is 24. The random must be at least as long as the
			// pattern.
			var random_array_last_version_offset = Random.Count - negotiatingOldVersionPatternSize;

			// The comparison runs in constant time, unlike the plain Compare used for the retry
			// check.
			return ByteArrayHelper.CompareConstantTime(Random.AsArray(), random_array_last_version_offset,
				negotiatingOldVersionPattern.AsArray(), 0, negotiatingOldVersionPatternSize);
		}

		private readonly bool _hasOldTlsVersionFlagInRandomValue;
		[ReadOnlyField] private ArrayView<byte> _legacySessionIdEcho;
		private readonly ProtocolVersion _legacyVersion;
		[ReadOnlyField] private ArrayView<byte> _random;
		private readonly UInt16 _cipherSuite;
		private readonly byte _legacyCompressionMethod;
		private readonly bool _isHelloRetryRequestMessage;
		private readonly bool _hasPresharedKeyExtension;
		private IHandshakeExtensionsOwner _handshakeExtensionsOwner;
	}
}
