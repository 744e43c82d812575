/*
 * Defines a handshake state type, derived from xhjki, that carries the error message texts for
 * checks on a server's ServerHello and HelloRetryRequest replies, plus the services such a state
 * works with. Its constructor hands the state factory, serializer and previous state to the base
 * xhjki constructor along with uqfae.qguav. It then rejects null for four of the services and
 * stores all five in readonly fields.
 */
using mwgvd;
using System;
using System.Net.Security;

namespace mwgvd
{
	/// <summary>
	/// Represents a class for a TLS handshake ServerHello state.
	/// </summary>
	internal partial class puyuu : xhjki
	{
		#region Constants

		/// <summary>
		/// The first three texts concern the SupportedVersions extension: a count other than one,
		/// no valid selected version, and a selected version other than TLS 1.3.
		/// </summary>
		private const string SupportedVersionsCountError = "SupportedVersions extension - invalid number of extensions (expected 1).";
		private const string SupportedVersionsSelectedVersionError = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
		private const string SupportedVersionsTls13Error = "SupportedVersions extension - expected TLS 1.3 version.";
		/// <summary>
		/// This text covers a second HelloRetryRequest arriving after one has already been handled.
		/// </summary>
		private const string HelloRetryRequestRepeatedError = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
		private const string CookieCountError = "Cookie extension - invalid number of extensions (expected max 1).";
		/// <summary>
		/// This text covers a KeyShare extension that carries an entry in the form meant for
		/// ClientHello; the next one covers a KeyShare count other than one.
		/// </summary>
		private const string KeyShareUnexpectedEntryError = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
		private const string KeyShareCountError = "KeyShare extension - invalid number of extensions (expected 1).";
		private const string PresharedKeyCountError = "PresharedKey extension - invalid number of extensions (expected 1).";

		/// <summary>
		/// This text is about a mismatch: the group chosen in an earlier HelloRetryRequest must
		/// equal the group of the server share in the later ServerHello.
		/// </summary>
		private const string KeyShareGroupMismatchError = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
		private const string CompressionMethodError = "ServerHello message - unexpected LegacyCompressionMethod value.";
		private const string CipherSuiteError = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
		/// <summary>
		/// This text covers a Random value that carries the flag for an older TLS version.
		/// </summary>
		private const string DowngradeRandomError = "ServerHello message - found old TLS version flag in the Random value.";
		/// <summary>
		/// This text covers a session ID echo that differs from the legacy session ID the
		/// ClientHello sent.
		/// </summary>
		private const string SessionIdEchoError = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
		private const string AlpnNotAllowedError = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
		private const string PresharedKeyNotAllowedError = "PresharedKey extension is not allowed in ServerHello message.";
		/// <summary>
		/// This text covers a SelectedIdentity index that points outside the identities offered.
		/// </summary>
		private const string SelectedIdentityRangeError = "PresharedKeyExtension.SelectedIdentity out of range.";
		private const string PskHashMismatchError = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
		/// <summary>
		/// These two texts are the two sides of one rule: a key share is reported when PskDHeKe was
		/// not offered, or no key share is reported when PSK-only key exchange was not offered.
		/// </summary>
		private const string PskDheKeNotAllowedError = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
		private const string PskKeNotAllowedError = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";

		#endregion

		#region Fields

		/// <summary>
		/// Each field is assigned once, in the constructor, and cannot be replaced afterwards.
		/// </summary>
		private readonly uofhu _binderEntryService;
		private readonly batkc _tlsConnectionInfo;
		private readonly pfacz _hashServiceProvider;
		private readonly kthyl _keyScheduleService;
		private readonly ksrtf _keyPairGenerator;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="puyuu" /> class.
		/// </summary>
		/// <param name="handshakeConnectionStateFactory">The TLS handshake connection state factory.</param>
		/// <param name="previousState">State in which the state process was triggered.</param>
		/// <param name="handshakeSerializer">A handshake serializer service.</param>
		/// <param name="privatePublicKeyPairGenerator">Service for generating private/public key pairs.</param>
		/// <param name="hashServiceProvider">A hash service provider.</param>
		/// <param name="keyScheduleService">A key schedule service.</param>
		/// <param name="binderEntryService">An offered PSK binder entry service.</param>
		/// <param name="tlsConnectionInfo">A TLS connection information.</param>
		/// <exception cref="System.ArgumentNullException">
		///     <para><c>privatePublicKeyPairGenerator</c> is <c>null</c>.</para>
		///     <para>-or- <c>hashServiceProvider</c> is <c>null</c>.</para>
		///     <para>-or- <c>binderEntryService</c> is <c>null</c>.</para>
		///     <para>-or- <c>tlsConnectionInfo</c> is <c>null</c>.</para>
		/// </exception>
		public puyuu(kquxj handshakeConnectionStateFactory, xhjki previousState, ghyzq handshakeSerializer, ksrtf privatePublicKeyPairGenerator, pfacz hashServiceProvider, kthyl keyScheduleService, uofhu binderEntryService, batkc tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, uqfae.qguav)
		{
			// These checks run after the base constructor, because the base call always comes
			// before the body.
			if (privatePublicKeyPairGenerator == null)
				throw new ArgumentNullException(nameof(privatePublicKeyPairGenerator));
			if (hashServiceProvider == null)
				throw new ArgumentNullException(nameof(hashServiceProvider));
			if (binderEntryService == null)
				throw new ArgumentNullException(nameof(binderEntryService));
			if (tlsConnectionInfo == null)
				throw new ArgumentNullException(nameof(tlsConnectionInfo));
			// The field name is shorter than the parameter name: _keyPairGenerator holds the
			// privatePublicKeyPairGenerator argument.
			_keyPairGenerator = privatePublicKeyPairGenerator;
			_hashServiceProvider = hashServiceProvider;
			_keyScheduleService = keyScheduleService;
			_binderEntryService = binderEntryService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}
		#endregion
	}
}
