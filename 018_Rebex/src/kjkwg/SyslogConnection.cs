/*
 * Represents one syslog client connection, either TCP built from a socket or UDP built from a
 * remote endpoint. Each protocol draws ids from its own static counter. The name is built lazily
 * from the protocol and the id. Closing happens only once: the first CloseAsync call closes the
 * attached stream if one was set, and the socket otherwise. Every caller gets the same task, which
 * completes even when closing fails; failures are only logged.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace kjkwg {
	internal class SyslogConnection {
		/// <summary>
		/// Shared by all TCP connections and incremented atomically. UDP ids come from a separate
		/// counter, so one id can occur under both protocols, which is why Equals also compares
		/// Protocol.
		/// </summary>
		private static int tcpCounter;

		private static int udpCounter;

		/// <summary>
		/// Completes once closing finishes, and also serves as the lock object guarding the closing
		/// flag.
		/// </summary>
		private readonly TaskCompletionSource<object> closed;

		private readonly hlqzl logger;

		private readonly Lazy<string> name;

		private int id;

		private SyslogBinding binding;

		private Socket socket;

		private IPEndPoint remoteEndPoint;

		private bool closing;

		private ISyslogStream stream;

		public int Id {
			get {
				return id;
			}
			private set {
				id = value;
			}
		}

		public SyslogBinding Binding {
			get {
				return binding;
			}
			private set {
				binding = value;
			}
		}

		public SyslogTransportProtocol Protocol => Binding.Protocol;

		public Socket Socket {
			get {
				return socket;
			}
			private set {
				socket = value;
			}
		}

		public IPEndPoint RemoteEndPoint {
			get {
				return remoteEndPoint;
			}
			private set {
				remoteEndPoint = value;
			}
		}

		public bool IsClosing {
			get {
				return closing;
			}
			private set {
				closing = value;
			}
		}

		public string Name => name.Value;

		/// <summary>
		/// The setter is public. CloseAsync closes through this stream when it is set, and falls
		/// back to Socket otherwise.
		/// </summary>
		public ISyslogStream Stream {
			get {
				return stream;
			}
			set {
				stream = value;
			}
		}

		private SyslogConnection(int id, SyslogBinding binding, Socket socket, IPEndPoint remoteEndPoint, hlqzl logger) {
			closed = new TaskCompletionSource<object>();
			// Maps a counter that has wrapped negative back into 0..int.MaxValue. int.MinValue
			// gives (int.MinValue + 1) + int.MaxValue = 0, and -1 gives int.MaxValue. Nonnegative
			// ids pass unchanged.
			Id = ((id >= 0) ? id : ((id + 1) + int.MaxValue));
			Binding = binding;
			Socket = socket;
			RemoteEndPoint = remoteEndPoint;
			this.logger = logger;
			// Deferred until first use; CreateName reads Protocol through Binding.
			name = new Lazy<string>(CreateName);
		}

		public static SyslogConnection CreateTcp(SyslogBinding binding, Socket socket, hlqzl logger) {
			// The remote endpoint is read from the socket and is null when it is not an
			// IPEndPoint.
			return new SyslogConnection(Interlocked.Increment(ref SyslogConnection.tcpCounter), binding, socket, socket.RemoteEndPoint as IPEndPoint, logger);
		}

		public static SyslogConnection CreateUdp(SyslogBinding binding, IPEndPoint remoteEndPoint, hlqzl logger) {
			return new SyslogConnection(Interlocked.Increment(ref SyslogConnection.udpCounter), binding, null, remoteEndPoint, logger);
		}

		public override int GetHashCode() {
			// The bitwise complement makes every UDP id hash negative. A TCP and a UDP connection
			// with id 5 hash as 5 and -6.
			if (Protocol != SyslogTransportProtocol.Udp) {
				return Id;
			}
			return ~Id;
		}

		public override bool Equals(object obj) {
			SyslogConnection other = obj as SyslogConnection;
			return other != null && other.Id == Id && other.Protocol == Protocol && other.RemoteEndPoint == RemoteEndPoint;
		}

		public void Close(int timeout) {
			try {
				// Task.Wait takes milliseconds. On timeout nothing is cancelled and only a debug
				// entry is written.
				if (!CloseAsync().Wait(timeout)) {
					Log(Rebex.LogLevel.Debug, Name, "Connection was not closed within the time limit.");
				}
			} catch (Exception ex) {
				LogCloseError(ex);
			}
		}

		public Task CloseAsync() {
			// This is an unlocked fast path. The re-check under the lock lets exactly one caller
			// perform the close, and later callers share its task.
			if (IsClosing) {
				return closed.Task;
			}
			lock (closed) {
				if (IsClosing) {
					return closed.Task;
				}
				IsClosing = true;
			}
			// Skips formatting, and building Name, unless debug entries are wanted.
			if (logger.Level <= Rebex.LogLevel.Debug) {
				LogFormat(Rebex.LogLevel.Debug, Name, "Closing connection: {0}<=={1}==>{2}.", Binding.ktubi, Protocol, RemoteEndPoint);
			}
			if (Stream != null) {
				try {
					// The close task completes only after the stream's close finishes. That task's
					// exception, if any, is logged, not rethrown.
					Stream.CloseAsync().ContinueWith((Task task) => {
						CompleteClose(task.Exception);
					});
				} catch (Exception ex) {
					// A synchronous throw from the stream close still completes the close task.
					CompleteClose(ex);
				}
			} else {
				try {
					// Errors are logged and the finally still completes the task, so waiters are
					// released either way.
					Socket.Close();
				} catch (Exception ex) {
					LogCloseError(ex);
				} finally {
					SetClosed();
				}
			}
			return closed.Task;
		}

		private void SetClosed() {
			// TrySetResult makes a repeated completion harmless.
			closed.TrySetResult(null);
		}

		private void CompleteClose(Exception error) {
			try {
				LogCloseError(error);
			} finally {
				SetClosed();
			}
		}

		private void LogCloseError(Exception error) {
			if (error != null) {
				LogFormat(Rebex.LogLevel.Debug, Name, "Error while closing connection: {0}", error);
			}
		}

		private void LogFormat(Rebex.LogLevel level, string source, string format, params object[] args) {
			// Logging failures are swallowed so they cannot interrupt closing.
			try {
				qjdhm.lioys(logger, level, source, format, args);
			} catch {
			}
		}

		private void Log(Rebex.LogLevel level, string source, string message) {
			try {
				logger.jpkod(level, source, message);
			} catch {
			}
		}

		private string CreateName() {
			if (Protocol != SyslogTransportProtocol.Udp)
			{
				return string.Format("Connection #{0}", Id);
			}
			return string.Format("UDP #{0}", Id);
		}
	}
}
