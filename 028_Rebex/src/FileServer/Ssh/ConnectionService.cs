namespace FileServer.Ssh
{
	/// <summary>
	/// The ssh-connection service.
	/// </summary>
	internal abstract class ConnectionService : SshService
	{
		// Protects channel list.
		private readonly object channelsLock;

		// The controller.
		private ServerSession controller;
		
		// List of channel mapping on local channel ID.
		private readonly System.Collections.Generic.Dictionary<int,SessionChannel> channels;
		
		/// <summary>
		/// Gets service (protocol) name.
		/// </summary>
		public override string Name { get { return "ssh-connection"; } }
		
		// The dispatcher.
		private readonly FileServer.Ssh.ServiceDispatcher dispatcher;
		
		// Local channels ID counter.
		private int nextChannelId;
		
		/// <summary>
		/// Returns a list of running channels.
		/// </summary>
		public override FileServer.Ssh.IChannelInfo[] GetChannels()
		{
			System.Collections.Generic.List<FileServer.Ssh.IChannelInfo> list = new System.Collections.Generic.List<FileServer.Ssh.IChannelInfo>();
			lock (channelsLock)
			{
				foreach (FileServer.Ssh.IChannelInfo channel in channels.Values)
					if (channel != null)
						list.Add(channel);
			}
			// A copy is returned so that callers can iterate over it without holding channelsLock.
			return list.ToArray();
		}
		
		/// <summary>
		/// Creates new instance of the ssh-connection service.
		/// </summary>
		public ConnectionService(FileServer.Ssh.ServiceDispatcher serviceDispatcher)
		{
			channelsLock = new object();
			channels = new System.Collections.Generic.Dictionary<int, SessionChannel>();
			dispatcher = serviceDispatcher;
		}
		
		/// <summary>
		/// Returns the ID of a free channel.
		/// </summary>
		internal int AllocateChannelId()
		{
			lock (channelsLock)
			{
				int id;
				do
				{
					// The counter skips ids that are still in use, so a wrapped counter cannot
					// produce a duplicate.
					id = nextChannelId++;
				}
				while (channels.ContainsKey(id));
				
				// register the spot
				channels.Add(id, null);
				return id;
			}
		}

		/// <summary>
		/// Registers a channel with given ID.
		/// </summary>
		internal void RegisterChannel(int id, SessionChannel channel)
		{
			lock (channelsLock)
			{
				// assign the channel
				channels[id] = channel;
			}
		}
		
		/// <summary>
		/// Unregisters and releases a channel specified by its local channel ID.
		/// </summary>
		internal void UnregisterChannel(int id)
		{
			lock (channelsLock)
			{
				// get the channel
				SessionChannel channel;
				// An unknown id is treated as a peer protocol error and ends the connection.
				if (!channels.TryGetValue(id, out channel))
					throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
						TextFormatter.Format("Channel {0} does not exist.", (object)id));
				
				// release the channel
				channels.Remove(id);
				// The id is released before this log call runs.
				if (channel != null)
					controller.LogFormat(Rebex.LogLevel.Debug, "Shutting down channel {0}.", channel.RemoteId);
			}
		}

		/// <summary>
		/// Returns a channel specified by its local channel ID.
		/// </summary>
		internal SessionChannel GetChannel(int id)
		{
			lock (channelsLock)
			{
				// get the channel
				SessionChannel channel;
				// This may return null for an id that is allocated but not yet registered.
				if (!channels.TryGetValue(id, out channel))
					throw new Rebex.Net.Protocols.Ssh.SshException(true, FileServer.Ssh.SshErrorCode.ProtocolError,
						TextFormatter.Format("Channel {0} does not exist.", (object)id));
				
				// return the channel
				return channel;
			}
		}

		/// <summary>
		/// Initializes the protocol.
		/// </summary>
		protected internal override void Initialize(ServerSession session)
		{
			controller = session;
		}

		/// <summary>
		/// Destroys the protocol.
		/// </summary>
		protected internal override void Shutdown()
		{
			controller.Log(Rebex.LogLevel.Debug, "Shutting down session.");

			// terminate existing channels
			lock (channelsLock)
			{
				foreach (SessionChannel channel in channels.Values)
				{
					// Skips slots that have been reserved but not yet registered.
					if (channel != null)
					{
						controller.LogFormat(Rebex.LogLevel.Debug, "Shutting down channel {0}.", channel.RemoteId);

						// terminate the channel
						channel.Destroy();
					}
				}

				// clear the channel list
				channels.Clear();
			}
		}

		/// <summary>
		/// Returns new instance of a subsystem.
		/// </summary>
		internal Subsystem CreateSubsystem(string subsystemName, string command, out string error)
		{
			return dispatcher.CreateSubsystem(subsystemName, command, out error);
		}

		/// <summary>
		/// Activates listening on specified address and port.
		/// </summary>
		protected bool StartListening(string address, int port, System.Action<Subsystem> onAccepted)
		{
			return dispatcher.StartListening(address, port, onAccepted);
		}
		
		/// <summary>
		/// Deactivates listening on specified local port.
		/// </summary>
		protected bool StopListening(string address, int port)
		{
			return dispatcher.StopListening(address, port);
		}
		
		/// <summary>
		/// Deactivates listening on specified local Socket.
		/// </summary>
		protected bool StopListeningOnSocket(System.Net.Sockets.Socket socket, out int port)
		{
			return dispatcher.StopListeningOnSocket(socket, out port);
		}
		
		/// <summary>
		/// Asynchronously writes specified local Socket's data to the channel.
		/// </summary>
		protected FileServer.Ssh.ForwardingOperation BeginForwarding(System.Net.Sockets.Socket socket, int channelId)
		{
			return dispatcher.BeginForwarding(socket, channelId);
		}
		
		/// <summary>
		/// Gets the persistent lock object.
		/// </summary>
		internal object GetSyncRoot()
		{
			return dispatcher.GetSyncRoot();
		}
	}
}
