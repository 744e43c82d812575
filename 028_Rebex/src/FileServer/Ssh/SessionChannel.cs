namespace FileServer.Ssh
{
	
	/// <summary>
	/// Session channel abstraction.
	/// </summary>
	internal class SessionChannel : IChannelInfo, FileServer.Ssh.IForwardedChannel
	{
		// local id
		private readonly int localId;
		
		/// <summary>
		/// Gets the ID of the channel on local side.
		/// </summary>
		public int LocalId { get { return localId; } }
		
		// remote id
		private readonly int remoteId;
		
		/// <summary>
		/// Gets the ID of the channel on remote side.
		/// </summary>
		public int RemoteId { get { return remoteId; } }
		
		// send buffer that is reused in order to prevent unnecessary garbage collector operations when sending data
		private readonly ChannelMessageBuffer sendBuffer;
		
		// The controller.
		private readonly ServerSession controller;

		// The connection service.
		private readonly ConnectionService service;
		
		// date and time when the channel was opened
		private readonly System.DateTime openedAt;
		
		// maximal packet size
		private readonly uint maxPacketSize;
		
		// local window size
		private long localWindowSize;
		
		// remote window size
		private long remoteWindowSize;
		
		// total data bytes received
		private long bytesReceived;
		
		// total data bytes sent
		private long bytesSent;
		
		// Protects all channel state fields.
		private object syncRoot = new object();
		
		// current state
		private ChannelState state;
		
		// session subsystem implementation (shell, sftp or exec)
		private Subsystem subsystem;

		// remote terminal type
		private string terminalType;

		// remote terminal width
		private int terminalWidth;

		// remote terminal height
		private int terminalHeight;

		/// <summary>
		/// Determines whether channel is closed.
		/// </summary>
		bool FileServer.Ssh.IForwardedChannel.IsClosed { get { return (state & ChannelState.CloseReceived) == ChannelState.CloseReceived; } }
		
		/// <summary>
		/// Gets ID of the channel on local side.
		/// Accessed from 'local forwarding' classes.
		/// </summary>
		int FileServer.Ssh.IForwardedChannel.LocalChannelId { get { return localId; } }

		/// <summary>
		/// Gets name of the running subsystem.
		/// </summary>
		string IChannelInfo.SubsystemName { get { if (subsystem == null) return "none"; else return subsystem.Name; } }

		/// <summary>
		/// Gets the subsystem engine.
		/// </summary>
		Subsystem IChannelInfo.Subsystem { get { return subsystem; } }

		/// <summary>
		/// Gets timestamp of the channel's opening.
		/// </summary>
		System.DateTime IChannelInfo.OpenedAt { get { return openedAt; } }

		/// <summary>
		/// Gets total number of incoming data bytes which passed through this channel.
		/// </summary>
		long IChannelInfo.BytesReceived { get { return bytesReceived; } }

		/// <summary>
		/// Gets total number of outgoing data bytes which passed through this channel.
		/// </summary>
		long IChannelInfo.BytesSent { get { return bytesSent; } }
		
		/// <summary>
		/// Gets host name where the channel is connected.
		/// </summary>
		string FileServer.Ssh.IForwardedChannel.HostName { get { return controller.HostName; } }

		/// <summary>
		/// Initializes a new instance of <see cref="SessionChannel"/> class.
		/// </summary>
		internal SessionChannel(ServerSession session, ConnectionService connectionService, FileServer.Ssh.ChannelOpenMessage openMessage, FileServer.Ssh.ChannelOpenConfirmationMessage confirmation, bool openedLocally)
		{
			// Stored as UTC so the open time compares consistently across hosts and
			// daylight-saving changes.
			openedAt = System.DateTime.Now.ToUniversalTime();
			// The open message always comes from the initiator and the confirmation from the
			// responder, so the side that opened the channel decides which message holds the local
			// and which the remote id and window.
			if (openedLocally)
			{
				remoteId = confirmation.SenderChannel;
				remoteWindowSize = confirmation.InitialWindowSize;
				localId = openMessage.SenderChannel;
				localWindowSize = openMessage.InitialWindowSize;
				
				// have to use remote's maxmimal packet size
				maxPacketSize = System.Math.Min(32768, System.Math.Max(confirmation.MaximumPacketSize, 256));
			}
			else
			{
				remoteId = openMessage.SenderChannel;
				remoteWindowSize = openMessage.InitialWindowSize;
				localId = confirmation.SenderChannel;
				localWindowSize = confirmation.InitialWindowSize;
				
				// have to use remote's maxmimal packet size
				maxPacketSize = System.Math.Min(32768, System.Math.Max(openMessage.MaximumPacketSize, 256));
			}
			
			// The reused buffer is bound to the remote id, because every outgoing channel message
			// is addressed to the peer's channel number.
			sendBuffer = new ChannelMessageBuffer(remoteId);
			controller = session;
			service = connectionService;
		}
		
		/// <summary>
		/// Closes the channel by a CLOSE message.
		/// </summary>
		public void Close(int? exitStatus)
		{
			lock (syncRoot)
			{
				// Close is idempotent: a second call, or a call after Destroy, sends nothing.
				if ((state & ChannelState.CloseSent) == ChannelState.CloseSent) return;
				if ((state & ChannelState.Destroyed) == ChannelState.Destroyed) return;
				state |= ChannelState.CloseSent;
			}
			
			// propagate exit-status
			if (exitStatus != null)
				SendRequest(new FileServer.Ssh.ChannelRequestPayload("exit-status", exitStatus.Value));
			
			// send Close
			SendCommand(FileServer.Ssh.MessageType.ChannelClose);
		}
		
		/// <summary>
		/// Disables further data sending by an EOF message.
		/// </summary>
		public void SendEof()
		{
			lock (syncRoot)
			{
				// EOF is sent at most once and never after the channel has been destroyed.
				if ((state & ChannelState.EofSent) == ChannelState.EofSent) return;
				if ((state & ChannelState.Destroyed) == ChannelState.Destroyed) return;
				state |= ChannelState.EofSent;
			}
			
			// send EOF
			SendCommand(FileServer.Ssh.MessageType.ChannelEof);
		}

		/// <summary>
		/// Sends data using SSH_MSG_CHANNEL_DATA or SSH_MSG_CHANNEL_EXTENDED_DATA.
		/// Accessed from local forwarding classes.
		/// </summary>
		public int SendData(int dataTypeCode, byte[] buffer, int offset, int count)
		{
			// Arguments are checked before any state is changed, so invalid input leaves the
			// window untouched.
			FileServer.Ssh.BufferChecks.Validate(buffer, offset, count);

			int sent = 0;					// total number of bytes sent
			int chunk;						// number of sent bytes in current iteration
			
			// send data (respecting max packet size)
			while (count > 0)
			{
				lock (syncRoot)
				{
					if ((state & ChannelState.Destroyed) == ChannelState.Destroyed)
					{
						// Channel was closed, we silently pretend that we have written
						// the data, because the only caller of this method is a local
						// forwarding class, which cannot continue for another bit anyway.
						return sent + count;
					}
					// Sending requires Open without EofSent; this also rejects a channel whose
					// subsystem was never started.
					if ((state & (ChannelState.Open | ChannelState.EofSent)) != ChannelState.Open)
					{
						throw new Rebex.Net.Protocols.Ssh.SshException(false, FileServer.Ssh.SshErrorCode.InvalidState, "Data cannot be sent in the current channel state.");
					}
					// With an exhausted window the method returns a partial count, which can be
					// zero; the caller must retry after a window adjust raises the window.
					if (remoteWindowSize == 0)
					{
						return sent;
					}
					
					// send one more packet, at most
					chunk = (int)System.Math.Min(System.Math.Min(maxPacketSize, count), remoteWindowSize);
					// The window is reserved under the lock before sending, so concurrent writers
					// can never together exceed it.
					remoteWindowSize -= chunk;
				}
				
				// send this chunk
				lock (sendBuffer)
				{
					sendBuffer.SetData(dataTypeCode, buffer, offset, chunk);
					controller.Send(sendBuffer, null);
				}
				
				// update progress counter
				sent += chunk;
				// This counter is updated outside syncRoot.
				bytesSent += chunk;
				
				// prepare for next part
				offset += chunk;
				count -= chunk;
			}
			
			return sent;
		}
		
		/// <summary>
		/// Sends data using SSH_MSG_CHANNEL_DATA.
		/// Accessed from subsystem implementations.
		/// </summary>
		public int Write(byte[] buffer, int offset, int count)
		{
			// A type code of -1 selects plain CHANNEL_DATA rather than extended data.
			return SendData(-1, buffer, offset, count);
		}
		
		/// <summary>
		/// Sends a type-specific command which doesn't have any arguments.
		/// </summary>
		private void SendCommand(FileServer.Ssh.MessageType type)
		{
			lock (sendBuffer)
			{
				// create and send the message
				sendBuffer.SetCommand(type);
				controller.Send(sendBuffer, null);
			}
		}
		
		/// <summary>
		/// Requests a channel operation on remote side.
		/// </summary>
		private void SendRequest(FileServer.Ssh.ChannelPayload payload)
		{
			lock (sendBuffer)
			{
				// create and send the message
				sendBuffer.SetPayload(payload);
				controller.Send(sendBuffer, null);
			}
		}
		
		/// <summary>
		/// Passes received data to subsystem for processing.
		/// </summary>
		private void ProcessData(byte[] buffer, int offset, int count)
		{
			subsystem.ProcessData(buffer, offset, count);
			// The window is refilled after the subsystem has consumed the data, so the peer gets
			// more credit only as space frees up.
			AdjustWindow();
		}
		
		/// <summary>
		/// Refresh the channel's local window size.
		/// </summary>
		public void AdjustWindow()
		{
			uint increment = 0;
			int windowSize;

			// increase local window size when it's significantly decreased
			lock (syncRoot)
			{
				// The subsystem's WindowSize is the target window; the local window is topped back
				// up to it.
				windowSize = subsystem.WindowSize;
				// The window is adjusted only after it falls below half the target; for example
				// with a target of 65536 and a remaining 30000, the increment is 35536. This
				// avoids sending one adjust message per packet.
				if (windowSize >= localWindowSize && localWindowSize < windowSize / 2)
				{
					increment = (uint)(windowSize - localWindowSize);
					localWindowSize = windowSize;
				}
			}

			// The message is sent outside the lock because SendRequest takes the send buffer lock
			// and performs I/O.
			if (increment > 0)
				SendRequest(new FileServer.Ssh.WindowAdjustPayload(increment));
		}

		/// <summary>
		/// Loads and launches the requested subsystem implementation.
		/// </summary>
		private bool StartSubsystem(string subsystemName, string command, bool wantReply)
		{
			lock (syncRoot)
			{
				// hosting only once
				if (state != 0) return false;
				if (subsystem != null) return false;
			}

			// try to get the subsystem
			string error;
			bool started = false;
			try
			{
				// A null name with a null command means a shell, and a null name with a command
				// means exec; the dispatcher decides which one.
				subsystem = service.CreateSubsystem(subsystemName, command, out error);
				if (subsystem != null)
				{
					// Terminal settings from an earlier pty-req are applied before Start, so the
					// subsystem sees them from the beginning.
					subsystem.SetTerminal(terminalType, terminalWidth, terminalHeight);
					subsystem.Start(this, command);
					started = true;
				}
			}
			catch (System.Exception ex)
			{
				// just store the error description, but do not throw it
				error = ex.ToString();
			}

			// send the result code
			if (!started)
			{
				controller.LogFormat(
					Rebex.LogLevel.Error,
					"Error while initializing subsystem ({0}{1}{2}): {3}",
					subsystemName, command == null ? "" : ", ", command, error);
				if (wantReply) SendCommand(FileServer.Ssh.MessageType.ChannelFailure);
				return true;
			}
			lock (syncRoot)
			{
				// Open is set before OnOpened and before the first window adjust, so data accepted
				// after this point passes the state check.
				state |= ChannelState.Open;
				subsystem.OnOpened();
			}
			// This initial adjust grants the peer its first receive window according to the
			// subsystem's target.
			AdjustWindow();
			if (wantReply) SendCommand(FileServer.Ssh.MessageType.ChannelSuccess);
			return true;
		}

		/// <summary>
		/// Assigns a subsystem to the channel.
		/// </summary>
		internal bool AttachSubsystem(FileServer.Ssh.Subsystem subsystem)
		{
			if (subsystem == null) throw new System.ArgumentNullException("subsystem");
			
			// set the subsystem
			lock (syncRoot)
			{
				// Attaching follows the same once-only rule as StartSubsystem, but it sends no
				// reply.
				if (state != 0) return false;
				if (this.subsystem != null) return false;
				this.subsystem = subsystem;
				// OnOpened runs while syncRoot is still held.
				state |= ChannelState.Open;
				this.subsystem.OnOpened();
			}
			
			// send an initial window size adjustment message
			AdjustWindow();
			return true;
		}

		/// <summary>
		/// Passes specified packet to channel for processing.
		/// </summary>
		internal void ProcessPacket(FileServer.Ssh.MessageType type, FileServer.Ssh.SshPacket packet, int sequenceNumber)
		{
			// channel shouldn't receive any message unless it's opened
			if ((state & ChannelState.Destroyed) == ChannelState.Destroyed)
				throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.InvalidState,
					"Received packet in an unsuitable channel state.");

			switch (type)
			{
					// increase the remote window size
				case FileServer.Ssh.MessageType.ChannelWindowAdjust:
					uint increment = packet.ReadUInt32();
					lock (syncRoot)
					{
						remoteWindowSize += increment;
						// Window additions that would go beyond 2^32-1 are a protocol error and
						// tear down the connection.
						if (remoteWindowSize > uint.MaxValue)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
								"Remote window size overflow.");
					}
					break;
					
					// extended data is processed like regular data (its type code is skipped)
				case FileServer.Ssh.MessageType.ChannelExtendedData:
					// The data type code is read and discarded; stderr-type input is treated like
					// ordinary data.
					packet.ReadInt32();
					goto case FileServer.Ssh.MessageType.ChannelData;
					
					// the connection data
				case FileServer.Ssh.MessageType.ChannelData:
					int length = packet.ReadInt32();
					// An empty data message is ignored without any state check.
					if (length == 0) break;
					
					// check channel state
					lock (syncRoot)
					{
						// Data is accepted only while the channel is Open and before an EOF has
						// been received.
						if ((state & (ChannelState.Open | ChannelState.EofReceived))
							!= ChannelState.Open)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
								"Received data in an unsuitable channel state.");
						// A peer that sends more than the window it was granted violates flow
						// control and is disconnected.
						if (length > localWindowSize)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
								"Received too much data, exceeding the local window size.");
						
						localWindowSize -= length;
						bytesReceived += length;
					}
					
					// pass the data to the subsystem
					ProcessData(packet.GetBuffer(), packet.Position, length);
					// The packet is advanced past the data only after the subsystem has processed
					// it in place.
					packet.Skip(length);
					break;
					
					// connection EOF
				case FileServer.Ssh.MessageType.ChannelEof:
					// check channel state
					lock (syncRoot)
					{
						if ((state & ChannelState.EofReceived) == ChannelState.EofReceived)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
								"Received EOF in an unsuitable channel state.");
						state |= ChannelState.EofReceived;
					}
					
					// just close the channel immediately if no services are running
					if (subsystem == null)
					{
						// Without a subsystem there is nothing left to drain, so an EOF leads
						// directly to close.
						Close(null);
						break;
					}
					
					// signal subsystem that it should expect no more data from remote
					subsystem.OnEof();
					break;
					
					// connection close
				case FileServer.Ssh.MessageType.ChannelClose:
					// check channel state
					lock (syncRoot)
					{
						if ((state & ChannelState.CloseReceived) == ChannelState.CloseReceived)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
								"Received EOF in an unsuitable channel state.");
						state |= ChannelState.CloseReceived;
						
						// The break here leaves the switch from inside the lock.
						if (subsystem == null) break;
					}
					subsystem.Terminate();
					break;
					
					// some request has been requested
				case FileServer.Ssh.MessageType.ChannelRequest:
					// parse the message
					FileServer.Ssh.ChannelRequestPayload request = new FileServer.Ssh.ChannelRequestPayload(packet);
					controller.LogFormat(
						Rebex.LogLevel.Debug,
						"Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').",
						request.RequestType, request.Value);
					switch (request.RequestType)
					{
							// the user requested a shell
						case "shell":
							// StartSubsystem returns true once it has answered the request itself;
							// a false return means no reply was sent, so the final failure reply
							// follows.
							if (StartSubsystem(null, null, request.WantReply)) return;
							break;
							
							// the user requested execution of some command
						case "exec":
							if (StartSubsystem(null, request.Value, request.WantReply)) return;
							break;
							
							// the user requested execution of some specialized application
						case "subsystem":
							if (StartSubsystem(request.Value, null, request.WantReply)) return;
							break;
							
							// the users wants to setup a pseudoterminal
						case "pty-req":
							// can't copntinue if we are already hosting something or this is not a terminal
							if (subsystem != null || !ParseTerminalSize(request)) break;

							// store the information
							terminalType = request.Value;
							if (request.WantReply)
								SendCommand(FileServer.Ssh.MessageType.ChannelSuccess);
							return;

							// the user has changed the window size
						case "window-change":
							// A window-change is honoured only after a pty-req has recorded a
							// terminal type.
							if (terminalType != null && ParseTerminalSize(request))
							{
								if (subsystem != null)
									subsystem.SetTerminal(terminalType, terminalWidth, terminalHeight);

								if (request.WantReply) SendCommand(FileServer.Ssh.MessageType.ChannelSuccess);
								return;
							}

							// fall through
							break;
					}
					
					// the request type hasn't been recognized, report failure
					if (request.WantReply) SendCommand(FileServer.Ssh.MessageType.ChannelFailure);
					break;

				// success or failure is not expected, the remote system seems to be confused
				case FileServer.Ssh.MessageType.ChannelSuccess:
				case FileServer.Ssh.MessageType.ChannelFailure:
					// This side never sends requests with want-reply, so an incoming success or
					// failure reply is a protocol error.
					throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
						"Unexpected packet received.");

				default:
					// report the packet as unimplemented
					controller.Send(new FileServer.Ssh.UnimplementedMessage(sequenceNumber), null);
					break;
			}
		}

		// Parses the extended information part of pty-req and window-change requests.
		private bool ParseTerminalSize(FileServer.Ssh.ChannelRequestPayload request)
		{
			int height = request.Height;
			int width = request.Width;
			// Sizes outside 0..999 reject the request; a value of 0 or 1 falls back to the 80x25
			// default.
			if (height < 0 || height > 999 || width < 0 || width > 999)
				return false;

			terminalHeight = height > 1 ? height : 25;
			terminalWidth = width > 1 ? width : 80;
			return true;
		}

		/// <summary>
		/// Destroys the session and releases all allocated resources.
		/// </summary>
		internal void Destroy()
		{
			// mark the channel as closed
			lock (syncRoot)
			{
				// Destroyed stops any further send and makes the next incoming packet fail.
				state |= ChannelState.Destroyed;
				if (subsystem == null) return;
			}
			
			// signal the subsystem to terminate itself
			subsystem.Terminate();
		}
		
		#region channelRequestMessage
		/// <summary>
		/// A single mutable message is reused for data, commands and requests; callers must hold a
		/// lock on it from the moment they set it until Send returns.
		/// </summary>
		private class ChannelMessageBuffer : FileServer.Ssh.ChannelMessage
		{
			private readonly int recipientChannel;
			
			private FileServer.Ssh.ChannelPayload payload;
			
			// extended data type code
			private int dataTypeCode;

			// buffer containing sent data
			private byte[] data;

			// offset into buffer containing sent data
			private int dataOffset;

			// length of sent data
			private int dataLength;

			protected override void WriteContent(FileServer.Ssh.SshPacket packet)
			{
				// write destination channel ID
				packet.WriteInt32(recipientChannel);
				
				// do we send requests or do we send data?
				if (payload != null)
				{
					payload.WriteTo(packet);
				}
				else if (data != null)
				{
					// write extended data type code (may be void)
					if (dataTypeCode != -1)
						packet.WriteInt32(dataTypeCode);
					
					// write the data
					packet.WriteBytes(data, dataOffset, dataLength);
				}
			}
			
			/// <summary>
			/// The message type starts as a placeholder; every Set method overwrites it before
			/// sending.
			/// </summary>
			public ChannelMessageBuffer(int recipientChannel) : base(default(FileServer.Ssh.MessageType))
			{
				this.recipientChannel = recipientChannel;
			}
			
			public void SetPayload(FileServer.Ssh.ChannelPayload payload)
			{
				this.payload = payload;
				data = null;
				Type = payload.MessageType;
			}
			
			public void SetCommand(FileServer.Ssh.MessageType type)
			{
				payload = null;
				data = null;
				Type = type;
			}
			
			public void SetData(int dataTypeCode, byte[] buffer, int offset, int count)
			{
				FileServer.Ssh.BufferChecks.Validate(buffer, offset, count);
				payload = null;
				this.dataTypeCode = dataTypeCode;
				data = buffer;
				dataOffset = offset;
				dataLength = count;
				
				// set the type
				if (dataTypeCode == -1)
					Type = FileServer.Ssh.MessageType.ChannelData;
				else
					Type = FileServer.Ssh.MessageType.ChannelExtendedData;
			}

			public override bool IsSignificant
			{
				get
				{
					// Only requests without want-reply are marked as not significant; data,
					// commands and other payloads always count.
					if (payload == null) return true;
					FileServer.Ssh.ChannelRequestPayload request = payload as FileServer.Ssh.ChannelRequestPayload;
					if (request == null) return true;
					return request.WantReply;
				}
			}
			
			#endregion
		}
		
		private enum DataDirection
		{
			Inbound, Outbound
		}
	}
}
