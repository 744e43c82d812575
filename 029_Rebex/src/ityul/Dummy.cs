/*
 * Declares the contracts and enumerations for a TLS and SSH networking layer: transport
 * connections, secure socket channels, record channels, key exchange, key derivation, cipher,
 * signature and certificate engines, host keys, session caching and sequence counters. Only
 * signatures and constants appear here, with no behaviour. The interfaces pass values of the
 * library's own types between layers, so an engine can be swapped behind its contract. The enums
 * hold handshake, connection and operation states, plus TLS wire codes whose numeric values are
 * fixed by the protocol.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using StandardCipherSuite = Rebex.Net.Tls13.StandardCipherSuite;

namespace ityul {
	/// <summary>
	/// Groups the endpoint settings (host, port, timeout), an integer state, the implementation
	/// type, and async connect, accept, send, flush and shutdown operations behind one contract.
	/// </summary>
	internal interface ITransportConnection: acjei
	{
		string HostName { get; }

		int Port { get; }

		void Configure(string hostName, int port, int timeout);

		int State { get; }

		Type ImplementationType { get; }

		yrpio Completion { get; }

		yrpio Closed { get; }

		yrpio ConnectAsync(guldy endpoint, string serverName);

		yrpio AcceptAsync();

		yrpio SendAsync(pwext<byte> data);

		yrpio FlushAsync();

		yrpio ShutdownAsync();
	}

	/// <summary>
	/// Each value is the numeric TLS extension type carried on the wire, so the numbers must not
	/// change. Members are not in numeric order, so a raw value read from a message maps by number,
	/// not by position. RenegotiationInfo is 65281, which needs the default int underlying type
	/// because it would not fit in a byte.
	/// </summary>
	internal enum TlsExtensionType
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
		StatusRequest = 5,
		SupportedVersions = 43
	}

	/// <summary>
	/// Initial is 0, so an unassigned field of this type reads as Initial.
	/// </summary>
	internal enum ConnectionPhase
	{
		Initial,
		Connecting,
		Connected,
		Closed
	}

	internal interface IKeyDeriver: IDisposable
	{
		/// <summary>
		/// Besides the returned key, an optional block of derived data comes back through the
		/// nullable out parameter, so callers must check HasValue before reading it.
		/// </summary>
		xmdmo DeriveKey(pwext<byte> secret, KeyDerivationParameters parameters, out Nullable<pwext<byte>> derivedData);
	}

	/// <summary>
	/// Mirrors a Socket-style API with synchronous Send and Receive overloads and Begin/End pairs
	/// that follow the .NET asynchronous programming model. Each Begin call is completed by passing
	/// its returned IAsyncResult to the matching End method.
	/// </summary>
	internal interface ISecureSocketChannel: pfcdt, IDisposable, acjei
	{
		Socket UnderlyingSocket { get; }

		int Timeout { get; set; }

		int SendBufferSize { get; set; }

		int ReceiveBufferSize { get; set; }

		EndPoint RemoteEndPoint { get; }

		EndPoint LocalEndPoint { get; }

		Rebex.Net.SocketInformation Information { get; }

		bool Connected { get; }

		int Available { get; }

		string NegotiatedProtocol { get; }

		TlsSession Session { get; }

		TlsCipher Cipher { get; }

		byte[] GetSessionId();

		string ApplicationProtocol { get; }

		vsxja<TlsVersion> GetSupportedVersions();

		CertificateChain RemoteCertificateChain { get; }

		CertificateChain LocalCertificateChain { get; }

		bool IsSecure { get; }

		TlsConnectionEnd Entity { get; }

		TlsCompressionMethod CompressionMethod { get; }

		TlsParameters Parameters { get; set; }

		ILogWriter LogWriter { get; set; }

		ISocketFactory Factory { get; }

		SocketState GetConnectionState();

		bool Poll(int microSeconds, SocketSelectMode mode);

		int Send(byte[] buffer);

		int Send(byte[] buffer, SocketFlags socketFlags);

		int Send(byte[] buffer, int size, SocketFlags socketFlags);

		int Send(byte[] buffer, int offset, int size);

		int Send(ArraySegment<byte> buffer);

		int Receive(byte[] buffer);

		int Receive(byte[] buffer, SocketFlags socketFlags);

		int Receive(byte[] buffer, int size, SocketFlags socketFlags);

		int Receive(byte[] buffer, int offset, int size);

		int Receive(ArraySegment<byte> buffer);

		void Negotiate();

		void Renegotiate();

		void Unprotect();

		void Connect(EndPoint remoteEP);

		void Connect(string serverName, int serverPort);

		IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);

		IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);

		void EndConnect(IAsyncResult asyncResult);

		int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);

		IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);

		int EndSend(IAsyncResult asyncResult);

		int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);

		IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);

		int EndReceive(IAsyncResult asyncResult);

		IAsyncResult BeginNegotiate(AsyncCallback callback, object state);

		void EndNegotiate(IAsyncResult asyncResult);

		void Shutdown(SocketShutdown how);

		void Close();

		string ServerName { get; set; }
	}
	
	internal interface IRecordChannel: acjei, IDisposable
	{
		yrpio Completion { get; }

		zqpvy<aogws> ReadRecordAsync();

		/// <summary>
		/// Takes a hello message and yields a list of TLS versions, kept apart from plain record
		/// reads.
		/// </summary>
		zqpvy<vsxja<TlsVersion>> NegotiateVersionAsync(upmpk hello);

		yrpio WriteRecordsAsync(vsxja<crgcj> records, bdqfm options);

		yrpio CloseAsync();
	}

	/// <summary>
	/// Listed in the order TLS 1.3 handshake messages are exchanged, so the numeric value rises
	/// from Start (0) to Complete (8) as the handshake advances. The byte underlying type holds all
	/// nine values.
	/// </summary>
	internal enum HandshakeState: byte
	{
		Start,
		ClientHello,
		ServerHello,
		EncryptedExtensions,
		CertificateRequest,
		Certificate,
		CertificateVerify,
		Finished,
		Complete
	}

	/// <summary>
	/// 0, 1 and 2 match the TLS ec_point_formats codes. Unknown uses 255, the byte maximum, which
	/// lies outside the defined codes.
	/// </summary>
	internal enum EcPointFormat: byte
	{
		Uncompressed,
		AnsiX962CompressedPrime,
		AnsiX962CompressedChar2,
		Unknown = 255
	}

	internal interface ISshHostKey
	{
		/// <summary>
		/// The raw flag and algorithm identifier are passed through to the key, so one host key can
		/// produce signatures for more than one algorithm name.
		/// </summary>
		byte[] Sign(byte[] data, string algorithmId, bool raw);

		byte[] GetPublicKey();

		SshHostKeyAlgorithm Algorithm { get; }

		string KeyAlgorithmId { get; }

		int KeySize { get; }

		Certificate Certificate { get; }

		SshFingerprint Fingerprint { get; }

		/// <summary>
		/// Overload that gives the public key blob for a specific algorithm identifier rather than
		/// the key's own.
		/// </summary>
		byte[] GetPublicKey(string algorithmId);

		bool HasPrivateKey { get; }
	}

	/// <summary>
	/// Read-only view of a 64-bit counter, separate from ISequenceGenerator, which adds advancing.
	/// </summary>
	internal interface ISequenceSource
	{
		ulong Current { get; }
	}

	internal interface IAsyncDuplexStream: cxkll, pqpgf, ytnuq, IDisposable, acjei, iluya
	{
		xgyfm<int> ReadAsync(ArraySegment<byte> buffer);

		xgyfm<int> WriteAsync(ArraySegment<byte> buffer);
	}

	internal enum CloseState
	{
		Open,
		Closing,
		Closed
	}

	internal enum OperationStatus
	{
		Idle,
		Pending,
		Completed,
		Failed,
		Cancelled
	}

	/// <summary>
	/// Each member is a distinct power of two, so they combine with bitwise OR. For example,
	/// Read|Write is 3 and Read|Write|Close is 7. Test a bit with (value &amp; Write) != 0, not
	/// with equality.
	/// </summary>
	[Flags]
	internal enum PendingOperations
	{
		None = 0,
		Read = 1,
		Write = 2,
		Close = 4
	}

	internal enum ChannelDirection
	{
		None,
		Inbound,
		Outbound
	}

	internal interface ISocketHandler
	{
		void Attach(Socket socket);

		yrpio ConnectAsync(Socket socket);

		void Log(LogLevel level, string message, Exception error);
	}

	internal interface ICertificateEngine: IDisposable
	{
		pwext<rbpdy> EncodeChain(CertificateChain chain, ojque options);

		pwext<rbpdy> EncodeChain(CertificateChain chain);

		jmkue Sign(Certificate certificate, IEnumerable<taecy> schemes, pwext<byte> data, SignatureEncoding encoding);

		ujybb<CertificateChain> DecodeChain(pwext<rbpdy> entries);

		bool Verify(Certificate certificate, pwext<byte> data, taecy scheme, pwext<byte> signature, SignatureEncoding encoding);

		ujybb<CertificateChain> FindChain(pwext<DistinguishedName> issuers);

		ujybb<CertificateChain> SelectChain(pwext<CertificateChain> chains, pwext<taecy> schemes, pwext<taecy> certificateSchemes);

		TlsCertificateAcceptance Validate(CertificateChain chain, dguuc context);

		bool IsSupported(taecy scheme);

		bool CanSign(CertificateChain chain, taecy scheme);
	}

	internal interface IBufferSource
	{
		putzt<byte> GetBuffer();

		bool IsFinal { get; }

		long Length { get; }

		bool HasData { get; }
	}

	/// <summary>
	/// Default is 0, so an unset encoding means Default rather than Pkcs1 or Pss.
	/// </summary>
	internal enum SignatureEncoding
	{
		Default,
		Pkcs1,
		Pss
	}

	internal interface IServerHandlerHost: aeult, aalkf, IDisposable
	{
		void Register(jlyrv handler);
	}
	
	internal interface IClientHandlerHost: ifpft, aalkf, IDisposable
	{
		void Register(psylb handler);
	}

	/// <summary>
	/// PskOnly (0) and PskWithDhe (1) match the TLS 1.3 psk_ke and psk_dhe_ke codes sent in the
	/// psk_key_exchange_modes extension.
	/// </summary>
	internal enum PskKeyExchangeMode: byte
	{
		PskOnly,
		PskWithDhe
	}

	/// <summary>
	/// Only None (0) exists, matching the TLS null compression method code.
	/// </summary>
	internal enum RecordCompression: byte
	{
		None
	}

	internal interface ISocketOwner
	{
		bool IsAlive();

		ISocket Socket { get; }
	}

	internal interface ITlsSessionCache
	{
		void Store(byte[] sessionId, TlsSession session);

		TlsSession Find(byte[] sessionId);
	}
	
	/// <summary>
	/// CreateKeyShare produces one share per group. ComputeSharedSecrets then combines a collection
	/// of those shares with the peer's key bytes, so shares must be created before secrets are
	/// computed.
	/// </summary>
	internal interface IKeyExchangeEngine: IDisposable
	{
		vhtus CreateKeyShare(kmxfq group, kfemm random, lvhze options);

		mvmnx<gdhqq> ComputeSharedSecrets(mvmnx<vhtus> keyShares, pwext<byte> peerKey, eiast context);
	}

	internal interface ICipherSuiteEngine: IDisposable
	{
		hszlp GetCipher(StandardCipherSuite suite);

		bool IsSupported(StandardCipherSuite suite);

		aenfl GetHash(StandardCipherSuite suite);

		qprac GetKeySchedule(StandardCipherSuite suite);

		vcwmk GetRecordProtection(StandardCipherSuite suite);

		pwext<StandardCipherSuite> GetSupportedCipherSuites();
	}

	internal interface ISignatureEngine: IDisposable
	{
		bool Verify(xmdmo key, ssubm scheme, pwext<byte> signature, HashingAlgorithmId hashAlgorithm);

		pwext<byte> Sign(xmdmo key, ssubm scheme, HashingAlgorithmId hashAlgorithm);
	}
	
	internal interface ICipherEngine: IDisposable
	{
		gvvcr CreateEncryptor(int keyLength, jkapw keyMaterial);

		gvvcr CreateDecryptor(int keyLength, jkapw keyMaterial);

		gvvcr CreateEncryptor(int keyLength, soric parameters, jkapw keyMaterial);

		gvvcr CreateDecryptor(int keyLength, soric parameters, jkapw keyMaterial);

		gvvcr Rekey(gvvcr cipher, aogws secret);

		gvvcr Rekey(gvvcr cipher, aogws secret, soric parameters);
	}

	/// <summary>
	/// The ushort underlying type matches the two-byte extension type field in TLS messages. Names
	/// shared with TlsExtensionType carry the same codes, for example ServerName 0 and
	/// SupportedVersions 43.
	/// </summary>
	internal enum Tls13ExtensionType: ushort
	{
		ServerName = 0,
		MaxFragmentLength = 1,
		StatusRequest = 5,
		SupportedGroups = 10,
		SignatureAlgorithms = 13,
		UseSrtp = 14,
		Heartbeat = 15,
		ApplicationLayerProtocolNegotiation = 16,
		SignedCertificateTimestamp = 18,
		ClientCertificateType = 19,
		ServerCertificateType = 20,
		Padding = 21,
		PreSharedKey = 41,
		EarlyData = 42,
		SupportedVersions = 43,
		Cookie = 44,
		PskKeyExchangeModes = 45,
		CertificateAuthorities = 47,
		OidFilters = 48,
		PostHandshakeAuth = 49,
		SignatureAlgorithmsCert = 50,
		KeyShare = 51
	}

	/// <summary>
	/// Extends ISequenceSource with Next, so readers of Current and callers that advance the
	/// sequence can be given different views of the same counter.
	/// </summary>
	internal interface ISequenceGenerator: ISequenceSource
	{
		ulong Next();
	}

	/// <summary>
	/// Stages are declared in lifecycle order from Created (0) to Closed (6), so numeric
	/// comparisons follow that order.
	/// </summary>
	internal enum ConnectionStage
	{
		Created,
		Resolving,
		Connecting,
		Negotiating,
		Established,
		Closing,
		Closed
	}

	internal interface INamedReader
	{
		zqpvy<int> ReadAsync();

		string Name { get; }
	}

	/// <summary>
	/// Success is 0, so a default-initialized value reads as Success.
	/// </summary>
	internal enum ResultKind
	{
		Success,
		Failure,
		Pending
	}
}
