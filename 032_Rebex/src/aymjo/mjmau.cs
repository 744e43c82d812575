/*
 * Relays bytes both ways between a socket and an SSH channel. OnSocketReceiveCompleted reads
 * socket data into socketBuffer, pushes it into the channel and then starts the next receive.
 * SendChannelDataToSocket pulls channel data into channelBuffer and writes it with BeginSend, and
 * the completion of that send loops back for more. The syncRoot lock guards the sendOffset/sendEnd
 * window and the sending flag, so only one send pass runs at a time. Extended-data events wake the
 * send side and report when the channel closes, and any unexpected failure ends in mxmjt, which
 * closes both the socket and the channel.
 */
namespace aymjo {
	using System;
	using System.Net.Sockets;
	using System.Threading;

	using Rebex;
	using Rebex.Net;
	using Rebex.IO;

	internal class mjmau : owrsx {
		/// <summary>
		/// Sets how many socket operations in a row may complete synchronously before the next one
		/// is handed to goxdj.soqqt, instead of being started from inside the completion callback,
		/// which keeps the call stack bounded.
		/// </summary>
		private const int MaxNestedOperations = 100;
		private readonly WaitCallback receiveCallback;
		private readonly WaitCallback sendCallback;
		private int nestedReceiveCount;
		private int nestedSendCount;
		private readonly int channelId;
		private readonly Ssh ssh;
		private readonly Socket socket;
		private readonly SshChannel channel;
		private readonly SshTunnel tunnel;
		private readonly byte[] socketBuffer;
		private readonly byte[] channelBuffer;
		private readonly object syncRoot;
		/// <summary>
		/// channelBuffer[sendOffset..sendEnd) holds channel bytes that have been read but not yet
		/// written to the socket; both values are reset to 0 once they meet.
		/// </summary>
		private int sendOffset;
		private int sendEnd;
		/// <summary>
		/// Stays true while a send pass or a BeginSend is in flight; any wake-up during that time
		/// returns early, and the completion callback starts the next pass.
		/// </summary>
		private bool sending;
		private bool channelClosed;
		public mjmau(Ssh ssh, Socket socket, SshChannel channel, SshTunnel tunnel) {
			this.channelId = channel.sazbt;
			this.ssh = ssh;
			this.socket = socket;
			this.channel = channel;
			this.tunnel = tunnel;
			this.syncRoot = new object();
			this.channelBuffer = new byte[1024 * 16];
			this.socketBuffer = new byte[1024 * 16];
			// The handler below reacts to this event, so SendEvent is needed for it to be raised
			// at all.
			this.channel.ExtendedDataMode = SshChannelExtendedDataMode.Ignore | SshChannelExtendedDataMode.SendEvent;
			this.channel.ExtendedDataReceived += this.OnExtendedDataReceived;
			this.nestedReceiveCount = 0;
			this.nestedSendCount = 0;
			this.sendCallback = this.SendFromThreadPool;
			this.receiveCallback = this.ReceiveFromThreadPool;
			// Starts the socket-to-channel loop, then flushes any channel data that is already
			// waiting.
			this.socket.BeginReceive(this.socketBuffer, 0, this.socketBuffer.Length, SocketFlags.None, this.OnSocketReceiveCompleted, null);
			this.SendChannelDataToSocket();
		}
		public int riwta { get { int result = (int)this.channelId; return result; } }
		private void ReportError(string message, Exception error) {
			this.ssh.bctxa(LogLevel.Error, "SSH", "{0}: {1}", message, error);
			this.tunnel.jftin(error);
		}
		private void OnExtendedDataReceived(object sender, SshExtendedDataReceivedEventArgs e) {
			try {
				// Only type code 0 is handled here; a zero-length notice marks the channel as
				// closed, so that the next send pass shuts the socket down.
				if (e.TypeCode != 0) return;
				lock (this.syncRoot) {
					if (e.Length == 0) {
						this.ssh.rdovz(LogLevel.Debug, "SSH", "Tunnel's SSH channel has been closed.");
						if (this.channel.State == SshChannelState.Closed) {
							this.ssh.gowqk(this, null);
						}
						this.channelClosed = true;
					}
				}
				// Runs for every handled notice, either forwarding new data or, once the channel
				// has closed, finishing the socket side.
				this.SendChannelDataToSocket();
			} catch (Exception ex) {
				// Reporting is wrapped on its own so that a failure while logging still lets mxmjt
				// close the tunnel.
				try {
					try {
						if (this.IsExpectedError(ex) == false) {
							this.ReportError(yvbhm.qjjot("Error while proxying data - channel ID: {0}.", this.riwta), ex);
						}
					} catch (Exception ex2) {
						this.ssh.bctxa(LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedChannelData-Exception handler-ProcessReportError exception: {0}", ex2);
					}
					this.mxmjt();
				} catch (Exception ex3) {
					this.ReportError("Error while closing tunnel.", ex3);
				}
			}
		}
		private void SendChannelDataToSocket() {
			try {
				int start;
				int end;
				lock (this.syncRoot) {
					// A pass that is already running picks up new data when its send completes, so
					// this call returns without reading.
					if (this.sending == true) return;
					this.sending = true;
					// Continues when data is waiting or left unsent, or when the channel has
					// closed so the socket can be shut down.
					if (this.channel.Available <= 0 && this.channelClosed == false
						&& this.sendOffset == this.sendEnd) {
						this.sending = false;
						return;
					}
					// Everything has been sent, so the window rewinds and new data is read into
					// the start of channelBuffer; for example, offset=end=500 becomes 0 and 0.
					if (this.sendOffset == this.sendEnd) {
						this.sendOffset = 0;
						this.sendEnd = 0;
					}
					start = this.sendOffset;
					end = this.sendEnd;
				}
				// Reads also after the channel closes; new bytes are appended after end, into the
				// free tail of channelBuffer only.
				if (this.channel.Available > 0 || this.channelClosed) {
					end += this.channel.Receive(this.channelBuffer, end, this.channelBuffer.Length - end);
				}
				bool keepSending;
				if (this.socket.Connected == false) {
					keepSending = false;
				} else if (end > start) {
					keepSending = true;
				} else {
					// Nothing is left to send even after reading, as when the channel has closed,
					// so the socket's send side is ended and the socket is closed.
					this.socket.Shutdown(SocketShutdown.Send);
					this.socket.Close();
					keepSending = false;
				}
				// Stores the window back; sending stays true while BeginSend is pending, so no
				// second pass can overlap it.
				lock (this.syncRoot) {
					this.sendOffset = start;
					this.sendEnd = end;
					this.sending = keepSending;
				}
				if (keepSending == false) return;
				this.socket.BeginSend(this.channelBuffer, start, end - start, SocketFlags.None, this.OnSocketSendCompleted, null);
			} catch (Exception ex) {
				this.ssh.bctxa(LogLevel.Error, "SSH", "Error while proxying data from channel to socket: {0}", ex);
				// Any failure clears sending and closes both ends.
				lock (this.syncRoot) {
					this.sending = false;
				}
				this.mxmjt();
			}
		}
		private void OnSocketSendCompleted(IAsyncResult result) {
			try {
				var tooDeep = (bool)false;
				lock (this.syncRoot) {
					// Counts back-to-back synchronous completions and resets the count on an
					// asynchronous one; the 101st in a row sets tooDeep.
					if (result.CompletedSynchronously == true) this.nestedSendCount++;
					else this.nestedSendCount = 0;
					tooDeep = this.nestedSendCount > MaxNestedOperations;
					if (tooDeep == true) this.nestedSendCount = 0;
				}
				if (this.socket.Connected == false) {
					// EndSend must still be called to finish the operation, but once the socket is
					// gone its errors are ignored and no bytes are counted.
					try {
						this.socket.EndSend(result);
					} catch {
					}
				} else {
					// Advances by the bytes actually written; with a window of 0..1000 and 600
					// sent, sendOffset becomes 600 and the next pass sends 600..1000.
					this.sendOffset += this.socket.EndSend(result);
				}
				lock (this.syncRoot) {
					// Cleared before the next pass, which would otherwise return early at its
					// sending check.
					this.sending = false;
				}
				if (this.socket.Connected == false) return;
				if (tooDeep == false) {
					this.SendChannelDataToSocket();
				} else {
					this.ssh.rdovz(LogLevel.Debug, "SSH", "Max limit of nested send operations has been reached. The next send operation will be posted to the ThreadPool.");
					// Past the limit, the next pass runs through sendCallback by way of
					// goxdj.soqqt; a false result is raised as an error.
					if (goxdj.soqqt(this.sendCallback) == false) {
						throw new SshException("SshTunnelChannel-SentChannelData-SendCallback-QueueWorkItem failed.");
					}
				}
			} catch (Exception ex) {
				try {
					if (this.IsExpectedError(ex) == false) {
						this.ReportError(yvbhm.qjjot("Error while proxying data - channel ID: {0}.", this.riwta), ex);
					}
				} catch (Exception ex2) {
					this.ssh.bctxa(LogLevel.Error, "SSH", "Error while reporting exception: {0}", ex2);
				}
				this.mxmjt();
				lock (this.syncRoot) {
					this.sending = false;
				}
			}
		}
		private void OnSocketReceiveCompleted(IAsyncResult result) {
			try {
				var received = (int)0;
				try {
					// Not locked, because only one receive is outstanding at a time: the next one
					// is started only from here or from ReceiveFromThreadPool.
					if (result.CompletedSynchronously == true) this.nestedReceiveCount++;
					else this.nestedReceiveCount = 0;
					if (this.socket.Connected == false) {
						try {
							this.socket.EndReceive(result);
						} catch {
						}
						received = 0;
					} else {
						received = this.socket.EndReceive(result);
					}
				} catch (ObjectDisposedException) {
					received = 0;
				}
				// Zero bytes ends the socket-to-channel direction: the channel is shut down and
				// the socket closed, without the EOF that ifqsl sends.
				if (received == 0) {
					this.ssh.rdovz(LogLevel.Debug, "SSH", "Socket receive operation on tunnel returned 0 bytes.");
					this.channel.Shutdown();
					this.fwvnf();
					return;
				}
				int offset = 0;
				// Send may take fewer bytes than offered, so this loops and rechecks the channel
				// each time; if the channel is no longer usable, everything is closed.
				while (received > 0) {
					if (this.IsChannelUsable() == false) {
						this.mxmjt();
						return;
					}
					var sent = (int)this.channel.Send(this.socketBuffer, offset, received);
					offset += sent;
					received -= sent;
				}
				try {
					if (this.socket.Connected == true) {
						// Re-arms directly for up to 100 synchronous completions in a row; after
						// that, the receive is restarted through receiveCallback.
						if (this.nestedReceiveCount < MaxNestedOperations) {
							this.socket.BeginReceive(this.socketBuffer, 0, this.socketBuffer.Length, SocketFlags.None, this.OnSocketReceiveCompleted, null);
						} else {
							this.ssh.rdovz(LogLevel.Debug, "SSH", "Max limit of nested receive operations has been reached. The next receive operation will be posted to the ThreadPool.");
							this.nestedReceiveCount = 0;
							if (goxdj.soqqt(this.receiveCallback) == false) {
								throw new SshException("SshTunnelChannel-ReceivedSocketData-ReceiveCallback-QueueWorkItem failed.");
							}
						}
						// Returns only when the next receive has been started; a disconnected
						// socket or a failed restart falls through to mxmjt.
						return;
					}
				} catch (Exception ex) {
					this.ssh.bctxa(LogLevel.Error, "SSH", "Error while receiving tunnel data from socket: {0}", ex);
				}
				this.mxmjt();
			} catch (Exception ex) {
				try {
					if (this.IsExpectedError(ex) == false) {
						this.ReportError(yvbhm.qjjot("Error while proxying data - channel ID: {0}.", this.riwta), ex);
					}
				} catch (Exception ex2) {
					this.ssh.bctxa(LogLevel.Error, "SSH", "Error while reporting exception: {0}", ex2);
				}
				this.mxmjt();
			}
		}
		private bool IsChannelUsable() {
			// The channel counts as usable only if it is not marked closed here, is Open, and
			// ssh.mcypr is true.
			if (this.channelClosed == true) return false;
			if (this.channel.State != SshChannelState.Open) return false;
			return this.ssh.mcypr;
		}
		private bool IsExpectedError(Exception error) {
			// Errors that only reflect teardown are not reported: an SshException once the channel
			// is unusable, an ObjectDisposedException, or socket error code 10053.
			var sshError = error as SshException;
			bool expected;
			if (sshError != null && this.IsChannelUsable() == false) {
				expected = true;
			} else {
				expected = error is ObjectDisposedException;
			}
			if (expected == true) return expected;
			var socketError = error as SocketException;
			if (socketError != null && socketError.ErrorCode == 10053) {
				expected = true;
			}
			return expected;
		}
		public void fwvnf() {
			try {
				this.socket.Close();
			} catch (Exception ex) {
				this.ssh.bctxa(LogLevel.Error, "SSH", "Error while closing tunnel's socket: {0}", ex);
			}
		}
		public void ifqsl() {
			try {
				// Sends EOF before shutting the channel down; channelClosed is set in finally, so
				// later checks treat the channel as gone even if these steps fail.
				this.ssh.rdovz(LogLevel.Debug, "SSH", "Closing tunnel's SSH channel.");
				try {
					this.channel.SendEof();
				} catch (Exception ex) {
					this.ssh.bctxa(LogLevel.Error, "SSH", "Error while sending EOF: {0}", ex);
				}
				this.channel.Shutdown();
			} catch (Exception ex) {
				this.ssh.bctxa(LogLevel.Error, "SSH", "Error while closing tunnel's SSH channel: {0}", ex);
			} finally {
				this.channelClosed = true;
			}
		}
		public void mxmjt() {
			// Closes the socket first and then the channel; each step catches and logs its own
			// errors.
			this.fwvnf();
			this.ifqsl();
		}
		private void SendFromThreadPool(object state) {
			this.SendChannelDataToSocket();
		}
		private void ReceiveFromThreadPool(object state) {
			try {
				// Restarts the socket receive from a thread-pool callback on a fresh stack; if
				// that fails, the tunnel is closed.
				this.socket.BeginReceive(this.socketBuffer, 0, this.socketBuffer.Length, SocketFlags.None, this.OnSocketReceiveCompleted, null);
			} catch (Exception ex) {
				this.ssh.bctxa(LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedSocketData-ReceiveCallback: {0}", ex);
				this.mxmjt();
				this.ssh.rdovz(LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedSocketData-ReceiveCallback: After Close");
			}
		}
	}
}
