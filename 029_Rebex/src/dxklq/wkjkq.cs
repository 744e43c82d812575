/*
 * Holds the error texts for checking a received ServerHello or HelloRetryRequest against the
 * ClientHello it answers under TLS 1.3. It also has a constructor that checks and stores the
 * services the handshake state uses. The constructor passes the factory, serializer and previous
 * state to the rmgnn base and keeps the other services in read-only fields.
 */
using System;

namespace dxklq
{
	// TLS 1.3 https://tools.ietf.org/html/draft-ietf-tls-tls13
	internal partial class wkjkq : rmgnn
	{
		#region Strings

		/// <summary>
		/// The texts are compile-time constants, and each names the extension or message involved
		/// and the rule broken, such as an extension count other than one.
		/// </summary>
		private const string InvalidSupportedVersionsCount = "SupportedVersions extension - invalid number of extensions (expected 1).";
		private const string MissingSelectedVersion = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
		private const string ExpectedTls13Version = "SupportedVersions extension - expected TLS 1.3 version.";
		/// <summary>
		/// Text for a HelloRetryRequest that arrives after one was already processed.
		/// </summary>
		private const string DuplicateHelloRetryRequest = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
		private const string InvalidCookieCount = "Cookie extension - invalid number of extensions (expected max 1).";
		private const string UnexpectedKeyShareEntry = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
		private const string InvalidKeyShareCount = "KeyShare extension - invalid number of extensions (expected 1).";
		private const string InvalidPresharedKeyCount = "PresharedKey extension - invalid number of extensions (expected 1).";
		private const string KeyShareGroupMismatch = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
		private const string UnexpectedCompressionMethod = "ServerHello message - unexpected LegacyCompressionMethod value.";
		private const string UnexpectedCipherSuite = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
		/// <summary>
		/// Text for a ServerHello whose Random carries an older-version marker, which TLS 1.3 uses
		/// to reveal a downgrade from 1.3.
		/// </summary>
		private const string DowngradeFlagInRandom = "ServerHello message - found old TLS version flag in the Random value.";
		private const string UnexpectedSessionIdEcho = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
		private const string AlpnNotAllowedInServerHello = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
		private const string PresharedKeyNotAllowedInServerHello = "PresharedKey extension is not allowed in ServerHello message.";
		private const string SelectedIdentityOutOfRange = "PresharedKeyExtension.SelectedIdentity out of range.";
		private const string PskHashAlgorithmMismatch = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
		/// <summary>
		/// This text and the next tie the server's key share to the PSK modes the ClientHello
		/// offered: a share present needs PskDHeKe, and a share absent needs PSK-only mode.
		/// </summary>
		private const string PskDheKeNotAllowed = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
		private const string PskKeNotAllowed = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

		#endregion Strings

		/// <summary>
		/// Readonly, so each service is fixed once the constructor has run.
		/// </summary>
		private readonly byvhb binderEntryService;
		private readonly xscdu tlsConnectionInfo;
		private readonly oovmo hashServiceProvider;
		private readonly ydftr keyScheduleService;
		private readonly agmuc privatePublicKeyPairGenerator;

		/// <summary>
		/// The base receives the factory, serializer, previous state and the fixed value
		/// czmta.chvup, in that order.
		/// </summary>
		public wkjkq(jqfgw handshakeConnectionStateFactory, rmgnn previousState, ntajj handshakeSerializer, agmuc privatePublicKeyPairGenerator, oovmo hashServiceProvider, ydftr keyScheduleService, byvhb binderEntryService, xscdu tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, czmta.chvup)
		{
			// Each failed check throws ArgumentNullException naming the parameter, and it throws
			// before any field is assigned.
			if (privatePublicKeyPairGenerator == null) throw new ArgumentNullException("privatePublicKeyPairGenerator");
			if (hashServiceProvider == null) throw new ArgumentNullException("hashServiceProvider");
			if (binderEntryService == null) throw new ArgumentNullException("binderEntryService");
			if (tlsConnectionInfo == null) throw new ArgumentNullException("tlsConnectionInfo");

			this.privatePublicKeyPairGenerator = privatePublicKeyPairGenerator;
			this.hashServiceProvider = hashServiceProvider;
			this.keyScheduleService = keyScheduleService;
			this.binderEntryService = binderEntryService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}
	}
}
