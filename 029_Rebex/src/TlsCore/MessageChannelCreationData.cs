namespace TlsCore {
	using Rebex.Net;

	/// <summary>
	/// Encapsulates the data needed to create an instance of the <see cref="MessageChannel"/>.
	/// </summary>
	internal class MessageChannelCreationData
	{
		/// <summary>
		/// Each field is assigned once by the constructor after its null check, so an instance
		/// never holds a null channel, socket, TLS socket or factory.
		/// </summary>
		private MessageChannel lowerLayerChannel;
		private ISocket socket;
		private TlsSocket oldTlsSocket;
		private TlsEntryNodeFactory entryNodesFactory;

		/// <summary>
		/// Initializes a new instance of the <see cref="MessageChannelCreationData"/> with required parameters.
		/// </summary>
		/// <param name="lowerLayerChannel">The channel.</param>
		/// <param name="socket">The socket.</param>
		/// <param name="oldTlsSocket">The <see cref="TlsSocket"/>.</param>
		/// <param name="entryNodesFactory">The factory of TLS entry nodes.</param>
		/// <exception cref="ArgumentNullException"><paramref name="lowerLayerChannel"/>, <paramref name="socket"/>, <paramref name="oldTlsSocket"/> or <paramref name="entryNodesFactory"/> is <c>null</c>.</exception>
		public MessageChannelCreationData(MessageChannel lowerLayerChannel, ISocket socket, TlsSocket oldTlsSocket, TlsEntryNodeFactory entryNodesFactory)
		{
			// All four arguments are checked before any field is assigned, so a failing call
			// leaves no partly filled instance behind.
			if (lowerLayerChannel == null)
			{
				throw new System.ArgumentNullException(nameof(lowerLayerChannel));
			}

			if (socket == null)
			{
				throw new System.ArgumentNullException(nameof(socket));
			}

			if (oldTlsSocket == null)
			{
				throw new System.ArgumentNullException(nameof(oldTlsSocket));
			}

			if (entryNodesFactory == null)
			{
				throw new System.ArgumentNullException(nameof(entryNodesFactory));
			}

			// The private setters are used here only; after construction the values cannot be
			// replaced from outside the class.
			this.LowerLayerChannel = lowerLayerChannel;
			this.Socket = socket;
			this.OldTlsSocket = oldTlsSocket;
			this.EntryNodesFactory = entryNodesFactory;
		}

		/// <summary>
		/// Gets or sets the lower layer channel.
		/// </summary>
		/// <value>The messages channel.</value>
		public MessageChannel LowerLayerChannel
		{
			get
			{
				return this.lowerLayerChannel;
			}

			private set
			{
				this.lowerLayerChannel = value;
			}
		}

		/// <summary>
		/// Gets or sets the socket.
		/// </summary>
		/// <value>The socket.</value>
		public ISocket Socket
		{
			get
			{
				return this.socket;
			}

			private set
			{
				this.socket = value;
			}
		}

		/// <summary>
		/// Gets or sets the old TLS socket.
		/// </summary>
		/// <value>The old TLS socket.</value>
		public TlsSocket OldTlsSocket
		{
			get
			{
				return this.oldTlsSocket;
			}

			private set
			{
				this.oldTlsSocket = value;
			}
		}

		/// <summary>
		/// Gets or sets the factory of TLS entry nodes.
		/// </summary>
		/// <value>The factory of TLS entry nodes.</value>
		public TlsEntryNodeFactory EntryNodesFactory
		{
			get
			{
				return this.entryNodesFactory;
			}

			private set
			{
				this.entryNodesFactory = value;
			}
		}
	}
}
