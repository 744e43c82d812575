/*
 * Hosts SSH subsystem modules for a FileServer and runs its SSH sessions, from accepting a socket
 * to disposing the finished connection. Modules are keyed by subsystem name, and channel and
 * tunnel requests are routed to the module registered under that name ("tunneling" for all tunnel
 * requests). Each accepted connection gets a unique id and an entry in the shared sessions
 * dictionary, guarded by syncRoot. The entry is removed when its session task ends, or in bulk by
 * the two close-all methods, and disposal sets the dictionary to null. The nested AlgorithmHelper
 * gives each connection its key-exchange and host-key choices, drawn from server settings and
 * server keys.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace xaaom
{
    internal class rfaor : ServerModuleHost
	{
		/// <summary>
		/// Guards clearing and nulling of the sessions dictionary, so a close-all snapshot and
		/// disposal cannot interleave.
		/// </summary>
		private readonly object syncRoot;

		private readonly FileServer server;

		private readonly Type serverType;

		/// <summary>
		/// Server log id, passed to every new connection.
		/// </summary>
		private readonly int serverLogId;

		/// <summary>
		/// Last issued session id; only ever advanced through Interlocked.CompareExchange in tyolx.
		/// </summary>
		private int lastSessionId;

		/// <summary>
		/// Live sessions by id. Set to null on disposal, so readers copy the field and check for
		/// null before use.
		/// </summary>
		private ConcurrentDictionary<int, kbebv> sessions;

		private readonly AlgorithmHelper algorithmHelper;

		/// <summary>
		/// One module per subsystem name. Add rejects a second module with the same name.
		/// </summary>
		private readonly ConcurrentDictionary<string, SshSubsystemModule> subsystems;

		public rfaor(FileServer fileServer)
			: base(fileServer)
		{
			syncRoot = new object();
			server = fileServer;
			serverType = server.GetType();
			serverLogId = server.wlfcy;
			sessions = new ConcurrentDictionary<int, kbebv>();
			// A single helper instance is shared by all connections this host creates.
			algorithmHelper = new AlgorithmHelper(fileServer, this);
			subsystems = new ConcurrentDictionary<string, SshSubsystemModule>();
		}

		protected internal override void Add(ServerModule module)
		{
			// Only SSH subsystem modules can be hosted here. Any other module kind throws before
			// anything is registered.
			SshSubsystemModule sshSubsystemModule = module as SshSubsystemModule;
			if (sshSubsystemModule == null)
			{
				throw new NotSupportedException(qugru.pvzkw("The {0} module cannot be hosted as an SSH subsystem.", module.Name));
			}
			// The name is claimed before base.Add, so a duplicate name throws without touching the
			// base host.
			if (!subsystems.TryAdd(sshSubsystemModule.SubsystemName, sshSubsystemModule))
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}
			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			// The name is released only if the base host actually held the module. The cast is
			// sound because Add admits only SshSubsystemModule.
			bool flag = base.Remove(module);
			if (flag)
			{
				subsystems.TryRemove(((SshSubsystemModule)module).SubsystemName, out SshSubsystemModule _);
			}
			return flag;
		}

		/// <summary>
		/// Returns the channel for a subsystem request, or null with errorMessage set; on success
		/// errorMessage is always null.
		/// </summary>
		internal override bqowx aunfi(ServerUser user, ServerSession session, string subsystemName, out string errorMessage)
		{
			// A request without a subsystem name is served by the module registered as "shell".
			if (subsystemName == null)
			{
				subsystemName = "shell";
			}
			bqowx channel = null;
			subsystems.TryGetValue(subsystemName, out SshSubsystemModule value);
			if (value != null)
			{
				whztv context = new whztv(server, value, this, session, user);
				server.lebmz(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", value.GetType().Name, context.sivah);
				// The module may set its own error message; it is kept when the channel comes back
				// null.
				channel = value.imkgb(context, out errorMessage);
			}
			else
			{
				errorMessage = "The '" + subsystemName + "' subsystem is not enabled.";
			}
			if (channel == null)
			{
				// Fallback text used when the module gave no channel and no reason.
				if (errorMessage == null)
				{
					errorMessage = "Unable to initialize '" + subsystemName + "' subsystem.";
				}
				server.lebmz(LogLevel.Debug, serverType, session.Id, "Rejected '{0}' subsystem.", subsystemName);
			}
			else
			{
				errorMessage = null;
			}
			return channel;
		}

		/// <summary>
		/// Allows a reverse tunnel only when a TunnelingModule is registered, reverse tunneling is
		/// enabled in settings, and fxhji.dwjub accepts the user, address and port.
		/// </summary>
		internal override bool dvvkg(ServerUser user, ServerSession session, string address, int port)
		{
			subsystems.TryGetValue("tunneling", out SshSubsystemModule value);
			if (value is TunnelingModule)
			{
				FileServerSettings settings = server.Settings;
				if (settings != null && settings.EnableReverseTunneling && fxhji.dwjub(server, user, session, address, port))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Accepts an incoming socket for a reverse tunnel. On success tunnelId receives a new id
		/// from whztv.qcybh; otherwise it stays 0.
		/// </summary>
		internal override bool hscrq(ServerUser user, ServerSession session, Socket socket, out int tunnelId)
		{
			tunnelId = 0;
			subsystems.TryGetValue("tunneling", out SshSubsystemModule value);
			if (value is TunnelingModule && fxhji.gswab(server, user, session, socket))
			{
				tunnelId = whztv.qcybh();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Logs the client's refusal of a reverse tunnel and raises the tunnel-closed event through
		/// server.jifdz. Nothing happens when no tunneling module is registered.
		/// </summary>
		internal override void zfkxn(ServerSession session, EndPoint remoteEndPoint, int tunnelId)
		{
			subsystems.TryGetValue("tunneling", out SshSubsystemModule value);
			if (value is TunnelingModule)
			{
				Type typeFromHandle = typeof(TunnelingModule);
				string item = "Tunnel";
				server.mxjrg(LogLevel.Debug, typeFromHandle, tunnelId, item, "Client rejected reverse tunnel from '{0}'.", remoteEndPoint);
				TunnelClosedEventArgs ev = new TunnelClosedEventArgs(session, remoteEndPoint, tunnelId, TunnelRequestType.IncomingTunnel);
				server.jifdz(session, ev);
			}
		}

		/// <summary>
		/// Wraps an accepted reverse-tunnel socket as a "forwarded-tcpip" tunnel. Returns null when
		/// tunneling is not registered.
		/// </summary>
		internal override neqmu myqqa(ServerSession session, Socket socket, int tunnelId)
		{
			subsystems.TryGetValue("tunneling", out SshSubsystemModule value);
			if (value is TunnelingModule)
			{
				server.lebmz(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", value.GetType().Name, tunnelId);
				gavpi stream = new gavpi(socket);
				// Read once here, so the close handler logs the endpoint without touching the
				// socket again.
				EndPoint remoteEndPoint = socket.RemoteEndPoint;
				neqmu tunnel = new neqmu("forwarded-tcpip", stream, remoteEndPoint, tunnelId, typeof(TunnelingModule), server.LogWriter);
				Type logPrefix = typeof(TunnelingModule);
				string logTag = "Tunnel";
				// On close, logs with the error if there was one, then raises the same
				// tunnel-closed event as a client refusal.
				tunnel.bgofs((sender, e) =>
				{
					if (e.bqwcy != null)
					{
						server.mxjrg(LogLevel.Debug, logPrefix, tunnelId, logTag, "Stopped reverse tunnel from '{0}': {1}", remoteEndPoint, e.bqwcy);
					}
					else
					{
						server.mxjrg(LogLevel.Debug, logPrefix, tunnelId, logTag, "Stopped reverse tunnel from '{0}'.", remoteEndPoint);
					}
					TunnelClosedEventArgs ev = new TunnelClosedEventArgs(session, remoteEndPoint, tunnelId, TunnelRequestType.IncomingTunnel);
					server.jifdz(session, ev);
				});
				return tunnel;
			}
			return null;
		}

		/// <summary>
		/// Opens a direct tunnel to host:port through fxhji.hmnsz. Without a tunneling module the
		/// request fails as ADMINISTRATIVELY_PROHIBITED.
		/// </summary>
		internal override async Task<nmdip<SSH_OPEN_RESULT, bqowx>> wivjp(ServerUser user, ServerSession session, string host, int port)
		{
			subsystems.TryGetValue("tunneling", out SshSubsystemModule module);
			if (module is TunnelingModule tunnelingModule)
			{
				int logId = whztv.qcybh();
				server.lebmz(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", tunnelingModule.GetType().Name, logId);
				return await fxhji.hmnsz(server, user, session, logId, host, port).ConfigureAwait(continueOnCapturedContext: false);
			}
			server.lebmz(LogLevel.Debug, serverType, session.Id, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", host, port);
			return new nmdip<SSH_OPEN_RESULT, bqowx>(SSH_OPEN_RESULT.ADMINISTRATIVELY_PROHIBITED);
		}

		/// <summary>
		/// Closes every session without waiting for it. The snapshot and clear happen under
		/// syncRoot, so each session's later removal in StartSessionAsync finds nothing and logs
		/// "not found".
		/// </summary>
		internal override void jxiuy()
		{
			KeyValuePair<int, kbebv>[] array;
			lock (syncRoot)
			{
				array = sessions.ToArray();
				sessions.Clear();
			}
			try
			{
				KeyValuePair<int, kbebv>[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					KeyValuePair<int, kbebv> keyValuePair = array2[i];
					// Hands over both the session disposal and the session's running task (kjngo)
					// to ecadz.joptj, and does not await either.
					ecadz.joptj(keyValuePair.Value.kgmoz.DisposeAsync().AsTask());
					ecadz.joptj(keyValuePair.Value.kjngo);
				}
			}
			catch (Exception ex)
			{
				server.nvmvf(LogLevel.Error, "Error while closing session: {0}", ex);
			}
		}

		/// <summary>
		/// Async version of jxiuy. It waits for every session task and every session disposal,
		/// passing all of them to lkjse.mizco together.
		/// </summary>
		internal override async Task zedif()
		{
			KeyValuePair<int, kbebv>[] array;
			lock (syncRoot)
			{
				array = sessions.ToArray();
				sessions.Clear();
			}
			try
			{
				// No sessions means there is nothing to await.
				if (array.Length == 0)
				{
					return;
				}
				// Two tasks per session: the running session task and its disposal.
				List<Task> list = new List<Task>(array.Length * 2);
				KeyValuePair<int, kbebv>[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					KeyValuePair<int, kbebv> keyValuePair = array2[i];
					ServerSession session = keyValuePair.Value.kgmoz;
					list.Add(keyValuePair.Value.kjngo);
					list.Add(session.DisposeAsync().AsTask());
				}
				await lkjse.mizco(list).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception ex)
			{
				server.nvmvf(LogLevel.Error, "Error while closing session: {0}", ex);
			}
		}

		/// <summary>
		/// Entry point for an accepted socket. server.oarbo decides whether to accept and may
		/// supply a context object plus a disconnect message and reason.
		/// </summary>
		internal override void dhkau(Socket socket, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			try
			{
				server.nvmvf(LogLevel.Debug, "Accepted connection from {0}.", remoteEndPoint);
				bool flag = server.oarbo(remoteEndPoint, localEndPoint, out object context, out string disconnectMessage, out int disconnectReason);
				if (!flag)
				{
					server.nvmvf(LogLevel.Debug, "Rejecting connection from {0}.", remoteEndPoint);
					// Rejection without a message just drops the socket. With a message, an SSH
					// disconnect is sent through wydwt.wbnvd, fire-and-forget.
					if (disconnectMessage == null)
					{
						socket.Close();
						return;
					}
					gavpi stream = new gavpi(socket);
					SshParameters sshParameters = server.Settings.SshParameters;
					ecadz.qbdad(wydwt.wbnvd(stream, localEndPoint, remoteEndPoint, disconnectMessage, disconnectReason, sshParameters));
				}
				else
				{
					gavpi stream = new gavpi(socket);
					tyolx(stream, context, localEndPoint, remoteEndPoint);
				}
			}
			catch (Exception ex)
			{
				server.nvmvf(LogLevel.Info, "Error while accepting session: {0}", ex);
				socket.Close();
			}
		}

		/// <summary>
		/// Reserves a session id, builds the connection and ServerSession, starts the session task
		/// and stores it. Any failure before the start releases the id and disposes whatever was
		/// built.
		/// </summary>
		internal override void tyolx(wsmhh stream, object context, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			thrwv connection = null;
			ServerSession serverSession = null;
			int id = -1;
			Exception error = null;
			try
			{
				// Outer loop: retry until the id is nonzero and unused. Inner loop: a lock-free
				// increment of lastSessionId that retries when another thread raced ahead.
				while (true)
				{
					int current = lastSessionId;
					int previous;
					do
					{
						previous = current;
						// The id wraps within 20 bits. With lastSessionId at 0xFFFFF the result is
						// 0x100000 & 0xFFFFF = 0, which the check below skips, so the next id is
						// 1.
						id = previous + 1 & 0xFFFFF;
						current = Interlocked.CompareExchange(ref lastSessionId, id, previous);
					}
					while (current != previous);
					// A default entry reserves the id until the task exists. If an id is still
					// held by a long-lived session, TryAdd fails and the next id is tried.
					if (id != 0 && sessions.TryAdd(id, default(kbebv)))
					{
						break;
					}
				}
				SshParameters sshParameters = server.Settings.SshParameters;
				connection = new thrwv(stream, localEndPoint, remoteEndPoint, serverType, serverLogId, id, algorithmHelper, sshParameters);
				// Settings are copied onto the connection before the ServerSession wraps it.
				ApplySettings(connection);
				serverSession = new ServerSession(connection);
				serverSession.Context = context;
				// Back-reference read later by OnSessionClosed and AlgorithmHelper, which cast
				// camcd to ServerSession.
				connection.camcd = serverSession;
			}
			catch (Exception ex)
			{
				error = ex;
				server.nvmvf(LogLevel.Info, "Error while initializing session: {0}", ex);
				sessions.TryRemove(id, out kbebv _);
			}
			if (error != null)
			{
				// The session is disposed instead of the connection when the session was already
				// built.
				if (serverSession != null)
				{
					ecadz.qbdad(serverSession.DisposeAsync().AsTask());
				}
				else
				{
					if (connection != null)
					{
						ecadz.qbdad(connection.DisposeAsync().AsTask());
					}
				}
				return;
			}
			Task task = StartSessionAsync(connection, serverSession, id, remoteEndPoint);
			kbebv entry = new kbebv(serverSession, task);
			// Replaces the placeholder with the real entry holding the session and its task.
			sessions[id] = entry;
		}

		/// <summary>
		/// Runs a session: negotiation, then waiting for completion, close handling, disposal and
		/// removal from the dictionary. The final removal finds nothing when a close-all already
		/// cleared the dictionary.
		/// </summary>
		private async Task StartSessionAsync(luupa connection, ServerSession session, int id, EndPoint remoteEndPoint)
		{
			// Captured before the work starts, so the log lines and close messages still use this
			// number after the connection ends.
			int sessionNumber = connection.zwucs;
			bool negotiated = false;
			try
			{
				server.lebmz(LogLevel.Info, serverType, id, "Started on connection from {0}.", remoteEndPoint);
				connection.xeflz = server.LogWriter;
				// Negotiation; negotiated becomes true only if this completes without throwing.
				await connection.yprxb().ConfigureAwait(continueOnCapturedContext: false);
				negotiated = true;
			}
			catch (Exception ex)
			{
				// On a failed negotiation the id is released at once. The '?.' covers a host that
				// has already been disposed.
				sessions?.TryRemove(id, out _);
				SocketException socketException = ex as SocketException;
				int errorCode = socketException != null ? wmcqs.yimpq(socketException) : 0;
				// The code treats these two socket error codes as a client abort: they are logged
				// only. Any other failure is also reported through server.bgawj.
				if (errorCode == 10053 || errorCode == 10054)
				{
					server.lebmz(LogLevel.Info, serverType, id, "Connection from {0} aborted by client before negotiation.", remoteEndPoint);
				}
				else
				{
					server.lebmz(LogLevel.Info, serverType, id, "Connection from {0} failed before negotiation: {1}", remoteEndPoint, ex);
					server.bgawj(session, serverType, ex);
				}
				server.lebmz(LogLevel.Info, serverType, id, "Closed connection from {0}.", session.ClientEndPoint);
				// A failed negotiation skips OnSessionClosed, so the closed notification is raised
				// here instead.
				server.qieev(session);
			}
			if (negotiated)
			{
				Exception closeError = null;
				try
				{
					// fpepn completes when the session ends. A fault is kept in closeError instead
					// of escaping.
					await connection.fpepn.ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex)
				{
					closeError = ex;
					server.lebmz(LogLevel.Info, serverType, id, "An exception occurred while waiting for session {0} completion: {1}", sessionNumber, ex);
				}
				try
				{
					// The connection's own recorded error (qchap) takes precedence over the
					// completion fault.
					OnSessionClosed(connection, new fstat<Exception>(connection.qchap ?? closeError));
				}
				catch (Exception ex)
				{
					server.lebmz(LogLevel.Info, serverType, id, "An exception occurred while calling OnClosed for session {0} : {1}", sessionNumber, ex);
				}
			}
			// Disposal runs on both paths, whether or not negotiation succeeded.
			await ((IAsyncDisposable)connection).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
			ConcurrentDictionary<int, kbebv> dictionary = sessions;
			bool flag = dictionary != null && dictionary.TryRemove(id, out kbebv _);
			server.muwro(LogLevel.Debug, "StartSessionAsync: Session {0} {1}.", sessionNumber, flag ? "removed from Sessions collection" : "not found. Already removed from Sessions collection");
		}

		/// <summary>
		/// Reports the closing error through server.bgawj unless it is an SshException with jddee
		/// set, then logs the close and raises qieev for the session.
		/// </summary>
		private void OnSessionClosed(object sender, fstat<Exception> e)
		{
			luupa connection = (luupa)sender;
			ServerSession clientSession = (ServerSession)connection.camcd;
			int sessionNumber = connection.zwucs;
			Exception error = e.bqwcy;
			SshException ex = error as SshException;
			if (error != null && (ex == null || !ex.jddee))
			{
				server.bgawj(clientSession, serverType, e.bqwcy);
			}
			server.lebmz(LogLevel.Info, serverType, sessionNumber, "Closed connection from {0}.", clientSession.ClientEndPoint);
			server.qieev(clientSession);
		}

		/// <summary>
		/// Copies the per-session limits, banner and keep-alive settings from server settings onto
		/// a new connection.
		/// </summary>
		private void ApplySettings(thrwv connection)
		{
			connection.mhtfx = server.Settings.Banner;
			connection.whhsp = server.Settings.MaxAuthenticationAttempts;
			connection.zeiyj = server.Settings.MaxSessionTransferredBytes;
			connection.xtmbd = server.Settings.MaxSessionDuration;
			connection.uttir = server.Settings.MaxIdleDuration;
			connection.ynxgk = server.Settings.MaxAuthenticationDuration;
			connection.cazmi = server.Settings.IgnoreKeepAlive;
			connection.vaedq = server.Settings.KeepAlivePeriod;
			connection.qumkz = server.Settings.qosua;
			connection.ybfwf = server.Settings.thsrc;
		}

		/// <summary>
		/// Finds a server key for an algorithm and kind. A key without a certificate must match the
		/// algorithm exactly and must match the kind through its fdwlr flag: Plain needs it unset
		/// and OpenSshCertificate needs it set.
		/// </summary>
		private SshPrivateKey FindKey(SshHostKeyAlgorithm algorithm, KeyKind kind = KeyKind.Plain)
		{
			foreach (SshPrivateKey key in server.Keys)
			{
				Rebex.Security.Certificates.Certificate certificate = key.Certificate;
				if (certificate == null)
				{
					// An exact comparison, so a combined flag such as MLDsa44|ED25519 matches only
					// a key whose KeyAlgorithm equals that combination.
					if (key.KeyAlgorithm != algorithm)
					{
						continue;
					}
					if (kind == KeyKind.Plain)
					{
						if (key.fdwlr)
						{
							continue;
						}
						return key;
					}
					if (kind != KeyKind.OpenSshCertificate || !key.fdwlr)
					{
						continue;
					}
					return key;
				}
				// A key that has a certificate is considered only for the X509Certificate kind,
				// and only when dzcva.rmwfr accepts the certificate for the algorithm.
				if (kind == KeyKind.X509Certificate && dzcva.rmwfr(certificate, algorithm))
				{
					return key;
				}
			}
			// For X.509 lookups, the keys in server.lkgub are searched as a fallback after
			// server.Keys.
			if (kind == KeyKind.X509Certificate)
			{
				foreach (SshPrivateKey key2 in server.lkgub)
				{
					if (dzcva.rmwfr(key2.Certificate, algorithm))
					{
						return key2;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Lists the sessions currently held. Placeholder entries without a session are skipped,
		/// and a disposed host returns an empty sequence.
		/// </summary>
		internal override IEnumerable<ServerSession> qrtga()
		{
			ConcurrentDictionary<int, kbebv> obj = sessions;
			if (obj == null)
			{
				return Enumerable.Empty<ServerSession>();
			}
			return from entry in obj.Values
				select entry.kgmoz into it
				where it != null
				select it;
		}

		/// <summary>
		/// After base disposal the dictionary is nulled under syncRoot, and the later null checks
		/// rely on this.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			lock (syncRoot)
			{
				sessions = null;
			}
		}

		protected override async ValueTask DisposeAsyncCore()
		{
			await base.DisposeAsyncCore().ConfigureAwait(continueOnCapturedContext: false);
			lock (syncRoot)
			{
				sessions = null;
			}
		}

		/// <summary>
		/// Pairs a host key with the negotiated algorithm name, so the key blob (trvmo) and the
		/// signature (ebhua) are both produced for that same name.
		/// </summary>
		private class HostKeySigner : qfbrr
		{
			private readonly SshPrivateKey key;

			private readonly string algorithm;

			public HostKeySigner(SshPrivateKey privateKey, string algorithmName)
			{
				key = privateKey;
				algorithm = algorithmName;
			}

			public byte[] trvmo()
			{
				return key.vlfzd(algorithm);
			}

			public byte[] ebhua(byte[] data)
			{
				return key.cijxl(data, algorithm, false);
			}
		}

		/// <summary>
		/// Supplies connections with key-exchange and host-key algorithm choices, Diffie-Hellman
		/// parameters and host-key signers, drawn from the server's settings and keys.
		/// </summary>
		private class AlgorithmHelper : ystab, zmiem
		{
			private readonly FileServer server;

			private readonly rfaor host;

			public AlgorithmHelper(FileServer fileServer, rfaor moduleHost)
			{
				server = fileServer;
				host = moduleHost;
			}

			/// <summary>
			/// Reads SshParameters from current settings on each call, not a copy taken at
			/// construction.
			/// </summary>
			protected override SshParameters merbu()
			{
				return server.Settings.SshParameters;
			}

			public async Task<lprne> umhln(luupa connection, bool flag)
			{
				return await server.ebcye((ServerSession)connection.camcd, flag).ConfigureAwait(continueOnCapturedContext: false);
			}

			/// <summary>
			/// Filters the key-exchange algorithm list through fmepg. lowMemory comes from the
			/// Diffie-Hellman cache, checked over the allowed key-size range.
			/// </summary>
			public override string[] eofgh(string algorithms)
			{
				SshParameters sshParameters = merbu();
				bool lowMemory = server.Settings.DiffieHellmanParametersCache.cxuqx(sshParameters.MinimumDiffieHellmanKeySize, sshParameters.tgazp());
				return sshParameters.fmepg(algorithms, lowMemory);
			}

			public override bool vxxlr(int keySize, out DiffieHellmanParameters parameters)
			{
				SshParameters sshParameters = merbu();
				// Sizes outside the minimum and tgazp bounds are refused. With a minimum of 2048,
				// a request for 1024 returns false with default parameters.
				if (keySize < sshParameters.MinimumDiffieHellmanKeySize || keySize > sshParameters.tgazp())
				{
					parameters = default(DiffieHellmanParameters);
					return false;
				}
				DiffieHellmanParametersCache diffieHellmanParametersCache = server.Settings.DiffieHellmanParametersCache;
				parameters = diffieHellmanParametersCache.GetDiffieHellmanParameters(keySize);
				return true;
			}

			public override int[] qnicl()
			{
				SshParameters sshParameters = merbu();
				return server.Settings.DiffieHellmanParametersCache.GetSupportedKeySizes(sshParameters.MinimumDiffieHellmanKeySize, sshParameters.tgazp());
			}

			/// <summary>
			/// Builds the host-key algorithm list the server offers: the order comes from ismfj,
			/// but only names that a configured key or certificate enables are kept.
			/// </summary>
			public override string[] oszxd()
			{
				SshParameters sshParameters = merbu();
				SshHostKeyAlgorithm keyAlgorithms = SshHostKeyAlgorithm.None;
				SshHostKeyAlgorithm certificateAlgorithms = SshHostKeyAlgorithm.None;
				int rsaKeySize = 0;
				HashSet<string> hashSet = new HashSet<string>();
				foreach (SshPrivateKey key in server.Keys)
				{
					Rebex.Security.Certificates.Certificate certificate = key.Certificate;
					switch (key.KeyAlgorithmId)
					{
					// An RSA key enables every RSA signature variant in the set.
					case "ssh-rsa":
						hashSet.Add("ssh-rsa");
						hashSet.Add("rsa-sha2-256");
						hashSet.Add("rsa-sha2-512");
						hashSet.Add("ssh-rsa-sha256@ssh.com");
						hashSet.Add("ssh-rsa-sha384@ssh.com");
						hashSet.Add("ssh-rsa-sha512@ssh.com");
						break;
					// Each ML-DSA key enables all three spellings of its name, whichever spelling
					// the key reports.
					case "ssh-mldsa-44":
					case "mldsa-44":
					case "ssh-mldsa44":
						hashSet.Add("ssh-mldsa-44");
						hashSet.Add("mldsa-44");
						hashSet.Add("ssh-mldsa44");
						break;
					case "ssh-mldsa-65":
					case "mldsa-65":
					case "ssh-mldsa65":
						hashSet.Add("ssh-mldsa-65");
						hashSet.Add("mldsa-65");
						hashSet.Add("ssh-mldsa65");
						break;
					case "ssh-mldsa-87":
					case "mldsa-87":
					case "ssh-mldsa87":
						hashSet.Add("ssh-mldsa-87");
						hashSet.Add("mldsa-87");
						hashSet.Add("ssh-mldsa87");
						break;
					case "x509v3-sign-rsa":
						hashSet.Add("x509v3-sign-rsa");
						hashSet.Add("x509v3-sign-rsa-sha256@ssh.com");
						// The rsa2048 name is added only for an RSA certificate of at least 2048
						// bits.
						if (certificate != null && certificate.KeyAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.RSA && certificate.GetKeySize() >= 2048)
						{
							hashSet.Add("x509v3-rsa2048-sha256");
						}
						break;
					case "ssh-rsa-cert-v01@openssh.com":
						hashSet.Add("rsa-sha2-256-cert-v01@openssh.com");
						hashSet.Add("rsa-sha2-512-cert-v01@openssh.com");
						break;
					default:
						hashSet.Add(key.KeyAlgorithmId);
						break;
					}
					// Plain keys add their algorithm flags; certificate keys go through
					// AddCertificateAlgorithm.
					if (certificate == null)
					{
						keyAlgorithms |= key.KeyAlgorithm;
					}
					else
					{
						AddCertificateAlgorithm(certificate, ref certificateAlgorithms, ref rsaKeySize);
					}
				}
				// Certificate chains also add algorithms through their leaf certificates.
				foreach (CertificateChain certificate2 in server.Certificates)
				{
					Rebex.Security.Certificates.Certificate leafCertificate = certificate2.LeafCertificate;
					if (leafCertificate != null)
					{
						AddCertificateAlgorithm(leafCertificate, ref certificateAlgorithms, ref rsaKeySize);
					}
				}
				List<string> list = sshParameters.ismfj(keyAlgorithms, certificateAlgorithms, rsaKeySize);
				// A candidate stays only if it is in the set. Remove consumes the name, so a
				// repeated candidate is dropped on its second occurrence; i-- keeps the index on
				// the shifted element.
				for (int i = 0; i < list.Count; i++)
				{
					string item = list[i];
					if (!hashSet.Remove(item))
					{
						list.RemoveAt(i--);
					}
				}
				return list.ToArray();
			}

			/// <summary>
			/// ORs the certificate's key algorithm into the flags. An RSA certificate also
			/// overwrites rsaKeySize, so the last RSA certificate seen decides it.
			/// </summary>
			private static void AddCertificateAlgorithm(Rebex.Security.Certificates.Certificate certificate, ref SshHostKeyAlgorithm algorithms, ref int rsaKeySize)
			{
				switch (certificate.KeyAlgorithm)
				{
				case Rebex.Security.Certificates.KeyAlgorithm.RSA:
					algorithms |= SshHostKeyAlgorithm.RSA;
					rsaKeySize = certificate.GetKeySize();
					break;
				case Rebex.Security.Certificates.KeyAlgorithm.DSA:
					algorithms |= SshHostKeyAlgorithm.DSS;
					break;
				case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
					// The curve OID obtained through kdldx.ciakg picks the ECDSA flag. An unlisted
					// curve adds nothing.
					switch (kdldx.ciakg(certificate.xndgi()))
					{
					case "1.2.840.10045.3.1.7":
						algorithms |= SshHostKeyAlgorithm.ECDsaNistP256;
						break;
					case "1.3.132.0.34":
						algorithms |= SshHostKeyAlgorithm.ECDsaNistP384;
						break;
					case "1.3.132.0.35":
						algorithms |= SshHostKeyAlgorithm.ECDsaNistP521;
						break;
					}
					break;
				case Rebex.Security.Certificates.KeyAlgorithm.MLDsa:
					// The same OID lookup picks the ML-DSA level. An unlisted OID adds nothing.
					switch (kdldx.ciakg(certificate.xndgi()))
					{
					case "2.16.840.1.101.3.4.3.17":
						algorithms |= SshHostKeyAlgorithm.MLDsa44;
						break;
					case "2.16.840.1.101.3.4.3.18":
						algorithms |= SshHostKeyAlgorithm.MLDsa65;
						break;
					case "2.16.840.1.101.3.4.3.19":
						algorithms |= SshHostKeyAlgorithm.MLDsa87;
						break;
					}
					break;
				}
			}

			/// <summary>
			/// Returns a signer for the algorithm name, or null when no server key fits it.
			/// </summary>
			public override qfbrr tjthg(string algorithm)
			{
				SshPrivateKey sshPrivateKey = FindHostKey(algorithm);
				if (sshPrivateKey == null)
				{
					return null;
				}
				return new HostKeySigner(sshPrivateKey, algorithm);
			}

			/// <summary>
			/// Maps a host-key algorithm name to the key algorithm and key kind to search for.
			/// Unknown names return null.
			/// </summary>
			private SshPrivateKey FindHostKey(string algorithm)
			{
				switch (algorithm)
				{
				case "rsa-sha2-512":
				case "ssh-rsa-sha384@ssh.com":
				case "ssh-rsa-sha512@ssh.com":
					return host.FindKey(SshHostKeyAlgorithm.RSA, KeyKind.Plain);
				case "rsa-sha2-256":
				case "ssh-rsa-sha256@ssh.com":
					return host.FindKey(SshHostKeyAlgorithm.RSA, KeyKind.Plain);
				case "ssh-rsa":
					return host.FindKey(SshHostKeyAlgorithm.RSA, KeyKind.Plain);
				case "ssh-dss":
					return host.FindKey(SshHostKeyAlgorithm.DSS, KeyKind.Plain);
				case "x509v3-sign-rsa-sha256@ssh.com":
				case "x509v3-rsa2048-sha256":
				case "x509v3-sign-rsa":
					return host.FindKey(SshHostKeyAlgorithm.RSA, KeyKind.X509Certificate);
				case "x509v3-ecdsa-sha2-nistp256":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP256, KeyKind.X509Certificate);
				case "x509v3-ecdsa-sha2-nistp384":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP384, KeyKind.X509Certificate);
				case "x509v3-ecdsa-sha2-nistp521":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP521, KeyKind.X509Certificate);
				case "x509v3-sign-dss":
					return host.FindKey(SshHostKeyAlgorithm.DSS, KeyKind.X509Certificate);
				case "ssh-ed25519":
					return host.FindKey(SshHostKeyAlgorithm.ED25519, KeyKind.Plain);
				case "ssh-mldsa-44":
				case "ssh-mldsa44":
				case "mldsa-44":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa44, KeyKind.Plain);
				case "ssh-mldsa-65":
				case "ssh-mldsa65":
				case "mldsa-65":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa65, KeyKind.Plain);
				case "ssh-mldsa-87":
				case "ssh-mldsa87":
				case "mldsa-87":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa87, KeyKind.Plain);
				case "ssh-mldsa44-ed25519":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa44 | SshHostKeyAlgorithm.ED25519, KeyKind.Plain);
				case "ssh-mldsa87-p384":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa87 | SshHostKeyAlgorithm.ECDsaNistP384, KeyKind.Plain);
				case "x509v3-mldsa-44":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa44, KeyKind.X509Certificate);
				case "x509v3-mldsa-65":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa65, KeyKind.X509Certificate);
				case "x509v3-mldsa-87":
					return host.FindKey(SshHostKeyAlgorithm.MLDsa87, KeyKind.X509Certificate);
				case "ecdsa-sha2-nistp256":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP256, KeyKind.Plain);
				case "ecdsa-sha2-nistp384":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP384, KeyKind.Plain);
				case "ecdsa-sha2-nistp521":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP521, KeyKind.Plain);
				case "ecdsa-sha2-1.3.132.0.10":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaSecp256k1, KeyKind.Plain);
				case "rsa-sha2-256-cert-v01@openssh.com":
				case "rsa-sha2-512-cert-v01@openssh.com":
					return host.FindKey(SshHostKeyAlgorithm.RSA, KeyKind.OpenSshCertificate);
				case "ssh-ed25519-cert-v01@openssh.com":
					return host.FindKey(SshHostKeyAlgorithm.ED25519, KeyKind.OpenSshCertificate);
				case "ecdsa-sha2-nistp256-cert-v01@openssh.com":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP256, KeyKind.OpenSshCertificate);
				case "ecdsa-sha2-nistp384-cert-v01@openssh.com":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP384, KeyKind.OpenSshCertificate);
				case "ecdsa-sha2-nistp521-cert-v01@openssh.com":
					return host.FindKey(SshHostKeyAlgorithm.ECDsaNistP521, KeyKind.OpenSshCertificate);
				default:
					return null;
				}
			}

			/// <summary>
			/// Creates the omiqm object for this connection, bound to its ServerSession, the
			/// endpoint and the two strings.
			/// </summary>
			sspfh zmiem.vtspc(luupa connection, EndPoint endPoint, string first, string second)
			{
				ServerSession context = (ServerSession)connection.camcd;
				return new omiqm(server, host, context, endPoint, first, second);
			}

			gkbil zmiem.spakx()
			{
				return this;
			}
		}

		/// <summary>
		/// The key form FindKey requires: a key without a certificate, an X.509 certificate key, or
		/// a key whose fdwlr flag is set.
		/// </summary>
		private enum KeyKind
		{
			Plain = 0,
			X509Certificate = 1,
			OpenSshCertificate = 2
		}
	}
}
