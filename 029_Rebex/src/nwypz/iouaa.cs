/*
 * A state class derived from ybqpe; its base receives the connection-state factory, the
 * serializer, the previous state and the fixed value hvvki.nknsy. The constants hold error texts
 * for rejecting a server's TLS 1.3 reply, covering extension counts, the selected version, key
 * shares, pre-shared keys, the cipher suite, compression, the session id echo and the downgrade
 * flag. The constructor null-checks four collaborators and then stores all five in read-only
 * fields.
 */
using System;

namespace nwypz
{
	internal partial class iouaa : ybqpe
	{
		/// <summary>
		/// The count messages here and below expect exactly one extension of the named kind, except
		/// the cookie message, which allows at most one.
		/// </summary>
		private const string SupportedVersionsCountError
			= "SupportedVersions extension - invalid number of extensions (expected 1).";

		private const string SupportedVersionsSelectedVersionError
			= "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";

		private const string SupportedVersionsTls13Error
			= "SupportedVersions extension - expected TLS 1.3 version.";

		/// <summary>
		/// Text for a second HelloRetryRequest; the message says one had already been processed.
		/// </summary>
		private const string HelloRetryRequestRepeatedError
			= "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";

		private const string CookieCountError
			= "Cookie extension - invalid number of extensions (expected max 1).";

		private const string KeyShareUnexpectedEntryError
			= "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";

		private const string KeyShareCountError
			= "KeyShare extension - invalid number of extensions (expected 1).";

		private const string PresharedKeyCountError
			= "PresharedKey extension - invalid number of extensions (expected 1).";

		/// <summary>
		/// Text for a group named in HelloRetryRequest that differs from the group of the server's
		/// key share in ServerHello.
		/// </summary>
		private const string KeyShareGroupMismatchError
			= "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";

		private const string CompressionMethodError
			= "ServerHello message - unexpected LegacyCompressionMethod value.";

		private const string CipherSuiteError
			= "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";

		private const string DowngradeRandomError
			= "ServerHello message - found old TLS version flag in the Random value.";

		private const string SessionIdEchoError
			= "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";

		private const string AlpnNotAllowedError
			= "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";

		private const string PresharedKeyNotAllowedError
			= "PresharedKey extension is not allowed in ServerHello message.";

		private const string SelectedIdentityRangeError
			= "PresharedKeyExtension.SelectedIdentity out of range.";

		/// <summary>
		/// Text for a cipher suite whose hash algorithm differs from the one tied to the chosen
		/// pre-shared key ticket.
		/// </summary>
		private const string PskHashMismatchError
			= "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";

		/// <summary>
		/// These two texts pair each pre-shared key mode with the key share: a server key share
		/// needs PskDHeKe offered by the client, and its absence needs the PSK-only mode.
		/// </summary>
		private const string PskDheKeNotAllowedError
			= "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";

		private const string PskKeNotAllowedError
			= "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

		/// <summary>
		/// Set once in the constructor and, being read-only, never reassigned afterwards.
		/// </summary>
		private readonly beuje binderEntryService;
		private readonly gmfib tlsConnectionInfo;
		private readonly mbqvx hashServiceProvider;
		private readonly gbgcq keyScheduleService;
		private readonly xxtda privatePublicKeyPairGenerator;

		public iouaa(
			atmzq handshakeConnectionStateFactory,
			ybqpe previousState,
			oflfd handshakeSerializer,
			xxtda privatePublicKeyPairGenerator,
			mbqvx hashServiceProvider,
			gbgcq keyScheduleService,
			beuje binderEntryService,
			gmfib tlsConnectionInfo
		) : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, hvvki.nknsy)
		{
			// Each guard throws ArgumentNullException naming its parameter; the base constructor
			// call has already run before these checks.
			if (privatePublicKeyPairGenerator == null)
			{
				throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator));
			}

			if (hashServiceProvider == null)
			{
				throw new ArgumentNullException(nameof(hashServiceProvider));
			}

			if (binderEntryService == null)
			{
				throw new ArgumentNullException(nameof(binderEntryService));
			}

			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException(nameof(tlsConnectionInfo));
			}

			this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
			this.hashServiceProvider = hashServiceProvider;
			this.keyScheduleService = keyScheduleService;
			this.binderEntryService = binderEntryService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}
	}
}
