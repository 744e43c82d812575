/*
 * Adapts an SSH channel to the ISocket interface so socket-style callers can move data through a
 * TCP channel opened over an SSH session. An instance built from a session alone has no channel
 * until Connect opens one, and Send and Receive throw until then; an instance built from a channel
 * uses it at once. Data calls go to the channel, while the timeout and session info come from the
 * session.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net.Ssh {

	internal class Ssh2Socket : ISocket, IDisposable {

		readonly SshSession session;
		SshChannel channel;

		internal Ssh2Socket(SshSession session) {
			this.session = session;
		}

		internal Ssh2Socket(SshChannel channel) {
			session = channel.Session;
			this.channel = channel;
		}

		public SessionInfo SessionInfo {
			get { return session.GetSessionInfo(); }
		}

		public int Timeout {
			get { return session.Timeout; }
			// Assignments are ignored, so Timeout always reads the session's value.
			set { }
		}

		public int Available {
			// Bytes already buffered in the channel are reported first; otherwise the channel is
			// asked, and any negative answer is clamped to 0.
			get { return ((channel.BufferedLength > 0) ? channel.BufferedLength : Math.Max(0, channel.GetAvailable(0))); }
		}

		public bool Connected {
			get {
				if (channel == null) {
					return false;
				}
				// Buffered data keeps the socket reported as connected even after the channel
				// leaves the Open state, so the remaining bytes can still be read.
				if (Available > 0) {
					return true;
				}
				return (channel.State == SshChannelState.Open);
			}
		}

		public EndPoint LocalEndPoint {
			get { return null; }
		}

		public EndPoint RemoteEndPoint {
			get { return null; }
		}

		public bool Poll(int microSeconds, PollMode mode) {
			return channel.Poll(microSeconds, mode);
		}

		public void Connect(EndPoint remoteEP) {
			// Only an IPEndPoint is accepted; its address is passed as a string and its port as
			// is. Each Connect replaces the current channel.
			if (!(remoteEP is IPEndPoint endpoint)) throw new ArgumentException(global::fb.fq(29083));

			channel = session.OpenTcpChannel(endpoint.Address.ToString(), endpoint.Port);
		}

		public void Connect(string serverName, int serverPort) {
			channel = session.OpenTcpChannel(serverName, serverPort);
		}

		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags) {
			if (channel == null)
				throw new InvalidOperationException(global::fb.fq(24923));
			return channel.Send(buffer, offset, count);
		}

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags) {
			if (channel == null)
				throw new InvalidOperationException(global::fb.fq(24923));
			return channel.Receive(buffer, offset, count);
		}

		public void Shutdown(SocketShutdown how) {
			if (channel != null)
				channel.Shutdown();
		}

		public void Close() {
			if (channel != null)
				channel.Close();
		}

		/// <summary>
		/// Dispose does the same as Close.
		/// </summary>
		public void Dispose()
		{
			Close();
		}
	}
}
