using System;
using System.Collections.Generic;

using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh {
	/// <summary>
	/// Represents an opened SSH service.
	/// </summary>
	internal abstract class SshService {
		/// <summary>
		/// Gets name of SSH service.
		/// </summary>
		abstract public string ServiceName {
			get;
		}

		/// <summary>
		/// Gets channels.
		/// </summary>
		/// <returns></returns>
		abstract public HHN[] GetChannels();

		/// <summary>
		/// Initializes the connection layer.
		/// </summary>
		protected internal abstract void Initialize(YKN session);

		/// <summary>
		/// Processes an incoming packet.
		/// </summary>
		protected internal abstract void ProcessPacket(CFN type, YM reader);

		/// <summary>
		/// Releases all allocated resources.
		/// </summary>
		protected internal abstract void Release();
	}

	/// <summary>
	/// Represents server SSH connection.
	/// </summary>
	internal abstract class SshServerConnection : SshService {
		private readonly object syncLock;
		private YKN session;
		private readonly Dictionary<int, SshServerChannel> channels;
		private readonly BUN callback;
		private int nextChannelId;

		public SshServerConnection(BUN callback)
			: base() {
			this.syncLock = new object();
			this.channels = new Dictionary<int, SshServerChannel>();
			this.callback = callback;
		}
		
		public override string ServiceName {
			get { return "ssh-connection"; }
		}

		/// <summary>
		/// Gets channels.
		/// </summary>
		/// <returns></returns>
		public override HHN[] GetChannels() {
			List<HHN> objects = new List<HHN>();

			lock (syncLock) {
				foreach (HHN channel in channels.Values) {
					if (channel != null)
						objects.Add(channel);
				}
			}


			return objects.ToArray();
		}


		/// <summary>
		/// Reserves new channel number.
		/// </summary>
		/// <returns>Channel number.</returns>
		internal int ReserveChannelId() {
			int result;

			lock (syncLock) {
				do {
					result = nextChannelId;
					nextChannelId++;
				}
				while (channels.ContainsKey(result));

				// Placeholder entries are null; the null checks in Release and in the open
				// confirmation and failure handlers depend on this.
				channels.Add(result, null);
			}

			return result;
		}

		/// <summary>
		/// Assigns new channel.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="sshChannel">The SSH channel.</param>
		internal void AssignChannel(int id, SshServerChannel sshChannel) {
			lock (syncLock) {
				channels[id] = sshChannel;
			}
		}

		/// <summary>
		/// Releases channel.
		/// </summary>
		/// <param name="id">The id.</param>
		internal void ReleaseChannel(int id) {
			lock (syncLock) {
				if (!channels.ContainsKey(id)) {
					throw new HKN(true, TFN.M, string.Format("Channel {0} does not exist.", id));
				}

				// Existence was checked just before under the same lock, so Remove always succeeds
				// here.
				bool result = channels.Remove(id);
			}
		}

		/// <summary>
		/// Gets channel.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns></returns>
		internal SshServerChannel GetChannel(int id) {
			SshServerChannel sshChannel;

			lock (syncLock) {
				if (!channels.TryGetValue(id, out sshChannel)) {
					throw new HKN(true, TFN.M, string.Format("Channel {0} does not exist.", id));
				}
			}

			return sshChannel;
		}


		/// <summary>
		/// Initializes the SSH-CONNECTION service.
		/// </summary>
		protected internal override void Initialize(YKN tcpConnection) {
			this.session = tcpConnection;
		}

		/// <summary>
		/// Stops all channels.
		/// </summary>
		protected internal override void Release() {
			lock (syncLock) {
				foreach (SshServerChannel sshChannel in channels.Values) {
					if (sshChannel != null) {
						session.VG(LogLevel.Debug, string.Format("Shutting down channel {0}.", sshChannel.LocalChannelId));

						sshChannel.Release();
					}
				}

				// Channels are released while the lock is held, so no channel can be added or
				// looked up during shutdown.
				channels.Clear();
			}
		}

		/// <summary>
		/// Creates subsystem.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="command">The command.</param>
		/// <param name="errorMessage">The error message.</param>
		/// <returns></returns>
		internal JHN CreateSubsystem(string name, string command, out string errorMessage) {
			return callback.Q(name, command, out errorMessage);
		}

		/// <summary>
		/// Handles the forward connection.
		/// </summary>
		/// <param name="forwardedAddress">The forwarded address.</param>
		/// <param name="forwardedPort">The forwarded port.</param>
		/// <param name="initiator">The initiator.</param>
		/// <returns></returns>
		internal bool HandleForwardedConnection(string forwardedAddress, int forwardedPort, Action<JHN> initiator) {
			return callback.L(forwardedAddress, forwardedPort, initiator);
		}

		/// <summary>
		/// Tries to accept incoming connection.
		/// </summary>
		/// <returns></returns>
		internal object TryAcceptConnection() {
			return callback.I();
		}
	}

	/// <summary>
	/// Represents SSH connection that opens session channels.
	/// </summary>
	internal class SshClientConnection : SshServerConnection {
		private YKN session;
		private readonly object syncLock;
		private readonly Dictionary<int, ChannelRequest> requests;

		/// <summary>
		/// Initializes a new instance of the <see cref="SshClientConnection" /> class.
		/// </summary>
		public SshClientConnection() : base(null) {
			syncLock = new object();
			requests = new Dictionary<int, ChannelRequest>();
		}

		/// <summary>
		/// Begins an asynchronous request for a SSH channel.
		/// </summary>
		/// <param name="callback">An asynchronous callback.</param>
		/// <param name="state">An object containing state information.</param>
		/// <returns>An IAsyncResult value representing the asynchronous request.</returns>
		public System.IAsyncResult BeginOpenChannel(System.AsyncCallback callback, object state) {
			lock (syncLock) {
				if (session == null) {
					throw new System.InvalidOperationException("Session not active.");
				}

				int localChannel = ReserveChannelId();

				bool success = false;
				try {
					// The initial window is 0, so the peer can send no data until SE grants window
					// space.
					EFN channelOpenPacket = new EFN("session", localChannel, 0u);

					session.BG(channelOpenPacket);

					ChannelRequest requestItem = new ChannelRequest(channelOpenPacket, callback, state);
					requests.Add(localChannel, requestItem);

					success = true;

					return requestItem;
				}
				finally {
					if (!success) {
						ReleaseChannel(localChannel);
					}
				}
			}
		}

		/// <summary>
		/// Handles channel request.
		/// </summary>
		/// <param name="asyncResult">The result of a asynchronous call.</param>
		/// <returns></returns>
		public HHN EndOpenChannel(System.IAsyncResult asyncResult) {
			ChannelRequest requestItem = asyncResult as ChannelRequest;
			if (requestItem == null) {
				throw new System.ArgumentException("Invalid async result.", "asyncResult");
			}

			// Blocks until the open confirmation or failure arrives; EndOpenChannel then rethrows
			// any stored error.
			bool waitResult = requestItem.AsyncWaitHandle.WaitOne();

			return requestItem.GetChannel();
		}

		/// <summary>
		/// Initializes the SSH-CONNECTION service.
		/// </summary>
		protected internal override void Initialize(YKN session) {
			base.Initialize(session);

			this.session = session;
		}

		/// <summary>
		/// Stops all channels and fails pending open requests.
		/// </summary>
		protected internal override void Release() {
			base.Release();

			List<ChannelRequest> pending;
			lock (syncLock) {
				pending = new List<ChannelRequest>(requests.Values);
				requests.Clear();
			}

			foreach (ChannelRequest request in pending) {
				request.SetError(new HKN(false, TFN.M, "Session closed."));
			}
		}

		/// <summary>
		/// Processes an incoming packet.
		/// </summary>
		protected internal override void ProcessPacket(CFN type, YM reader) {
			switch (type) {
				case CFN.TE: {
						// SSH_MSG_GLOBAL_REQUEST
						throw new HKN(true, TFN.M, "Unexpected packet received.");
					}

				case CFN.VE:
				case CFN.RE:
					// SSH_MSG_REQUEST_SUCCESS
					// SSH_MSG_REQUEST_FAILURE
					break;

				case CFN.BE: {
						// SSH_MSG_CHANNEL_OPEN_CONFIRMATION
						ZFN channelOpenConfirmationPacket = new ZFN(reader);
						int incomingChannelId = channelOpenConfirmationPacket.IN;

						// The id must still hold the null placeholder; a channel already assigned
						// means a duplicate confirmation.
						SshServerChannel sshChannel = GetChannel(incomingChannelId);
						if (sshChannel != null) {
							throw new HKN(true, TFN.M, "Channel is already active.");
						}

						ChannelRequest request;
						lock (syncLock) {
							// Throws if no request was recorded for this id.
							request = requests[incomingChannelId];
							requests.Remove(incomingChannelId);
						}

						sshChannel = new SshServerChannel(session, this, request.ChannelOpenPacket, channelOpenConfirmationPacket, true);
						AssignChannel(incomingChannelId, sshChannel);

						request.SetChannel(sshChannel);
					}
					break;

				case CFN.PZ: {
						// SSH_MSG_CHANNEL_OPEN_FAILURE
						NFN packet = new NFN(reader);
						int incomingChannelId = packet.IN;

						SshServerChannel sshChannel = GetChannel(incomingChannelId);
						if (sshChannel != null) {
							throw new HKN(true, TFN.M, "Channel is already active.");
						}

						ChannelRequest request;
						lock (syncLock) {
							// The reserved id is freed before the waiting request is failed, so it
							// can be reused.
							ReleaseChannel(incomingChannelId);

							request = requests[incomingChannelId];
							requests.Remove(incomingChannelId);
						}
						request.SetError(new HKN(false, TFN.M, packet.ToString()));
					}
					break;

				case CFN.JE:
					// SSH_MSG_CHANNEL_OPEN
					throw new HKN(true, TFN.M, "Unexpected packet received.");

				case CFN.EZ:
				case CFN.ZZ:
				case CFN.GZ:
				case CFN.NZ:
				case CFN.MZ:
				case CFN.YZ:
				case CFN.UZ:
				case CFN.IZ: {
						int target;
						try {
							target = reader.VE();
						}
						catch (Exception e) {
							throw new HKN(false, TFN.M, "Error while parsing packet.", e);
						}

						SshServerChannel sshChannel = GetChannel(target);

						sshChannel.ProcessPacket(type, reader);

						// The id is freed only after the channel has processed CLOSE.
						if (type == CFN.MZ) {
							ReleaseChannel(target);
						}
					}
					break;

				default:
					throw new HKN(true, TFN.M, "Unknown packet received.");
			}

		}

		/// <summary>
		/// Represents asynchronous channel request.
		/// </summary>
		private class ChannelRequest : IAsyncResult {
			public ChannelRequest(EFN channelOpenPacket, AsyncCallback callback, object state) {
				this.channelOpenPacket = channelOpenPacket;

				this.callback = callback;
				this.state = state;
				this.waitHandle = new System.Threading.ManualResetEvent(false);
			}

			/// <summary>
			/// Gets the channel.
			/// </summary>
			public HHN GetChannel() {
				if (error == null) {
					return channel;
				}

				throw error;
			}

			private void Complete() {
				// isDone is set before the handle is signalled, so a waiter woken by the handle
				// sees IsCompleted as true.
				isDone = true;

				bool result = waitHandle.Set();

				if (callback != null) {
					bool queued = System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(InvokeCallback));
				}
			}

			private void InvokeCallback(object x) {
				callback(this);
			}

			/// <summary>
			/// Completes the request with an error.
			/// </summary>
			/// <param name="exception">The exception.</param>
			public void SetError(HKN exception) {
				error = exception;

				Complete();
			}

			/// <summary>
			/// Completes the request with an opened channel.
			/// </summary>
			/// <param name="sshChannel">The channel.</param>
			public void SetChannel(HHN sshChannel) {
				this.channel = sshChannel;

				Complete();
			}

			/// <summary>
			/// Gets the channel open packet.
			/// </summary>
			/// <value>The channel open packet.</value>
			public EFN ChannelOpenPacket {
				get { return channelOpenPacket; }
			}

			/// <summary>
			/// Gets the async callback.
			/// </summary>
			/// <value>The async callback.</value>
			public AsyncCallback Callback {
				get { return callback; }
			}

			public object AsyncState {
				get {
					return state;
				}
			}

			public System.Threading.WaitHandle AsyncWaitHandle {
				get {
					return waitHandle;
				}
			}

			public bool CompletedSynchronously {
				get {
					return false;
				}
			}

			public bool IsCompleted {
				get {
					return isDone;
				}
			}

			private readonly EFN channelOpenPacket;

			private HKN error;
			private HHN channel;
			private readonly AsyncCallback callback;
			private readonly object state;
			private readonly System.Threading.ManualResetEvent waitHandle;

			private volatile bool isDone;
		}
	}
}
