using System;
using System.Collections.Generic;

using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh {
	/// <summary>
	/// Represents an SSH channel.
	/// </summary>
	internal class SshServerChannel : HHN, IHN {

		/// <summary>
		/// Outgoing data packets are capped at this size even if the peer advertises a larger
		/// maximum packet size.
		/// </summary>
		private const uint constMaxPacketSize = 32768;
		/// <summary>
		/// Lower bound applied to the peer's advertised maximum packet size, so a tiny or zero
		/// value still lets data flow.
		/// </summary>
		private const uint minPacketSize = 256;

		private readonly int localChannel;
		private readonly int remoteChannel;
		private readonly SshPacketChannelData writeRequestPacket;
		private readonly YKN session;
		private readonly SshServerConnection connection;
		private readonly DateTime activity;
		private readonly uint remoteMaxPacketSize;
		private long localWindow;
		private long remoteWindow;
		private long bytesReceived;
		private long bytesSent;
		private UHN state;
		private JHN subsystem;
		/// <summary>
		/// FIFO of requests sent with want-reply; each incoming SUCCESS or FAILURE is matched to
		/// the oldest entry, so replies must arrive in send order.
		/// </summary>
		private readonly Queue<OutgoingRequestKind> outgoingRequests;
		private string terminalType;
		private int terminalWidth;
		private int terminalHeight;
		private object syncLock = new object();

		/// <summary>Constructor.</summary>
		internal SshServerChannel(YKN conn, SshServerConnection conns, EFN channelOpenRequestPacket, ZFN channelOpenConfirmationPacket, bool forConnection)
			: base() {
			// Set once at construction and never updated, so the last-activity value is really the
			// channel creation time in UTC.
			activity = DateTime.Now.ToUniversalTime();

			// forConnection is true when this side sent the open request; the peer's id, window
			// and packet limit then come from the confirmation instead of the request.
			if (forConnection) {
				this.remoteChannel = channelOpenConfirmationPacket.MN;
				this.remoteWindow = channelOpenConfirmationPacket.YN;
				localChannel = channelOpenRequestPacket.MN;
				localWindow = channelOpenRequestPacket.YN;
				// Clamped to the range 256..32768; for example an advertised 100 becomes 256 and
				// 65536 becomes 32768.
				remoteMaxPacketSize = Math.Min(constMaxPacketSize, Math.Max(channelOpenConfirmationPacket.UN, minPacketSize));
			}
			else {
				this.remoteChannel = channelOpenRequestPacket.MN;
				this.remoteWindow = channelOpenRequestPacket.YN;
				localChannel = channelOpenConfirmationPacket.MN;
				localWindow = channelOpenConfirmationPacket.YN;
				remoteMaxPacketSize = Math.Min(constMaxPacketSize, Math.Max(channelOpenRequestPacket.UN, minPacketSize));
			}

			// One packet object is reused for every send on this channel; all writers lock on it
			// so its contents are not overwritten while it is being sent.
			this.writeRequestPacket = new SshPacketChannelData(remoteChannel);

			this.session = conn;
			this.connection = conns;

			this.outgoingRequests = new Queue<OutgoingRequestKind>();
		}
		
		/// <summary>
		/// Gets local channel id.
		/// </summary>
		public int LocalChannelId {
			get { return localChannel; }
		}

		/// <summary>
		/// Gets remote channel id.
		/// </summary>
		public int RemoteChannelId {
			get { return remoteChannel; }
		}

		/// <summary>
		/// Gets a value indicating whether the remote side closed the channel.
		/// </summary>
		bool IHN.XE {
			get {
				return (state & UHN.L) == UHN.L;
			}
		}

		/// <summary>
		/// Gets channel number.
		/// </summary>
		int IHN.FE {
			get { return localChannel; }
		}

		/// <summary>
		/// Gets channel type.
		/// </summary>
		string HHN.LE {
			get {
				if (subsystem == null) {
					return "none";
				}
				else {
					return subsystem.GG;
				}
			}
		}

		JHN HHN.VE {
			get {
				return subsystem;
			}
		}

		/// <summary>
		/// Gets time of last activity.
		/// </summary>
		DateTime HHN.OE {
			get { return activity; }
		}

		/// <summary>
		/// Gets read bytes.
		/// </summary>
		long HHN.DE {
			get { return bytesReceived; }
		}

		/// <summary>
		/// Gets written bytes.
		/// </summary>
		long HHN.CE {
			get { return bytesSent; }
		}

		/// <summary>
		/// Gets remote identification.
		/// </summary>
		string IHN.AE {
			get { return session.TZ; }
		}

		/// <summary>
		/// Sends the exit status (if any) and SSH_MSG_CHANNEL_CLOSE.
		/// </summary>
		public void QE(int? _exitStatus) {
			lock (syncLock) {
				if ((state & UHN.I) == UHN.I) {
					return;
				}
				if ((state & UHN.M) == UHN.M) {
					return;
				}

				state = state | UHN.I;

				if (_exitStatus != null) {
                    // The exit status must go out before CLOSE, because the peer may ignore
                    // channel requests that arrive after it.
                    SendPacket(new RXN("exit-status", _exitStatus.Value));
				}

				SendPacket(CFN.MZ);

			}
		}

		/// <summary>
		/// Sends SSH_MSG_CHANNEL_EOF.
		/// </summary>
		public void WE() {
			lock (syncLock) {
				if ((state & UHN.U) == UHN.U) {
					return;
				}
				if ((state & UHN.M) == UHN.M) {
					return;
				}

				state = state | UHN.U;

				SendPacket(CFN.NZ);
			}
		}

		/// <summary>
		/// Writes data to SSH channel.
		/// </summary>
		///	<param name="type">Extended data type.</param>
		///	<param name="buffer">Array to send from.</param>
		///	<param name="offset">Zero-based byte offset in <paramref name="buffer" /> to begin sending bytes to the channel.</param>
		///	<param name="count">Number of bytes to write.</param>
		/// <returns>Number of sent bytes.</returns>
		public int KE(int type, byte[] buffer, int offset, int count) {
			JL.NE(buffer, offset, count);

			int total = 0;

			while (count > 0) {
				int packetSize;

				lock (syncLock) {
					if ((state & UHN.M) == UHN.M) {
						// After Release the remaining bytes are reported as sent and silently
						// dropped, so writers do not fail during shutdown.
						return total + count;
					}
					// Data is allowed only when the channel is started and EOF has not been sent.
					if ((state & (UHN.N | UHN.U)) != UHN.N) {
						throw new HKN(false, TFN.B, "Data cannot be sent in the current channel state.");
					}

					// is window size big enough to send some data? 
					if (remoteWindow == 0) {
						return total;
					}

					// Example: count 100000, packet limit 32768 and window 20000 send 20000 bytes
					// in this round.
					packetSize = (int)Math.Min(Math.Min(remoteMaxPacketSize, count), remoteWindow);
					remoteWindow = remoteWindow - packetSize;
				}

				// synchronous send (do not release) - prevent thread switching
                lock (writeRequestPacket) {
                    writeRequestPacket.SetData(type, buffer, offset, packetSize);

                    session.BG(writeRequestPacket);
				}

				total = total + packetSize;

				bytesSent += packetSize;

				offset = offset + packetSize;
				count = count - packetSize;
			}

			return total;
		}
		
		/// <summary>
		/// Writes data to SSH channel.
		/// </summary>
		///	<param name="buffer">Array to send from.</param>
		///	<param name="offset">Zero-based byte offset in <paramref name="buffer" /> to begin sending bytes to the channel.</param>
		///	<param name="count">Number of bytes to write.</param>
		/// <returns>Number of sent bytes.</returns>
		public int KE(byte[] buffer, int offset, int count) {
			return KE(-1, buffer, offset, count);
		}

		private void SendPacket(VXN packet) {
			lock (writeRequestPacket) {
				writeRequestPacket.SetData(packet);
				session.BG(writeRequestPacket);
			}
		}

		private void SendPacket(CFN packetType) {
			lock (writeRequestPacket) {
				writeRequestPacket.SetData(packetType);
				session.BG(writeRequestPacket);
			}
		}

		private void AppendData(byte[] data, int offset, int count) {
			// The subsystem consumes the data before the window is reconsidered, so SE sees the
			// buffer space freed by this append.
			subsystem.IG(data, offset, count);
			SE();
		}

		/// <summary>
		/// Tests adjusting local window and sends a window adjust packet if needed.
		/// </summary>
		public void SE() {
			uint bytesAdded = 0;
			int required;

			lock (syncLock) {
				required = subsystem.NG;
				if (required >= localWindow) {
					if (localWindow < required / 2) {
						bytesAdded = (uint)(required - localWindow);
						localWindow = required;
					}
				}

				if (bytesAdded > 0) {
					SendPacket(new JXN(bytesAdded));
				}
			}
		}

		void HHN.TE(JHN _subsystem, string _command) {
			string request;

			// initialize

			lock (syncLock) {
				if (state != 0) {
					throw new HKN(true, TFN.B, "Subsystem cannot be requested in the current state.");
				}
				if (subsystem != null) {
					throw new HKN(true, TFN.B, "Subsystem was already requested.");
				}

				subsystem = _subsystem;
			}

			// Terminal settings are passed before the subsystem is opened, so it sees any pty
			// already requested.
			subsystem.MG(terminalType, terminalWidth, terminalHeight);

			// open

			request = _subsystem.GG;
			switch (request) {
				case null:
				case "exec":
				case "shell":
					subsystem.YG(this, _command);

					// A null command means an interactive shell; otherwise the command is sent as
					// an exec request.
					if (_command == null) {
						request = "shell";
					}
					else {
						request = "exec";
					}
					break;
				default:

					subsystem.YG(this, null);

					_command = _subsystem.GG;
					request = "subsystem";
					break;
			}

			lock (syncLock) {
                RXN packetRequest = new RXN(request, _command);
                SendPacket(packetRequest);

				// Enqueued after the send under the same lock, so the queue order matches the
				// order in which requests were sent.
				outgoingRequests.Enqueue(OutgoingRequestKind.ChannelOpenConfirm);
			}
		}

		private bool StartSubsystem(string _name, string _command, bool _wantReply) {
			lock (syncLock) {
				if (state != 0) {
					return false;
				}
				if (subsystem != null) {
					return false;
				}
			}

			string reason = null;
			bool initialized = false;

			try {
				// The factory can return null with a reason, or throw; both paths lead to the
				// failure reply below.
				subsystem = connection.CreateSubsystem(_name, _command, out reason);
				if (subsystem != null) {
					subsystem.MG(terminalType, terminalWidth, terminalHeight);
					subsystem.YG(this, _command);
					initialized = true;
				}
			}
			catch (Exception e) {
				reason = e.ToString();
			}

			if (!initialized) {
				session.VG(LogLevel.Error, "Error while initializing subsystem ({0}{1}{2}): {3}", _name, _command == null ? "" : ", ", _command, reason);

				if (_wantReply) {
					SendPacket(CFN.IZ);
				}
				return true;
			}

			// set state
			lock (syncLock) {
				// The state is marked started before the subsystem is notified and the initial
				// window is sent, so incoming data accepted after this point is not rejected.
				state = state | UHN.N;
				subsystem.UG();
				SE();

				if (_wantReply) {
					SendPacket(CFN.UZ);
				}
			}

			return true;
		}

		internal bool StartSubsystem(JHN _subsystem) {
			if (_subsystem == null) {
				throw new ArgumentNullException("subsystem");
			}

			lock (syncLock) {
				if (state != 0) {
					return false;
				}
				if (subsystem != null) {
					return false;
				}
			}

			subsystem = _subsystem;

			lock (syncLock) {
				state = state | UHN.N;
				subsystem.UG();
				SE();
			}

			return true;
		}

		/// <summary>
		/// Processes packet.
		/// </summary>
		/// <param name="type">Packet type.</param>
		/// <param name="reader">Packet reader.</param>
		internal void ProcessPacket(CFN type, YM reader) {
			// Any packet arriving after Release is treated as a protocol error.
			if ((state & UHN.M) == UHN.M) {
				throw new HKN(true, TFN.B, "Received packet in an unsuitable channel state.");
			}

			switch (type) {
				// SSH_MSG_CHANNEL_WINDOW_ADJUST
				case CFN.EZ: {
					uint bytesToAdd = reader.RE();
					lock (syncLock) {
						remoteWindow += bytesToAdd;
						// A window adjust that takes the total past 2^32-1 is fatal, which is why the
						// window is held in a long.
						if (remoteWindow > uint.MaxValue) {
							throw new HKN(true, TFN.M, "Remote window size overflow.");
						}
					}
					return;
				}

				case CFN.GZ:
				// SSH_MSG_CHANNEL_EXTENDED_DATA
				case CFN.ZZ: {
					// SSH_MSG_CHANNEL_DATA
					if (type == CFN.GZ) {
						int dataType = reader.VE();
					}
					int length = reader.VE();

					// Zero-length data is ignored before any state checks.
					if (length == 0) {
						return;
					}

					// add to window
					lock (syncLock) {
						// Data is accepted only while started and before the peer's EOF.
						if ((state & (UHN.N | UHN.Q)) != UHN.N) {
							throw new HKN(true, TFN.M, "Received data in an unsuitable channel state.");
						}
						// The peer may not exceed the window it was granted; doing so is a fatal
						// error.
						if (length < 0 || length > localWindow) {
							throw new HKN(true, TFN.M, "Received too much data, exceeding the local window size.");
						}

						localWindow = localWindow - length;
						bytesReceived += length;
					}

					// append them
					AppendData(reader.GE(), reader.EE, length);
					reader.ME(length);
				}
				break;

				// SSH_MSG_CHANNEL_EOF
				case CFN.NZ:
					lock (syncLock) {
						if ((state & UHN.Q) == UHN.Q) {
							throw new HKN(true, TFN.M, "Received EOF in an unsuitable channel state.");
						}
						state = state | UHN.Q;

						// Without a subsystem there is nothing to drain, so the channel is closed
						// immediately.
						if (subsystem == null) {
							QE(null);
							break;
						}
					}

					subsystem.HG();

					break;

				// SSH_MSG_CHANNEL_CLOSE
				case CFN.MZ:
					lock (syncLock) {
						if ((state & UHN.L) == UHN.L) {
							throw new HKN(true, TFN.M, "Received EOF in an unsuitable channel state.");
						}

						state = state | UHN.L;

						if (subsystem == null) {
							return;
						}
					}

					subsystem.XG();

					break;

				// SSH_MSG_CHANNEL_REQUEST
				case CFN.YZ: {
                        RXN packet = new RXN(reader);

						switch (packet.B) {
							case "shell":
								// On failure each branch falls into default, so a request that
								// cannot be honoured is answered with FAILURE when a reply is
								// wanted.
								if (StartSubsystem(null, null, packet.EE)) {
									break;
								}
								goto default;

							case "exec":
								if (StartSubsystem(null, packet.PE, packet.EE)) {
									break;
								}
								goto default;

							case "subsystem":
								if (StartSubsystem(packet.PE, null, packet.EE)) {
									break;
								}
								goto default;

							case "pty-req":
								// A pty can be requested only before a subsystem starts; its
								// values are applied when the subsystem is created.
								if (subsystem != null) {
									goto default;
								}

								terminalType = packet.PE;
								terminalWidth = packet.ZE;
								terminalHeight = packet.GE;

								if (packet.EE) {
									SendPacket(CFN.UZ);
								}

								break;

							case "window-change":
								// Window-change is accepted only after a pty-req has set a
								// terminal type.
								if (terminalType != null) {
									terminalWidth = packet.ZE;
									terminalHeight = packet.GE;

									if (subsystem != null) {
										subsystem.MG(terminalType, terminalWidth, terminalHeight);
									}

									if (packet.EE) {
										SendPacket(CFN.UZ);
									}

									break;
								}
								goto default;

							default: {
									if (packet.EE) {
										SendPacket(CFN.IZ);
									}
									break;
								}
						}

						break;
					}

				// SSH_MSG_CHANNEL_SUCCESS
				// SSH_MSG_CHANNEL_FAILURE
				case CFN.UZ:
				case CFN.IZ:
					OutgoingRequestKind request = OutgoingRequestKind.Unknown;

					lock (syncLock) {
						if (outgoingRequests.Count > 0) {
							request = outgoingRequests.Dequeue();
						}
					}

					// Only the open request has a tracked reply; any other unmatched SUCCESS or
					// FAILURE is fatal.
					if (request == OutgoingRequestKind.ChannelOpenConfirm) {
						if (type == CFN.UZ) {
							lock (syncLock)
								state = state | UHN.N;

							subsystem.UG();
							SE();
							break;
						}
						else {
							// When the peer refuses the request, the subsystem is closed instead
							// of started.
							subsystem.XG();
						}
						break;
					}
					throw new HKN(true, TFN.M, "Unexpected packet received.");

				default:
					throw new HKN(true, TFN.M, "Unknown packet received.");
			}
		}

		/// <summary>
		/// Releases all allocated resources.
		/// </summary>
		internal void Release() {
			lock (syncLock) {
				state = state | UHN.M;
				if (subsystem == null) {
					return;
				}
			}

			subsystem.XG();
		}

		/// <summary>
		/// SSH_MSG_CHANNEL_DATA/SSH_MSG_CHANNEL_EXTENDED_DATA packet.
		/// </summary>
		private class SshPacketChannelData : SshRecyclablePacket {
			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="channel">Channel ID.</param>
			public SshPacketChannelData(int channel)
				: base(0) {
				this.channel = channel;
			}

			protected override void WritePayload(YM writer) {
				writer.SE(channel);

				// A callable packet writes its own body; otherwise raw data is written, with the
				// extended-data type code only for type values other than -1.
				if (callablePacket != null) {
					callablePacket.C(writer);
				}
				else if (data != null) {
					if (dataType != -1) {
						writer.SE(dataType);
					}
					writer.LE(data, dataOffset, dataCount);
				}
			}

			/// <summary>
			/// Sets data.
			/// </summary>
			/// <param name="_packet">Packet.</param>
			public void SetData(VXN _packet) {
				callablePacket = _packet;
				data = null;
				base.PacketType = _packet.J;
			}

			/// <summary>
			/// Sets data.
			/// </summary>
			/// <param name="_packetType">Packet type.</param>
			public void SetData(CFN _packetType) {
				callablePacket = null;
				data = null;
				base.PacketType = _packetType;
			}

			/// <summary>
			/// Sets data.
			/// </summary>
			/// <param name="_dataType">Extra data type.</param>
			/// <param name="_data">Data buffer.</param>
			/// <param name="_dataOffset">Data buffer offset.</param>
			/// <param name="_dataCount">Count of bytes to write.</param>
			public void SetData(int _dataType, byte[] _data, int _dataOffset, int _dataCount) {
				JL.NE(_data, _dataOffset, _dataCount);

				this.callablePacket = null;
				this.dataType = _dataType;
				this.data = _data;
				this.dataOffset = _dataOffset;
				this.dataCount = _dataCount;

				// Type -1 selects CHANNEL_DATA; any other value selects CHANNEL_EXTENDED_DATA
				// carrying that type code.
				if (_dataType == -1) {
					base.PacketType = CFN.ZZ;
				}
				else {
					base.PacketType = CFN.GZ;
				}
			}

			/// <summary>
			/// Gets flag specifying whether packet is relevant to size calculation.
			/// </summary>
			/// <remarks>
			/// If false is returned and buffered, the packet owner should take care about halting
			/// before packet overwriting.
			/// </remarks>
			public override bool IsSizeRelevant {
				get {
					if (callablePacket == null) {
						return true;
					}
                    else if (callablePacket is RXN) {
                        // A channel request counts toward size only when it wants a reply.
                        return ((RXN)callablePacket).EE;
					}

					return true;
				}
			}

			int channel;
			int dataType;
			VXN callablePacket;
			byte[] data;
			int dataOffset;
			int dataCount;
		}

		private enum OutgoingRequestKind {
			Unknown = 0,
			ChannelOpenConfirm = 1,
		}
	}
}
