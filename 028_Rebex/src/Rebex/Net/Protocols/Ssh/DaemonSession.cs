using System;
using System.Collections.Generic;
using System.Linq;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// SSH session channel - <b>session</b>.
	/// </summary>
	internal class DaemonSession : ISessionChannel, IInnerSessionChannel
	{
		/// <summary>
		/// Represents type of request to be processed.
		/// </summary>
		private enum ChannelRequestType
		{
			Unknown,
			Starting
		}

		/// <summary>
		/// Local channel number.
		/// </summary>
		private int localChannel;
		/// <summary>
		/// Remote channel number.
		/// </summary>
		private int remoteChannel;
		/// <summary>
		/// Lock object.
		/// </summary>
		object sync = new object();
		/// <summary>
		/// Channel state.
		/// </summary>
		private Rebex.Net.Protocols.Ssh.SessionChannelState state;

		/// <summary>
		/// The transport.
		/// </summary>
		private readonly Transport transport;
		/// <summary>
		/// The owner of this channel.
		/// </summary>
		private readonly SessionChannelsBase<DaemonSession> owner;

		/// <summary>
		/// Channel local window.
		/// </summary>
		private long localWindowSize;
		/// <summary>
		/// Channel remote window.
		/// </summary>
		private long remoteWindowSize;

		/// <summary>
		/// The amount of data received.
		/// </summary>
		private long total;
		/// <summary>
		/// The amount of data sent.
		/// </summary>
		private long totalWrite;

		/// <summary>
		/// Maximum packet size.
		/// </summary>
		private readonly uint maximumPacketSize;
		/// <summary>
		/// Creation date and time.
		/// </summary>
		private readonly DateTime creationTime;

		#region Exec, shell or subsystem requests

		/// <summary>
		/// Requested subsystem.
		/// </summary>
		private SessionSubsystem subsystem;

		#endregion

		#region Pseudo-terminal request

		/// <summary>
		/// Terminal type.
		/// </summary>
		private string terminalType;

		/// <summary>
		/// Terminal character width.
		/// </summary>
		private int terminalWidthC;

		/// <summary>
		/// Terminal character height.
		/// </summary>
		private int terminalHeightC;

		#endregion

		#region Queues

		/// <summary>
		/// FIFO of channel requests this side sent and still awaits a Success or Failure for;
		/// replies are matched to requests in send order.
		/// </summary>
		private readonly Queue<ChannelRequestType> queue;

		#endregion

		#region Packet builders

		/// <summary>
		/// One builder is shared by every outgoing packet of this channel, so each build-and-send
		/// pair must hold the builder's lock, or two threads would overwrite each other's payload.
		/// </summary>
		private readonly PreSendChannelDataPacket dataPacketBuilder;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="DaemonSession"/> class.
		/// </summary>
		/// <param name="transport">The transport.</param>
		/// <param name="owner">The owner.</param>
		/// <param name="openPacket">The channel open request.</param>
		/// <param name="confirmationPacket">The channel open confirmation.</param>
		/// <param name="locallyOpened">A value that identifies whether the channel was opened by this side of a connection.</param>
		internal DaemonSession(Transport transport, SessionChannelsBase<DaemonSession> owner, ChannelOpenPacket openPacket, ChannelOpenConfirmationPacket confirmationPacket, bool locallyOpened)
		{
			// save channel creation time
			creationTime = DateTime.Now.ToUniversalTime();

			// The two branches read the same numbers from opposite packets, because the open
			// packet always comes from the side that started the channel and the confirmation from
			// the other side.
			if (locallyOpened)
			{
				remoteChannel = confirmationPacket.SenderChannel;
				remoteWindowSize = confirmationPacket.InitialWindowSize;
				localChannel = openPacket.SenderChannel;
				localWindowSize = openPacket.InitialWindowSize;
				// The peer's maximum packet size is clamped to 256..32768, so a peer that
				// advertises 0 still gets 256-byte packets and one that advertises 1 MB gets
				// 32768.
				maximumPacketSize = Math.Min(32768u, Math.Max(confirmationPacket.MaximumPacketSize, 256u));
			}
			else
			{
				remoteChannel = openPacket.SenderChannel;
				remoteWindowSize = openPacket.InitialWindowSize;
				localChannel = confirmationPacket.SenderChannel;
				localWindowSize = confirmationPacket.InitialWindowSize;
				// When the peer opened the channel, its limit comes from the open packet. The same
				// 256..32768 clamp applies.
				maximumPacketSize = Math.Min(32768u, Math.Max(openPacket.MaximumPacketSize, 256u));
			}

			// packet builders
			this.dataPacketBuilder = new PreSendChannelDataPacket(this.remoteChannel);
			this.transport = transport;
			this.owner = owner;

			// queues
			this.queue = new Queue<ChannelRequestType>();
		}

		/// <summary>
		/// Gets the local channel number.
		/// </summary>
		/// <value>The local channel number.</value>
		public int LocalChannel
		{
			get { return this.localChannel; }
		}

		/// <summary>
		/// Gets the remote channel number.
		/// </summary>
		/// <value>The remote channel number.</value>
		public int RemoteChannel
		{
			get { return this.remoteChannel; }
		}

		/// <summary>
		/// Checks whether the remote peer has closed the '<b>session</b>' channel.
		/// </summary>
		bool IInnerSessionChannel.IsRemoteClosed
		{
			get { return ((this.state & SessionChannelState.RemoteClosed) == SessionChannelState.RemoteClosed); }
		}

		/// <summary>
		/// Returns local maximum packet size.
		/// </summary>
		int IInnerSessionChannel.LocalMaximumPacketSize
		{
			get { return this.transport.LocalMaximumPacketSize; }
		}

		/// <summary>
		/// Returns local channel number.
		/// </summary>
		int IInnerSessionChannel.ChannelNumber
		{
			get { return this.localChannel; }
		}

		string ISessionChannel.Subsystem
		{
			get { return this.subsystem != null ? this.subsystem.Name : "none"; }
		}

		SessionSubsystem ISessionChannel.Session
		{
			get { return this.subsystem; }
		}

		DateTime ISessionChannel.UpTime
		{
			get { return this.creationTime; }
		}

		long ISessionChannel.DownloadBytes
		{
			get { return this.totalWrite; }
		}

		long ISessionChannel.UploadBytes
		{
			get { return this.total; }
		}

		string IInnerSessionChannel.ClientVersion
		{
			get { return this.transport.RemoteIdentification; }
		}

		/// <summary>
		/// Sends exit status informational message and closes the channel.
		/// </summary>
		/// <param name="exitStatus">The exit status.</param>
		public void SendExitStatus(int? exitStatus)
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				// LocalClosed is set before anything is sent, so a second call returns here and
				// Close goes out at most once.
				if ((this.state & Rebex.Net.Protocols.Ssh.SessionChannelState.LocalClosed) == Rebex.Net.Protocols.Ssh.SessionChannelState.LocalClosed)
				{
					// we have already sent Close, so we can't send anything
					return;
				}

				if ((this.state & SessionChannelState.Aborted) == SessionChannelState.Aborted)
				{
					return;
				}

				this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.LocalClosed;

				if (exitStatus.HasValue)
				{
					// exit-status must precede Close; once Close is sent no further channel
					// message may follow.
					this.SendRequestPacket(new ChannelRequestPacket("exit-status", exitStatus.Value));
				}

				this.SendPacket(Rebex.Net.Protocols.Ssh.Packets.DataPacketType.Close);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		/// <summary>
		/// Sends channel EOF message.
		/// </summary>
		public void SendEof()
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				// Finished marks EOF as sent, so repeated calls send EOF only once.
				if ((this.state & SessionChannelState.Finished) == SessionChannelState.Finished)
				{
					return;
				}
				if ((this.state & SessionChannelState.Aborted) == SessionChannelState.Aborted)
				{
					// the channel was aborted, so we can't send anything
					return;
				}
				this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.Finished;
				this.SendPacket(Rebex.Net.Protocols.Ssh.Packets.DataPacketType.EOF);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		/// <summary>
		/// Sends <paramref name="count"/> bytes from <paramref name="buffer"/>, starting at offset <paramref name="offset"/>.
		/// </summary>
		public int SendData(int dataType, byte[] buffer, int offset, int count)
		{
			// Sends in chunks bounded by the packet size and the remote window. Returns the number
			// of bytes handed to the transport, which can be fewer than count when the window runs
			// out.
			object thisLock = default;
			PreSendChannelDataPacket thePacket = default;
			Rebex.BufferHelper.CheckArguments(buffer, offset, count);

			int rv = 0;
			while (count > 0)
			{
				int i;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
					if ((this.state & SessionChannelState.Aborted) == SessionChannelState.Aborted)
					{
						// channel was aborted
						int length = rv + count;
						// On an aborted channel the whole rest is reported as sent so callers stop
						// retrying. Nothing more goes on the wire.
						return length;
					}
					// check state (if EOF was not sent yet)
					if ((this.state & (SessionChannelState.LocalOpened | SessionChannelState.Finished)) != SessionChannelState.LocalOpened)
					{
						throw new SshException(false, DisconnectionReason.ByApplication, "Data cannot be sent in the current channel state.");
					}
					if (this.remoteWindowSize == 0)
					{
						// A zero window stops sending. The caller gets the partial count and must
						// retry after a WindowAdjust.
						return rv;
					}
					// Example: maximumPacketSize 32768, count 100000, window 5000 gives a
					// 5000-byte chunk.
					i = (int)Math.Min(Math.Min(this.maximumPacketSize, (UInt32)count), this.remoteWindowSize);
					this.remoteWindowSize -= i;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(thisLock);
					}
				}

				lockTaken = false;
				try
				{
					// The state lock is released before sending, so a slow transport send never
					// blocks state changes. The window was already decremented under the state
					// lock.
					System.Threading.Monitor.Enter(thePacket = this.dataPacketBuilder, ref lockTaken);
					// send the data packet
					this.dataPacketBuilder.BuildPacket(dataType, buffer, offset, i);
					this.transport.SendPacket(this.dataPacketBuilder);
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(thePacket);
					}
				}

				rv += i;
				this.totalWrite += i;
				offset += i;
				count -= i;
			}
			return rv;
		}

		/// <summary>
		/// Writes a sequence of bytes to the current stream and advances the current position
		/// within this stream by the number of bytes written.
		/// </summary>
		/// <param name="buffer">An array of bytes. This method copies <paramref name="count"/> bytes from <paramref name="buffer"/> to the current stream.</param>
		/// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin copying bytes to the current stream.</param>
		/// <param name="count">The number of bytes to be written to the current stream.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="buffer"/> is <b>null</b>.</exception>
		/// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="offset"/> or <paramref name="count"/> is negative.</exception>
		/// <exception cref="T:System.ArgumentException"><paramref name="buffer"/> length is less than <paramref name="offset">offset + count</paramref>.</exception>
		public int SendData(byte[] buffer, int offset, int count)
		{
			// -1 selects ordinary Data rather than DataExtended.
			return SendData(-1, buffer, offset, count);
		}

		/// <summary>
		/// Sends an SSH packet to the remote endpoint.
		/// </summary>
		private void SendPacket(DataPacketType packetType)
		{
			bool lockTaken = false;
			PreSendChannelDataPacket thePacket = default;
			try
			{
				System.Threading.Monitor.Enter(thePacket = this.dataPacketBuilder, ref lockTaken);
				this.dataPacketBuilder.BuildPacket(packetType);
				this.transport.SendPacket(this.dataPacketBuilder);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thePacket);
				}
			}
		}

		/// <summary>
		/// Sends a channel-specific packet to the remote endpoint.
		/// </summary>
		private void SendRequestPacket(SshPacket packet)
		{
			bool lockTaken = false;
			PreSendChannelDataPacket thePacket = default;
			try
			{
				System.Threading.Monitor.Enter(thePacket = this.dataPacketBuilder, ref lockTaken);
				// build and send the request
				this.dataPacketBuilder.BuildPacket(packet);
				this.transport.SendPacket(this.dataPacketBuilder);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thePacket);
				}
			}
		}

		/// <summary>
		/// Increments allocated space in local transport window.
		/// </summary>
		public void RaiseLocalWindowSize()
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				UInt32 size = 0;

				// Requires a subsystem; every caller runs after one is assigned.
				Int32 cacheRemaining = this.subsystem.Remaining;
				if (cacheRemaining >= this.localWindowSize)
				{
					// Local window has free space, try increment remaining size.
					if (this.localWindowSize < cacheRemaining / 2)
					{
						size = (UInt32)(cacheRemaining - localWindowSize);
						this.localWindowSize = (UInt32)cacheRemaining;
					}
				}

				if (size > 0)
				{
					this.SendRequestPacket(new WindowAdjustPacket(size));
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		/// <summary>
		/// Requests a subsystem of given <paramref name="type"/> and a given <paramref name="parameter"/>.
		/// </summary>
		/// <param name="type">Type of the subsystem to be requested.</param>
		/// <param name="parameter">Parameter for the subsystem to be requested.</param>
		void ISessionChannel.RequestSubsystem(SessionSubsystem type, string parameter)
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				// Allowed only on a channel that is still exactly Created and has no other state
				// flags.
				if (this.state != SessionChannelState.Created)
				{
					throw new SshException(true, DisconnectionReason.ByApplication, "Subsystem cannot be requested in the current state.");
				}
				if (this.subsystem != null)
				{
					throw new SshException(true, DisconnectionReason.ByApplication, "Subsystem was already requested.");
				}
				this.subsystem = type;
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}

			// Terminal settings from any earlier pty-req are passed on before the request is sent.
			this.subsystem.Initializate(this.terminalType, this.terminalWidthC, this.terminalHeightC);

			// adjust request (aka 'shell', 'exec' or named subsystem)
			string name;
			// A null name or "exec"/"shell" sends "shell" when no parameter is given and "exec"
			// otherwise. Any other name is sent as a "subsystem" request carrying that name.
			switch (type.Name)
			{
				case null:
				case "exec":
				case "shell":
					this.subsystem.AttachTransport(this, parameter);
					if (parameter == null)
					{
						name = "shell";
					}
					else
					{
						name = "exec";
					}
					break;
				default:
					this.subsystem.AttachTransport(this, null);
					parameter = type.Name;
					name = "subsystem";
					break;
			}

			lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				var cr = new ChannelRequestPacket(name, parameter);
				SendRequestPacket(cr);
				// Enqueued under the same lock as the send, so queue order matches wire order for
				// reply matching.
				this.queue.Enqueue(ChannelRequestType.Starting);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		/// <summary>
		/// INTERNAL Requests a specified subsystem.
		/// </summary>
		/// <param name="name">Subsystem name to request.</param>
		/// <param name="parameter">A parameter of the subsystem to request.</param>
		/// <param name="wantReply">A value which specifies whether remote peer is expected to reply to this request.</param>
		private bool RequestSubsystem(string name, string parameter, bool wantReply)
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				if (this.state != SessionChannelState.Created)
				{
					return false;
				}
				if (this.subsystem != null)
				{
					return false;
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}

			// implement request
			try
			{
				// A null result from the provider means the request is refused.
				this.subsystem = this.owner.CreateSubsystem(name, parameter);
				if (this.subsystem == null)
				{
					return false;
				}
				this.subsystem.Initializate(this.terminalType, this.terminalWidthC, this.terminalHeightC);
				this.subsystem.AttachTransport(this, parameter);
			}
			catch (Exception ex)
			{
				// Initialization failures are logged and turned into a refusal instead of tearing
				// down the connection.
				this.transport.WriteLog(Rebex.LogLevel.Error, "Error while initializing subsystem ({0}, {1}): {2}", name, parameter, ex);
				return false;
			}

			// commit the request
			lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				// LocalOpened is set before Start, so data the subsystem sends right away passes
				// the SendData state check.
				this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.LocalOpened;

				this.subsystem.Start();
				this.RaiseLocalWindowSize();

				if (wantReply)
				{
					// Success is sent only after the subsystem started, so the peer's first data
					// finds an open channel.
					SendPacket(DataPacketType.Success);
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}

			return true;

		}

		/// <summary>
		/// Starts a given subsystem in this channel.
		/// </summary>
		/// <param name="subsystem">A subsystem of this request.</param>
		/// <returns>A value that specifies whether the request was granted.</returns>
		internal bool RequestSubsystem(SessionSubsystem subsystem)
		{
			object thisLock = default;
			if (subsystem == null)
			{
				throw new ArgumentNullException(nameof(subsystem));
			}

			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				if (this.state != SessionChannelState.Created)
				{
					return false;
				}
				if (this.subsystem != null)
				{
					return false;
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}

			this.subsystem = subsystem;

			lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.LocalOpened;

				this.subsystem.Start();
				this.RaiseLocalWindowSize();
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}

			return true;
		}

		/// <summary>
		/// Processes a SSH packet of inter-level protocol.
		/// </summary>
		/// <param name="packetType">Type of the packet.</param>
		/// <param name="reader">Payload of the packet.</param>
		internal void ProcessPacket(DataPacketType packetType, PayloadReader reader)
		{
			object argThisLock7 = null;
			object argThisLock6 = null;
			object argThisLock4 = null;
			object argThisLock3 = null;
			// Any packet after an abort is a protocol error that drops the connection.
			if ((this.state & SessionChannelState.Aborted) == SessionChannelState.Aborted)
			{
				throw new SshException(true, DisconnectionReason.ProtocolError, "Received packet in an unsuitable channel state.");
			}

			ChannelRequestType type;
			bool lockTaken;
			object thisLock = null;
			int dataLength;

			switch (packetType)
			{
				case DataPacketType.WindowAdjust:
					// fetch UInt32 size
					UInt32 size = reader.ReadUInt32();
					// The window is tracked as long, so a sum past the 32-bit protocol limit can
					// be detected. Example: 4294967295 plus 1 throws.
					lock (this.sync)
					{
						remoteWindowSize += size;
						if (remoteWindowSize > UInt32.MaxValue)
						{
							throw new SshException(true, DisconnectionReason.ProtocolError, "Remote window size overflow.");
						}
					}
					break;
				case DataPacketType.DataExtended:
					// skip the data type code
					reader.ReadInt32();
					goto case DataPacketType.Data;
				case DataPacketType.Data:
					// fetch length of data sent
					dataLength = reader.ReadInt32();
					if (dataLength == 0)
					{
						break;
					}

					lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(argThisLock3 = this.sync, ref lockTaken);
						// check state (if remote didn't send EOF)
						if ((this.state & (SessionChannelState.LocalOpened | SessionChannelState.RemoteFinished)) != SessionChannelState.LocalOpened)
						{
							throw new SshException(true, DisconnectionReason.ProtocolError, "Received data in an unsuitable channel state.");
						}
						// test whether remote peer exceeds allocated window size
						if (dataLength < 0 || dataLength > localWindowSize)
						{
							throw new SshException(true, DisconnectionReason.ProtocolError, "Received too much data, exceeding the local window size.");
						}
						// decrement local window
						localWindowSize -= dataLength;
						total += dataLength;
					}
					finally
					{
						if (lockTaken)
						{
							System.Threading.Monitor.Exit(argThisLock3);
						}
					}
					// The subsystem is called outside the lock. The reader then skips past the
					// bytes it handed over.
					this.HandleReceivedData(reader.GetBuffer(), reader.Offset, dataLength);
					reader.SkipBytes(dataLength);
					break;
				case DataPacketType.EOF:
					lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(argThisLock6 = this.sync, ref lockTaken);
						if ((this.state & SessionChannelState.RemoteFinished) == SessionChannelState.RemoteFinished)
						{
							throw new SshException(true, DisconnectionReason.ProtocolError, "Received EOF in an unsuitable channel state.");
						}
						// update the state
						this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.RemoteFinished;

						// With no subsystem, EOF from the peer is answered by closing the channel
						// without an exit status.
						if (this.subsystem == null)
						{
							SendExitStatus(null);
							break;
						}
					}
					finally
					{
						if (lockTaken)
						{
							System.Threading.Monitor.Exit(argThisLock6);
						}
					}

					// ... so just inform the subsystem about it
					this.subsystem.ProcessEof();
					break;
				case DataPacketType.Close:
					lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(argThisLock7 = this.sync, ref lockTaken);
						// A second Close is a protocol error. The message text says EOF, but this
						// branch is reached on Close.
						if ((this.state & SessionChannelState.RemoteClosed) == SessionChannelState.RemoteClosed)
						{
							throw new SshException(true, DisconnectionReason.ProtocolError, "Received EOF in an unsuitable channel state.");
						}
						// update the state
						this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.RemoteClosed;

						if (this.subsystem == null)
						{
							// The owner removes the channel after this returns, even when there is
							// no subsystem to dispose.
							return;
						}
					}
					finally
					{
						if (lockTaken)
						{
							System.Threading.Monitor.Exit(argThisLock7);
						}
					}

					// ... so just inform the subsystem about it
					this.subsystem.Dispose();
					break;

				#region ChannelRequest Packet

				case DataPacketType.Request:
					var wantsReply = new ChannelRequestPacket(reader);
					switch (wantsReply.Type)
					{
						case "shell":
							// A null name with a null parameter asks the provider for a shell, and
							// a null name with a parameter asks for exec.
							if (this.RequestSubsystem(null, null, wantsReply.IsWantReply))
							{
								return;
							}
							break;
						case "exec":
							if (this.RequestSubsystem(null, wantsReply.Parameter, wantsReply.IsWantReply))
							{
								return;
							}
							break;
						case "subsystem":
							if (this.RequestSubsystem(wantsReply.Parameter, null, wantsReply.IsWantReply))
							{
								return;
							}
							break;
						case "pty-req":
							// if the subsystem is running, refuse the channel request
							if (this.subsystem != null)
							{
								break;
							}
							this.terminalType = wantsReply.Parameter;
							this.terminalWidthC = wantsReply.SpecWCharactersWidth;
							this.terminalHeightC = wantsReply.SpecHCharactersHeight;

							if (wantsReply.IsWantReply)
							{
								SendPacket(DataPacketType.Success);
							}
							return;
						case "window-change":
							// if no terminal was requested, refuse the channel request
							if (this.terminalType == null)
							{
								break;
							}
							this.terminalWidthC = wantsReply.SpecWCharactersWidth;
							this.terminalHeightC = wantsReply.SpecHCharactersHeight;

							if (this.subsystem != null)
							{
								// A running subsystem is re-initialized with the new size.
								this.subsystem.Initializate(this.terminalType, this.terminalWidthC, this.terminalHeightC);
							}
							if (wantsReply.IsWantReply)
							{
								SendPacket(DataPacketType.Success);
							}
							return;
					}

					// Unknown requests and refused ones both fall through to this point.
					if (wantsReply.IsWantReply)
					{
						SendPacket(DataPacketType.Failure);
					}
					break;

				#endregion

				case DataPacketType.Success:
				case DataPacketType.Failure:
					type = ChannelRequestType.Unknown;
					lockTaken = false;
					try
					{
						System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
						// A reply with no pending request dequeues nothing and becomes Unknown,
						// which is then a protocol error.
						if (this.queue.Count > 0)
						{
							type = this.queue.Dequeue();
						}
					}
					finally
					{
						if (lockTaken)
						{
							System.Threading.Monitor.Exit(thisLock);
						}
					}

					switch (type)
					{
						case ChannelRequestType.Starting:
							if (packetType == DataPacketType.Success)
							{
								lockTaken = false;
								try
								{
									System.Threading.Monitor.Enter(argThisLock4 = this.sync, ref lockTaken);
									// update the state
									this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.LocalOpened;
								}
								finally
								{
									if (lockTaken)
									{
										System.Threading.Monitor.Exit(argThisLock4);
									}
								}
								// start the main loop of the session
								this.subsystem.Start();
								this.RaiseLocalWindowSize();
							}
							else
							{
								// session did not start, so the channel must be closed
								this.subsystem.Dispose();
							}
							break;
						default:
							throw new SshException(true, DisconnectionReason.ProtocolError, "Unexpected packet received.");
					}
					break;

				default:
					throw new SshException(true, DisconnectionReason.ProtocolError, "Unknown packet received.");
			}
		}

		/// <summary>
		/// Processes data sent by remote peer.
		/// </summary>
		/// <param name="index">Position of the data array.</param>
		/// <param name="buffer">Reference of data from remote.</param>
		/// <param name="length">A length of the data array.</param>
		private void HandleReceivedData(byte[] buffer, int index, int length)
		{
			this.subsystem.HandleReceivedData(buffer, index, length);
			this.RaiseLocalWindowSize();
		}

		/// <summary>
		/// Aborts the channel and disposes its subsystem.
		/// </summary>
		internal void AbortChannel()
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				// mark the state as aborted to avoid sending further messages
				this.state |= Rebex.Net.Protocols.Ssh.SessionChannelState.Aborted;

				if (this.subsystem == null)
				{
					return;
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}

			// ... so just inform the subsystem about it
			this.subsystem.Dispose();
		}

		/// <summary>
		/// Reusable builder of outgoing channel packets.
		/// </summary>
		private class PreSendChannelDataPacket : OutgoingPacket
		{
			/// <summary>
			/// Recipient channel number.
			/// </summary>
			private readonly int recipientChannel;
			/// <summary>
			/// Channel-specific packet to be sent.
			/// </summary>
			private SshPacket request;
			/// <summary>
			/// Data type code of extended data, or -1 for ordinary data.
			/// </summary>
			private int dataType;
			/// <summary>
			/// Data to be sent.
			/// </summary>
			private byte[] data;
			private int dataOffset;
			private int dataLength;

			public PreSendChannelDataPacket(int recipientChannel) : base(default(DataPacketType))
			{
				this.recipientChannel = recipientChannel;
			}

			/// <summary>
			/// Layout: recipient channel, then either the request body or an optional type code
			/// followed by data. Nothing more follows for bare types such as EOF or Close.
			/// </summary>
			protected override void WritePayload(PayloadReader writer)
			{
				writer.Write(this.recipientChannel);
				if (this.request != null)
				{
					this.request.WriteTo(writer);
					return;
				}

				if (this.data != null)
				{
					if (this.dataType != -1)
					{
						writer.Write(this.dataType);
					}
					writer.WriteBytes(this.data, this.dataOffset, this.dataLength);
				}
			}

			public void BuildPacket(SshPacket packet)
			{
				this.request = packet;
				this.data = null;
				this.PacketType = packet.PacketType;
			}

			public void BuildPacket(DataPacketType packetType)
			{
				this.request = null;
				this.data = null;
				this.PacketType = packetType;
			}

			public void BuildPacket(int dataType, byte[] buffer, int offset, int count)
			{
				Rebex.BufferHelper.CheckArguments(buffer, offset, count);
				this.request = null;
				this.dataType = dataType;
				// Only a reference to the caller's buffer is kept, so the buffer must stay
				// unchanged until the packet is sent.
				this.data = buffer;
				this.dataOffset = offset;
				this.dataLength = count;
				if (dataType == -1)
				{
					this.PacketType = DataPacketType.Data;
					return;
				}
				this.PacketType = DataPacketType.DataExtended;
			}

			public override bool IsWantReply
			{
				get
				{
					// Anything but a channel request is reported as wanting a reply.
					if (this.request == null)
					{
						return true;
					}
					var channelRequest = this.request as ChannelRequestPacket;
					if (channelRequest == null)
					{
						return true;
					}
					return channelRequest.IsWantReply;
				}
			}
		}

	}
}
