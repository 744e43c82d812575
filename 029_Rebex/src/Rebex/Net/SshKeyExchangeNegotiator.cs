/*
 * Runs one SSH key exchange for a transport: it builds the local algorithm proposal, matches it
 * against the peer's, starts the chosen key exchange method, then derives keys and switches the
 * transport's write and read crypto states. NegotiateAsync must run first and only once.
 * ProcessNewKeys then takes each inbound key exchange packet. When the method finishes,
 * SendNewKeysAsync installs the outgoing state and stores a callback that installs the incoming
 * state once the peer's NEWKEYS arrives. Errors caught in the entry points fault the AsyncMutex
 * whose Task is Completed, and Cancel or disposal cancels it.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net
{
	/// <summary>
	/// Holds the negotiated algorithms and transforms between the proposal match in NegotiateAsync
	/// and the key switch in SendNewKeysAsync and ProcessNewKeys.
	/// </summary>
	internal class SshKeyExchangeNegotiator : IAsyncDisposable
	{
		private const int NotDisposedFlag = 0;

		private const int DisposedFlag = 1;

		private readonly SshAlgorithmProvider m_provider;

		private readonly SshTransport m_tr;

		private readonly SshRole m_role;

		/// <summary>
		/// Shared signal for callers. It is faulted on errors, set to NewKeysSent once outgoing
		/// keys are live, and cancelled by Cancel or disposal.
		/// </summary>
		private readonly AsyncMutex<SshAlgorithmUseState> m_mutex;

		private readonly string m_traceId;

		/// <summary>
		/// Identification strings and serialized proposals (m_clientKex, m_serverKex) are stored in
		/// server/client order, not local/remote order, because PerformKeyExchange takes them that
		/// way.
		/// </summary>
		private byte[] m_serverId;

		private byte[] m_clientId;

		private byte[] m_clientKex;

		private byte[] m_serverKex;

		private SshCipherSuite m_cipherInfo;

		private SshSymmetricCipherTransform m_cipherClientToServer;

		private SshSymmetricCipherTransform m_cipherServerToClient;

		private SshMacTransform m_macClientToServer;

		private SshMacTransform m_macServerToClient;

		private string m_compressionClientToServer;

		private string m_compressionServerToClient;

		private bool m_sendExtensionInfo;

		/// <summary>
		/// Starts with the constructor value and is overwritten from the proposals only during the
		/// first exchange.
		/// </summary>
		private bool m_strict;

		private SshKeyExchange? m_kex;

		private SshKeyExchangeMethod m_kexAlg;

		/// <summary>
		/// Gates ProcessNewKeys: before it is set, only method packets 30 to 49 are accepted; after
		/// it, only NEWKEYS.
		/// </summary>
		private bool m_newKeysSent;

		private bool m_ignoreNextKexPacket;

		/// <summary>
		/// Built by SendNewKeysAsync, run once when the peer's NEWKEYS arrives, then cleared.
		/// </summary>
		private Action? m_onNewKeysReceived;

		private byte[]? m_exchangeHash;

		/// <summary>
		/// Incremented by NegotiateAsync, so a second or concurrent call sees a value above 1 and
		/// throws.
		/// </summary>
		private int m_state;

		private int m_disposed;

		public Task Completed => m_mutex.Task;

		/// <summary>
		/// Null until SendNewKeysAsync copies it from the finished key exchange.
		/// </summary>
		public byte[] ExchangeHash => m_exchangeHash;

		public bool Strict => m_strict;

		public SshKeyExchangeNegotiator(SshAlgorithmProvider provider, SshTransport tr, SshRole role, string traceId, bool strict)
		{
			m_provider = provider;
			m_tr = tr;
			m_role = role;
			m_traceId = traceId;
			m_strict = strict;
			m_mutex = new AsyncMutex<SshAlgorithmUseState>();
			m_state = 0;
			m_disposed = 0;
		}

		public SshAlgorithmsProposal GetProposals()
		{
			try
			{
				string[] keyExchangeAlgorithms = m_provider.GetAllowedKeyExchangeAlgorithms(m_traceId);
				string[] hostKeyAlgorithms = m_provider.GetAllowedHostKeyAlgorithms();
				string[] encryptionAlgorithms = m_provider.GetAllowedCiphers(m_traceId);
				string[] macAlgorithms = m_provider.GetAllowedHashes(m_traceId);
				string[] compressionAlgorithms = m_provider.GetAllowedCompressions();
				return new SshAlgorithmsProposal(keyExchangeAlgorithms, hostKeyAlgorithms, encryptionAlgorithms, macAlgorithms, compressionAlgorithms);
			}
			catch (Exception faultException)
			{
				// Faulting the mutex lets anyone awaiting Completed see the same error before it
				// is rethrown.
				m_mutex.Fault(faultException);
				throw;
			}
		}

		public async Task<SshCipherSuite> NegotiateAsync(byte[] remoteId, byte[] localId, SshAlgorithmsProposal remoteProposal, SshAlgorithmsProposal localProposal)
		{
			// The first call gets 1; any later call gets 2 or more, even though m_state is never
			// reset.
			if (Interlocked.Increment(ref m_state) != 1)
			{
				throw new InvalidOperationException("Negotiation already started.");
			}
			try
			{
				SshAlgorithmsProposal serverAlgorithms;
				SshAlgorithmsProposal clientAlgorithms;
				// Maps local and remote to server and client, so the rest of the method does not
				// depend on the role.
				if (m_role == SshRole.Server)
				{
					m_serverId = localId;
					m_clientId = remoteId;
					serverAlgorithms = localProposal;
					clientAlgorithms = remoteProposal;
				}
				else
				{
					m_serverId = remoteId;
					m_clientId = localId;
					serverAlgorithms = remoteProposal;
					clientAlgorithms = localProposal;
				}
				// One writer serializes both proposals. Reset between uses keeps the server
				// payload from containing the client one.
				SshPacket packetWriter = new SshPacket();
				packetWriter.WriteArray(clientAlgorithms);
				m_clientKex = packetWriter.GetPacket();
				packetWriter.Reset();
				packetWriter.WriteArray(serverAlgorithms);
				m_serverKex = packetWriter.GetPacket();
				packetWriter.Reset();
				// A null SessionId means this is the first exchange. On a rekey, the extension
				// info and strict decisions made the first time are kept.
				if (m_tr.SessionId == null)
				{
					m_sendExtensionInfo = clientAlgorithms.RequestsExtensionInfo(serverAlgorithms);
					m_strict = clientAlgorithms.SupportsStrictKex(serverAlgorithms);
					if (m_strict)
					{
						m_tr.Trace(SshTrace.Info, "Using strict key exchange.");
					}
				}
				// Each name is computed as clientAlgorithms.X(serverAlgorithms). A null result
				// means no common algorithm and is reported below.
				string text = clientAlgorithms.KeyExchange(serverAlgorithms);
				string text2 = clientAlgorithms.HostKey(serverAlgorithms);
				if (text2 != null && text != null)
				{
					// m_kex stays null when either name is missing, and the null check below also
					// covers CreateKeyExchange returning null.
					m_kex = m_tr.CreateKeyExchange(text, text2);
				}
				string cipherClientToServer = clientAlgorithms.CipherClientToServer(serverAlgorithms);
				string cipherServerToClient = clientAlgorithms.CipherServerToClient(serverAlgorithms);
				string macClientToServer = clientAlgorithms.MacClientToServer(serverAlgorithms);
				string macServerToClient = clientAlgorithms.MacServerToClient(serverAlgorithms);
				// The flag is true for the direction this side sends in: client-to-server for a
				// client, server-to-client for a server.
				m_cipherClientToServer = m_provider.GetCipherInService(cipherClientToServer, m_role != SshRole.Server);
				m_cipherServerToClient = m_provider.GetCipherInService(cipherServerToClient, m_role == SshRole.Server);
				// A cipher with integrated authentication gets a null MAC, which the MAC checks
				// below accept.
				m_macClientToServer = ((m_cipherClientToServer != null && m_cipherClientToServer.SupportsIntegratedAuthentication) ? null : m_provider.GetMacInService(macClientToServer));
				m_macServerToClient = ((m_cipherServerToClient != null && m_cipherServerToClient.SupportsIntegratedAuthentication) ? null : m_provider.GetMacInService(macServerToClient));
				m_compressionClientToServer = clientAlgorithms.CompressionClientToServer(serverAlgorithms);
				m_compressionServerToClient = clientAlgorithms.CompressionServerToClient(serverAlgorithms);
				bool serverContext = m_role == SshRole.Server;
				// Error reports describe the peer's proposal, whichever role this side has.
				SshAlgorithmsProposal sshAlgorithmsProposal = (serverContext ? clientAlgorithms : serverAlgorithms);
				string dataName;
				string text3;
				// Checks run in a fixed order and report only the first gap. For example, if both
				// host key and cipher lack a match, only host key is named. Only the server
				// compares the client's list against SshSupportedAlgorithms; a client passes null
				// and gets no hint.
				if (text2 == null)
				{
					string[] missingAlgorithms = (serverContext ? SshSupportedAlgorithms.GetHostKeyAlgorithms() : null);
					dataName = "host key";
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.HostKeyAlgorithms, missingAlgorithms);
				}
				else if (text == null || m_kex == null)
				{
					string[] missingAlgorithms2 = (serverContext ? SshSupportedAlgorithms.GetKeyExchangeAlgorithms() : null);
					dataName = "key exchange";
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.KeyExchangeAlgorithms, missingAlgorithms2);
				}
				else if (m_cipherClientToServer == null)
				{
					string[] missingAlgorithms3 = (serverContext ? SshSupportedAlgorithms.GetCiphers() : null);
					dataName = (serverContext ? "encryption" : "client-to-server encryption");
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.EncryptionAlgorithmsClientToServer, missingAlgorithms3);
				}
				else if (m_cipherServerToClient == null)
				{
					string[] missingAlgorithms4 = (serverContext ? SshSupportedAlgorithms.GetCiphers() : null);
					dataName = (serverContext ? "encryption" : "server-to-client encryption");
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.EncryptionAlgorithmsServerToClient, missingAlgorithms4);
				}
				else if (m_macClientToServer == null && !m_cipherClientToServer.SupportsIntegratedAuthentication)
				{
					string[] missingAlgorithms5 = (serverContext ? SshSupportedAlgorithms.GetMacs() : null);
					dataName = (serverContext ? "MAC" : "client-to-server MAC");
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.MacAlgorithmsClientToServer, missingAlgorithms5);
				}
				else if (m_macServerToClient == null && !m_cipherServerToClient.SupportsIntegratedAuthentication)
				{
					string[] missingAlgorithms6 = (serverContext ? SshSupportedAlgorithms.GetMacs() : null);
					dataName = (serverContext ? "MAC" : "server-to-client MAC");
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.MacAlgorithmsServerToClient, missingAlgorithms6);
				}
				else if (m_compressionClientToServer == null)
				{
					string[] missingAlgorithms7 = (serverContext ? SshSupportedAlgorithms.GetCompressions() : null);
					dataName = (serverContext ? "compression" : "client-to-server compression");
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.CompressionAlgorithmsClientToServer, missingAlgorithms7);
				}
				else if (m_compressionServerToClient == null)
				{
					string[] missingAlgorithms8 = (serverContext ? SshSupportedAlgorithms.GetCompressions() : null);
					dataName = (serverContext ? "compression" : "server-to-client compression");
					text3 = GetMissingAlgorithmsHint(dataName, sshAlgorithmsProposal.CompressionAlgorithmsServerToClient, missingAlgorithms8);
				}
				else
				{
					dataName = null;
					text3 = null;
				}
				if (dataName != null)
				{
					string message = (serverContext ? "The client and the server have no common {0} algorithm." : "No common {0} algorithms.");
					message = StringHelper.Format(message, dataName);
					SshTransportException ex = m_tr.ProtocolError(SshDisconnectReason.KeyExchangeFailed, message, throwException: true);
					// The hint is attached after a {0} placeholder only when
					// GetMissingAlgorithmsHint found a match.
					if (text3 != null)
					{
						ex.Detail = "{0} " + text3;
					}
					throw ex;
				}
				// The peer's guessed first key exchange packet is ignored only when its guess was
				// wrong, meaning the preferred key exchange or host key algorithms differ. Note
				// that the code reads the flag from remoteProposal, not from the local one.
				bool flag = clientAlgorithms.PreferredKeyExchange != serverAlgorithms.PreferredKeyExchange || clientAlgorithms.PreferredHostKey != serverAlgorithms.PreferredHostKey;
				// & on two bools gives the same result as &&, just without short-circuiting.
				m_ignoreNextKexPacket = remoteProposal.FirstKexPacketFollows & flag;
				m_kexAlg = m_provider.GetKeyExchangeAlgorithm(text);
				// Even after a name matched, the provider may not resolve it; that ends the
				// exchange as not recoverable.
				if (m_kexAlg == null)
				{
					throw new SshTransportException(recoverable: false, SshDisconnectReason.KeyExchangeFailed, "Wrong key exchange algorithms.");
				}
				// Only the algorithm enum is kept; the hash, size and name outputs are discarded.
				SshKeyExchangeAlgorithm keyExchangeAlgorithm = SshCipherSuite.GetKeyExchangeAlgorithm(text, out HashingAlgorithmId _, out int _, out int _, out string _);
				SshHostKeyAlgorithm hostKeyAlgorithm = SshCipherSuite.GetHostKeyAlgorithm(text2);
				// Compression counts as on for any negotiated name other than "none".
				// Server-to-client arguments come before client-to-server ones.
				m_cipherInfo = new SshCipherSuite(m_macServerToClient, m_macClientToServer, m_cipherServerToClient, m_cipherClientToServer, keyExchangeAlgorithm, text, hostKeyAlgorithm, text2, m_compressionServerToClient != "none", m_compressionClientToServer != "none", m_strict);
				m_tr.Trace(SshTrace.Info, "Performing key exchange using {0} with {1}.", text, text2);
				// This only starts the method; its further packets arrive through ProcessNewKeys.
				await m_kex.PerformKeyExchange(m_kexAlg, m_serverId, m_clientId, m_serverKex, m_clientKex).ConfigureAwait(continueOnCapturedContext: false);
				return m_cipherInfo;
			}
			catch (Exception faultException)
			{
				m_mutex.Fault(faultException);
				throw;
			}
		}

		/// <summary>
		/// Traces the peer's list for the category. On the server it returns FindMatch of that list
		/// against all supported algorithms; on the client it returns null.
		/// </summary>
		private string? GetMissingAlgorithmsHint(string claimed, string[] proposal, string[] missingAlgorithms)
		{
			string text = ((m_role == SshRole.Server) ? "Client" : "Server");
			m_tr.Trace(SshTrace.Info, "{0} supports {1} algorithms: {2}", text, claimed, string.Join(",", proposal));
			if (missingAlgorithms != null)
			{
				return SshAlgorithmMatcher.FindMatch(proposal, missingAlgorithms, m_role);
			}
			return null;
		}

		private async Task SendNewKeysAsync()
		{
			// On the first exchange the exchange hash also serves as the session id; on a rekey
			// the transport's existing session id is kept.
			m_exchangeHash = m_kex.ExchangeHash;
			byte[] sessionId = m_tr.SessionId;
			if (sessionId == null)
			{
				sessionId = m_exchangeHash;
			}
			// Letters A to F are the SSH derivation labels: IVs, then encryption keys, then MAC
			// keys, each pair client-to-server first. Each length comes from the transform's own
			// size.
			SshKeyDerivation keyDerivation = new SshKeyDerivation(new SshDerivationFunction(m_kexAlg.Hash, m_kex.SharedSecret), m_exchangeHash, sessionId);
			m_cipherClientToServer.SetIV(keyDerivation.DeriveKey('A', m_cipherClientToServer.IVSize));
			m_cipherServerToClient.SetIV(keyDerivation.DeriveKey('B', m_cipherServerToClient.IVSize));
			m_cipherClientToServer.SetKey(keyDerivation.DeriveKey('C', m_cipherClientToServer.KeySize));
			m_cipherServerToClient.SetKey(keyDerivation.DeriveKey('D', m_cipherServerToClient.KeySize));
			// MAC keys are derived only where the cipher does not authenticate, because the MAC
			// transform is null otherwise.
			if (!m_cipherClientToServer.SupportsIntegratedAuthentication)
			{
				m_macClientToServer.Key = keyDerivation.DeriveKey('E', m_macClientToServer.KeySize);
			}
			if (!m_cipherServerToClient.SupportsIntegratedAuthentication)
			{
				m_macServerToClient.Key = keyDerivation.DeriveKey('F', m_macServerToClient.KeySize);
			}
			string compressionOut;
			string compressionIn;
			SshSymmetricCipherTransform cipherOut;
			SshSymmetricCipherTransform cipherIn;
			SshMacTransform macOut;
			SshMacTransform macIn;
			if (m_role == SshRole.Server)
			{
				compressionOut = m_compressionServerToClient;
				compressionIn = m_compressionClientToServer;
				cipherOut = m_cipherServerToClient;
				cipherIn = m_cipherClientToServer;
				macOut = m_macServerToClient;
				macIn = m_macClientToServer;
			}
			else
			{
				compressionOut = m_compressionClientToServer;
				compressionIn = m_compressionServerToClient;
				cipherOut = m_cipherClientToServer;
				cipherIn = m_cipherServerToClient;
				macOut = m_macClientToServer;
				macIn = m_macServerToClient;
			}
			SshCryptoState writeState = null;
			// The write state is built and installed inside the transport's InvokeAsync.
			// writeState is captured so it can be checked and committed after the delegate
			// returns.
			await m_tr.InvokeAsync(() =>
			{
				// The compression level is looked up only for a real compression name; "none"
				// passes null.
				int? compressionLevel = null;
				if (compressionOut != "none")
				{
					compressionLevel = m_provider.GetCompressionLevel(compressionOut);
				}
				writeState = cipherOut.CreateWriteState(m_tr.WriteState, macOut, compressionLevel);
				writeState.Enabled = true;
				// In strict mode the outgoing sequence number restarts together with the new keys.
				if (m_strict)
				{
					writeState.ResetSequenceNumber();
				}
				writeState.Initialize();
				m_tr.SetWriteState(writeState);
				m_mutex.SetState(SshAlgorithmUseState.NewKeysSent);
			}).ConfigureAwait(continueOnCapturedContext: false);
			// The server sends extension info only after the write state is switched, so it goes
			// out under the new keys, and only if the first exchange asked for it.
			if (m_sendExtensionInfo && m_role == SshRole.Server)
			{
				string[] signatureAlgorithms = m_provider.GetServerSignatureAlgorithms();
				SshExtensionInfo extensionInfo = new SshExtensionInfo();
				extensionInfo.SetServerSignatureAlgorithms(signatureAlgorithms);
				await m_tr.SendAsync(extensionInfo).ConfigureAwait(continueOnCapturedContext: false);
			}
			// Stays null if the delegate did not run, and then no commit is attempted.
			if (writeState == null)
			{
				throw new SshTransportException(recoverable: false, SshDisconnectReason.KeyExchangeFailed, "Missing write state.");
			}
			// Committed after the optional extension info is sent.
			writeState.Commit();
			m_tr.Trace(SshTrace.Info, "Cipher info: {0}", m_cipherInfo);
			// The read side is not switched yet, so packets before the peer's NEWKEYS are still
			// read with the old state.
			m_onNewKeysReceived = () =>
			{
				SshCryptoState readState = cipherIn.CreateReadState(m_tr.ReadState, macIn, compressionIn != "none");
				readState.Enabled = true;
				if (m_strict)
				{
					readState.ResetSequenceNumber();
				}
				readState.Initialize();
				m_tr.SetReadState(readState);
			};
			// Set last, so NEWKEYS is accepted only after every step above succeeded.
			m_newKeysSent = true;
		}

		internal async Task ProcessNewKeys(SshMessage messageId, SshPacket packet)
		{
			try
			{
				// A NEWKEYS that arrives before our own was sent falls through to the protocol
				// error at the end.
				if (messageId == SshMessage.KexNewKeys)
				{
					if (m_newKeysSent)
					{
						// Wraps the NEWKEYS packet in TracedPacket before the read state is
						// switched.
						new TracedPacket(packet);
						m_onNewKeysReceived();
						m_onNewKeysReceived = null;
						return;
					}
				}
				else if (!m_newKeysSent && (int)messageId >= 30 && (int)messageId <= 49)
				{
					if (m_ignoreNextKexPacket)
					{
						// Drops exactly one packet: the peer's wrongly guessed first one.
						m_ignoreNextKexPacket = false;
						return;
					}
					// A false result triggers SendNewKeysAsync; true keeps waiting for more method
					// packets.
					if (!(await m_kex.ProcessMessageAsync(messageId, packet).ConfigureAwait(continueOnCapturedContext: false)))
					{
						await SendNewKeysAsync().ConfigureAwait(continueOnCapturedContext: false);
					}
					return;
				}
			}
			catch (SshTransportException ex)
			{
				// The mutex gets the original exception, while the caller gets a new
				// SshTransportException wrapping it.
				SshTransportException faultException2 = new SshTransportException(ex);
				m_mutex.Fault(ex);
				throw faultException2;
			}
			catch (Exception ex2)
			{
				// Any other failure is traced and turned into a recoverable KeyExchangeFailed
				// exception for the caller.
				m_tr.Trace(SshTrace.Error, "Key exchange failed: {0}", ex2);
				SshTransportException ex3 = new SshTransportException(recoverable: true, SshDisconnectReason.KeyExchangeFailed, "Key exchange failed.", ex2);
				ex3.Catched();
				m_mutex.Fault(ex2);
				throw ex3;
			}
			// Reached only when neither branch returned, for example a non-kex message or an early
			// NEWKEYS.
			SshTransportException faultException = m_tr.ProtocolError(SshDisconnectReason.ProtocolError, "Unexpected packet received.", throwException: true);
			m_mutex.Fault(faultException);
			throw faultException;
		}

		internal void Cancel()
		{
			// Cancels waiters on Completed without disposing the key exchange.
			m_mutex.Cancel();
		}

		public async ValueTask DisposeAsync()
		{
			// Only the first call runs the core; later calls see a count above 1 and do nothing.
			if (Interlocked.Increment(ref m_disposed) == 1)
			{
				await DisposeAsyncCore().ConfigureAwait(continueOnCapturedContext: false);
				GC.SuppressFinalize(this);
			}
		}

		protected virtual async ValueTask DisposeAsyncCore()
		{
			try
			{
				if (m_kex != null)
				{
					await m_kex.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			finally
			{
				// Runs in finally, so waiters are cancelled even if disposing the key exchange
				// throws.
				m_mutex.Cancel();
			}
		}

		/// <summary>
		/// Calls to this method are compiled out of builds without DEBUG defined.
		/// </summary>
		[Conditional("DEBUG")]
		protected void VerifyState()
		{
			if (m_disposed >= 1)
			{
				throw new ObjectDisposedException("Negotiation");
			}
		}
	}
}
