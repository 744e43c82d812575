/*
 * Sets up a handshake state, derived from rcgbz, that receives a TLS 1.3 ServerHello or
 * HelloRetryRequest, and keeps the error texts for every way such a reply can break the rules. The
 * constructor hands the connection-state factory, serializer and previous state to the base class.
 * It keeps key-pair, hash, key-schedule, binder and connection-info services in read-only fields
 * for the rest of the partial class.
 */
namespace gjgit
{
	using System;

	internal partial class qcrfv : rcgbz
	{
		/// <summary>
		/// Error texts for checks on the server's reply: extension counts, the selected version, a
		/// second HelloRetryRequest, and KeyShare groups that must agree between HelloRetryRequest
		/// and ServerHello.
		/// </summary>
		private const string wyqvb = "SupportedVersions extension - invalid number of extensions (expected 1).";
		private const string ksmmk = "SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.";
		private const string ydzry = "SupportedVersions extension - expected TLS 1.3 version.";
		private const string knllr = "HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.";
		private const string hymbf = "Cookie extension - invalid number of extensions (expected max 1).";
		private const string goeks = "KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.";
		private const string chkuc = "KeyShare extension - invalid number of extensions (expected 1).";
		private const string gnntc = "PresharedKey extension - invalid number of extensions (expected 1).";
		private const string mjagy = "KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.";
		private const string jnwaj = "ServerHello message - unexpected LegacyCompressionMethod value.";
		private const string rcval = "ServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.";
		/// <summary>
		/// TLS 1.3 has a server place a fixed marker in the last bytes of Random when it negotiates
		/// an older version, so seeing it here signals a downgrade.
		/// </summary>
		private const string xloqv = "ServerHello message - found old TLS version flag in the Random value.";
		private const string vocuh = "ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.";
		private const string rseos = "AppLayerProtocolNegotiation extension is not allowed in ServerHello message.";
		private const string wzrjf = "PresharedKey extension is not allowed in ServerHello message.";
		private const string xyfcv = "PresharedKeyExtension.SelectedIdentity out of range.";
		private const string ssdaa = "Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.";
		/// <summary>
		/// The key-exchange mode the server picks must be one the ClientHello offered: a KeyShare
		/// means PSK with (EC)DHE, and no KeyShare means PSK only.
		/// </summary>
		private const string amjjf = "ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.";
		private const string uzxyg = "ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.";
		private readonly pdvqj yhgzh;
		private readonly crzgm qjhin;
		private readonly qeptx sklvn;
		private readonly mkdof zfluc;
		private readonly biaqw dkcth;

		/// <summary>
		/// keyScheduleService is stored as passed, while four of the other services are checked
		/// first.
		/// </summary>
		public qcrfv(xjgfq handshakeConnectionStateFactory, rcgbz previousState, kjmln handshakeSerializer, biaqw privatePublicKeyPairGenerator, qeptx hashServiceProvider, mkdof keyScheduleService, pdvqj binderEntryService, crzgm tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, handshakeSerializer, previousState, sywxm.fuwxn)
		{
			// Each check throws ArgumentNullException naming its parameter before any field is
			// assigned, so a failed call leaves no half-set state.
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

			this.dkcth = privatePublicKeyPairGenerator;
			this.sklvn = hashServiceProvider;
			this.zfluc = keyScheduleService;
			this.yhgzh = binderEntryService;
			this.qjhin = tlsConnectionInfo;
		}
    }
}
