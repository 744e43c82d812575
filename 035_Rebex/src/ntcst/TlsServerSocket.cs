/*
 * Turns a connection already accepted by a standard socket into a TLS endpoint that only acts as
 * the server. The constructor fills in default parameters: the server end, every curve flag in the
 * mask, TLS 1.0 to 1.3, and named groups shared by all instances. Before the first ClientHello,
 * the warm-up notification loads and caches a key and checks a copy of the parameters. It then
 * wraps that copy's certificate verifier and ClientHello receiver so this object's events are
 * raised, and passes the copy to the base class. Every connect, listen and accept entry point
 * throws NotSupportedException.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Utils;

namespace ntcst
{
	/// <summary>
	/// Server-side TLS socket that secures a connection accepted by a standard <see cref="T:System.Net.Sockets.Socket"/>.
	/// </summary>
	/// <remarks>
	/// <para>Use standard <see cref="T:System.Net.Sockets.Socket"/> class to listen for and accept connections.</para>
	/// </remarks>
	public class TlsServerSocket : TlsSocketBase, ICertificateValidationHost, IClientHelloHost
	{
		/// <summary>
		/// Cast to TlsCurve in the constructor so that every curve flag within these low bits is
		/// allowed by default.
		/// </summary>
		private const long AllCurvesMask = 0x7FFFFFFFFF;

		/// <summary>
		/// Holds the instance given to the parameters setter as is. Negotiation installs its
		/// wrappers on a clone, so these wrappers are not added to this object.
		/// </summary>
		private TlsParameters ExplicitParameters;

		private readonly ValidationSettings validationSettings;

		/// <summary>
		/// Filled on the first successful key load. After that, the key is reused and key
		/// generation is not started again for this instance.
		/// </summary>
		private CachedValue<KeyInfo> cachedKey;

		/// <summary>
		/// Occurs when a certificate is being validated.
		/// </summary>
		public event EventHandler<CertificateValidationEventArgs> ValidatingCertificate;

		/// <summary>
		/// Occurs when a client greeting has been received.
		/// </summary>
		public event EventHandler<ClientHelloEventArgs> ClientHelloReceived;

		/// <summary>
		/// Creates a server-side TLS socket over the specified socket.
		/// </summary>
		/// <param name="serverSocket">Socket of an accepted connection.</param>
		public TlsServerSocket(Socket serverSocket)
			: this(new SocketAdapter(serverSocket))
		{
		}

		internal TlsServerSocket(IUnderlyingSocket underlyingSocket)
			: base(underlyingSocket, true, TlsSocketRole.Server)
		{
			cachedKey = default(CachedValue<KeyInfo>);
			ExplicitParameters = new TlsParameters
			{
				Entity = TlsConnectionEnd.Server,
				AllowedCurves = (TlsCurve)AllCurvesMask,
				Version = TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12 | TlsVersion.TLS13
			};
			// Must follow the assignment of ExplicitParameters, because SetupNamedGroups writes
			// the named groups into it.
			SetupNamedGroups(DefaultNamedGroups);
			validationSettings = new DefaultValidationSettings();
		}

		internal override void InternalConnect(string hostName, int port)
		{
			throw new NotSupportedException("Connect methods are not supported. Use TlsClientSocket instead.");
		}

		internal override void InternalConnect(EndPoint remoteEP)
		{
			throw new NotSupportedException("Connect methods are not supported. Use TlsClientSocket instead.");
		}

		internal override IAsyncResult InternalBeginConnect(string hostName, int port, AsyncCallback callback, object state)
		{
			throw new NotSupportedException("Connect methods are not supported. Use TlsClientSocket instead.");
		}

		internal override IAsyncResult InternalBeginConnect(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			throw new NotSupportedException("Connect methods are not supported. Use TlsClientSocket instead.");
		}

		internal override void InternalEndConnect(IAsyncResult asyncResult)
		{
			throw new NotSupportedException("Connect methods are not supported. Use TlsClientSocket instead.");
		}

		internal override void InternalStartListen()
		{
			throw new NotSupportedException("Listen methods are not supported. Use System.Net.Sockets.Socket for listening.");
		}

		internal override void InternalAccept()
		{
			throw new NotSupportedException("Accept methods are not supported. Use System.Net.Sockets.Socket for accepting connections.");
		}

		internal override void InternalSetParameters(TlsParameters parameters)
		{
			if (parameters == null)
			{
				// A null value is rejected and the previously stored parameters remain in effect.
				throw new ArgumentNullException("value");
			}
			ExplicitParameters = parameters;
		}

		internal override TlsParameters InternalGetParameters()
		{
			return ExplicitParameters;
		}

		internal override void ReceiveWarmupNotification(bool isClientHelloAlreadyReceived)
		{
			// On renegotiation the parameters are not validated or reapplied, and no key is
			// loaded. The settings from the first handshake stay in force.
			if (isClientHelloAlreadyReceived)
			{
				base.Log.WriteLine(LogLevel.Info, "TLS", "Starting TLS renegotiation.");
				return;
			}
			EnsureKeyGenerationInitiated();
			TlsParameters tlsParameters = ExplicitParameters.Clone();
			if (tlsParameters.Entity != TlsConnectionEnd.Server)
			{
				throw new TlsException("TlsServerSocket only supports server-side TLS.");
			}
			// Checks the SSL 3.0 bit alone. Combining it with other versions is still refused
			// unless AllowDeprecatedVersions is set.
			if ((tlsParameters.Version & TlsVersion.SSL30) == TlsVersion.SSL30 && !tlsParameters.AllowDeprecatedVersions)
			{
				throw new TlsException("SSL 3.0 has been deprecated by RFC 7568 and is prohibited by default. Use AllowDeprecatedVersions setting to override this.");
			}
			// Each wrapper receives the caller's existing verifier or receiver, so the
			// ValidatingCertificate and ClientHelloReceived events are raised alongside it rather
			// than replacing it.
			tlsParameters.CertificateVerifier = new CertificateVerifierWrapper(this, tlsParameters.CertificateVerifier);
			tlsParameters.ClientHelloReceiver = new ClientHelloReceiverWrapper(this, this, tlsParameters.ClientHelloReceiver);
			base.Log.WriteLine(LogLevel.Info, "TLS", "Starting TLS negotiation.");
			base.InternalSetParameters(tlsParameters);
		}

		internal override KeySource GetKeySource()
		{
			return KeySources.GetDefault();
		}

		private void EnsureKeyGenerationInitiated()
		{
			KeySource keySource = GetKeySource();
			KeyInfo key;
			if (cachedKey.HasValue)
			{
				key = cachedKey.GetValue();
				return;
			}
			try
			{
				// Caches only when KeyLoader.Load succeeds. A failure leaves the cache empty, so
				// the next warm-up tries again.
				cachedKey = (CachedValue<KeyInfo>)(key = KeyLoader.Load(keySource));
			}
			catch (KeyCheckException ex)
			{
				// Logs the key-check failure, then rethrows it as a TlsException, so callers see
				// the same exception type as for other negotiation errors.
				base.Log.WriteLine(LogLevel.Error, "Info", ex.Message);
				throw new TlsException(ex.Message);
			}
			TlsSocketHelper.InitiateKeyGeneration(base.GeneratorObject, keySource, key, GetType(), base.StateIdentifierString);
		}

		internal override bool IsServiceRequestedCorrectly(TlsParameters parameters)
		{
			// A parameter set counts as correct only if it enables TLS 1.3. For example, the
			// constructor defaults pass, but TLS 1.2 alone does not.
			return (parameters.Version & TlsVersion.TLS13) != 0;
		}

		bool ICertificateValidationHost.HasValidatingCertificateHandlers
		{
			get
			{
				return ValidatingCertificate != null;
			}
		}

		void ICertificateValidationHost.OnValidatingCertificate(CertificateValidationEventArgs e)
		{
			// Copies the delegate to a local first, so a handler removed on another thread between
			// the null check and the call cannot cause a null invocation.
			EventHandler<CertificateValidationEventArgs> handler = ValidatingCertificate;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		ValidationSettings ICertificateValidationHost.ValidationSettings
		{
			get
			{
				return validationSettings;
			}
		}

		bool IClientHelloHost.HasClientHelloReceivedHandlers
		{
			get
			{
				return ClientHelloReceived != null;
			}
		}

		void IClientHelloHost.OnClientHelloReceived(ClientHelloEventArgs e)
		{
			EventHandler<ClientHelloEventArgs> handler = ClientHelloReceived;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		ILogWriter IClientHelloHost.Log
		{
			get
			{
				return base.Log;
			}
		}

		private void SetupNamedGroups(TlsParameters.NamedGroupsExtension namedGroups)
		{
			TlsParameters.NamedGroupsExtension namedGroupsExtension = namedGroups;
			// Reads the share count from the shared default, which starts at -1. When Validate
			// accepts the count, possibly adjusting it through ref, a new extension is built that
			// covers every NamedGroupId.
			int num = namedGroupsExtension.DefaultShares;
			if (NamedGroupShares.Validate(ref num))
			{
				NamedGroupId[] namedGroupIds = NamedGroupId.GetValues().ToArray();
				NamedGroup[] supportedNamedGroups = namedGroupIds.Select((NamedGroupId namedGroupId) => namedGroupId.ToNamedGroup()).ToArray();
				TlsParameters.NamedGroupsExtension value = new TlsParameters.NamedGroupsExtension(namedGroupIds, supportedNamedGroups, false, num);
				// Publishes the new extension only if no other instance has already replaced the
				// default. Either way, this instance uses the value it built itself.
				Interlocked.CompareExchange(ref DefaultNamedGroups, value, namedGroupsExtension);
				namedGroupsExtension = value;
			}
			ExplicitParameters.SetInternalNamedGroups(namedGroupsExtension);
		}

		/// <summary>
		/// Starts with empty group lists and -1 shares, and is replaced by SetupNamedGroups once a
		/// share count validates.
		/// </summary>
		private static TlsParameters.NamedGroupsExtension DefaultNamedGroups = new TlsParameters.NamedGroupsExtension(ReadOnlyArray<NamedGroupId>.Empty, ReadOnlyArray<NamedGroup>.Empty, false, -1);

		/// <summary>
		/// Supplies no chain validator, so certificate validation relies on the verifier and the
		/// event handlers.
		/// </summary>
		private class DefaultValidationSettings : ValidationSettings
		{
			internal override CertificateChainValidator GetValidator()
			{
				return null;
			}
		}
	}
}
