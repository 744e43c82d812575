using System;
using System.Linq;
using System.Threading;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Secure TLS 1.3 channel for use by higher level protocols.
	/// </summary>
	internal partial class Tls13Channel : IDataFlowEntry, IDataFlowExit, ISocketExitControl, IChannelLayer, IDisposable, IDisposableAsync, ITrySendExit, IDataSource, IProtocolLayer, IDataExit
	{
		private const string layerName = "Tls13Channel";
		private static int lastChannelID;

		private readonly IDataFlowEntryNodesFactory dataFlowEntryNodesFactory;
		private readonly Tls13ChannelSettings settings;
		private readonly int id;
		private readonly Logger log;
		private readonly IDataFlowExit implicitLowerExit;
		private readonly AsyncTask<IDataFlowExit> explicitLowerExit;
		private readonly Func<Maybe<IDataExit>> awaitNetworkExitElsewhere;
		private readonly Func<Maybe<IDataExit>> awaitExternalExitElsewhere;
		private bool disposed;

		#region Additional initialization

		private IDataEntry entryNode;
		private IDataSource receiveNode;
		private ISocketExitControl sendNode;
		private DataFlowEntryNodesContainer nodes;

		/// <summary>
		/// Creates the instance using the specified "lower layer" - underlying layer used for
		/// transporting data - with default logging.
		/// </summary>
		/// <param name="lowerLayer">Lower-level layer used by channel for data transmission.</param>
		/// <param name="dataFlowEntryNodesFactory">The instance of data flow entry-node factory.</param>
		/// <param name="tls13ChannelSettings">Channel supported TLS versions.</param>
		public Tls13Channel(IDataFlowExit lowerLayer, IDataFlowEntryNodesFactory dataFlowEntryNodesFactory, Tls13ChannelSettings tls13ChannelSettings) :
			this(lowerLayer, dataFlowEntryNodesFactory, NullLogger.Instance, tls13ChannelSettings) { }

		/// <summary>
		/// Creates the instance using the specified "lower layer" - underlying layer used for
		/// transporting data - with specified logging.
		/// </summary>
		/// <param name="lowerLayer">Lower-level layer used by channel for data transmission.</param>
		/// <param name="dataFlowEntryNodesFactory">The instance of data flow entry-node factory.</param>
		/// <param name="log"><see cref="Logger"/> instance for logging (optional).</param>
		/// <param name="channelSettings">Channel supported TLS versions.</param>
		public Tls13Channel(IDataFlowExit lowerLayer, IDataFlowEntryNodesFactory dataFlowEntryNodesFactory, Logger log, Tls13ChannelSettings channelSettings)
		{
			if (lowerLayer == null)
				throw new ArgumentNullException(nameof(lowerLayer));
			if (dataFlowEntryNodesFactory == null)
				throw new ArgumentNullException(nameof(dataFlowEntryNodesFactory));
			if (channelSettings == null)
				throw new ArgumentNullException(nameof(channelSettings));
			// The settings may list other versions too, but TLS 1.3 must be one of them, or
			// construction fails.
			if (!channelSettings.SupportedVersions.Any(x => x == Tls13ProtocolVersion.TLS13))
				throw new ArgumentException("TLS 1.3 is not allowed.", nameof(channelSettings));

			// The id must be set before Initialize, because Initialize reads InstanceId and passes
			// it to the node factory.
			id = GetChannelID();
			this.implicitLowerExit = lowerLayer;
			this.dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
			this.settings = channelSettings;

			// This is an already-completed task wrapping the lower layer, so awaiting LowerExit
			// returns it without waiting.
			this.explicitLowerExit = AsyncTaskExtensions.FromResult(lowerLayer);
			this.log = log ?? NullLogger.Instance;

			awaitNetworkExitElsewhere = GetNetworkExit;
			awaitNetworkExitElsewhere = Functional.Memoize(awaitNetworkExitElsewhere);

			awaitExternalExitElsewhere = GetApplicationExit;
			awaitNetworkExitElsewhere = Functional.Memoize(awaitNetworkExitElsewhere);

			// Initialize must run last: it uses log and settings assigned above, and every data
			// member relies on the nodes it creates.
			Initialize(lowerLayer);
			disposed = false;
		}

		#endregion

		#region Data transfer

		/// <inheritdoc/>
		public virtual AsyncTask SendBundleAsync(SendingBundle bundle)
		{
			ThrowIfDisposed();
			return entryNode.SendBundleAsync(bundle);
		}

		/// <inheritdoc/>
		public async AsyncTask<int> GetBytesAsync(DataBuffer buffer)
		{
			ThrowIfDisposed();
			// No data is read before the entry node reports the channel as connected.
			await entryNode.Connected.ConfigureAwait(false);
			return await receiveNode.GetBytesAsync(buffer).ConfigureAwait(false);
		}

		/// <inheritdoc/>
		public async AsyncTask<int> GetBytesAsync(DataBuffer buffer, TimeSpan timeout)
		{
			ThrowIfDisposed();
			await entryNode.Connected.ConfigureAwait(false);
			return await receiveNode.GetBytesAsync(buffer, timeout).ConfigureAwait(false);
		}

		/// <inheritdoc/>
		public virtual async AsyncTask<int> TrySetBytesAsync(ArraySegment<byte> data)
		{
			ThrowIfDisposed();
			await entryNode.Connected.ConfigureAwait(false);
			return await ((ITrySendExit)sendNode).TrySetBytesAsync(data).ConfigureAwait(false);
		}

		/// <inheritdoc/>
		public virtual async AsyncTask<int> SetBytesAsync(ArraySegment<byte> data)
		{
			ThrowIfDisposed();
			await entryNode.Connected.ConfigureAwait(false);
			return await sendNode.SetBytesAsync(data).ConfigureAwait(false);
		}

		#endregion

		#region Shutdown and disposal

		/// <inheritdoc/>
		public virtual async AsyncTask ShutDownAsync()
		{
			ThrowIfDisposed();
			log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down.");

			// The send node shuts down before the lower layer, so anything it writes while closing
			// still has an open transport.
			await Functional.Invoke(sendNode.ShutDownAsync).ConfigureAwait(false);
			await Functional.Invoke(ShutdownLowerLayerAsync).ConfigureAwait(false);
		}

		/// <inheritdoc/>
		public virtual void Dispose()
		{
			// This blocks the calling thread until asynchronous disposal finishes.
			DisposeAsync().AsBlocking().Wait();
		}

		#endregion

		#region Available data

		/// <inheritdoc/>
		async AsyncTask<int> IDataExit.GetAvailableBytes()
		{
			ThrowIfDisposed();
			return await ResolveLowerExit().GetAvailableBytes().ConfigureAwait(false);
		}

		#endregion

		#region Barebone members

		/// <summary>
		/// Gets the name of this protocol layer used in logging.
		/// </summary>
		public string Name => layerName;

		/// <summary>
		/// Gets the identifier of this instance.
		/// </summary>
		public int InstanceId
		{
			get
			{
				ThrowIfDisposed();
				return id;
			}
		}

		#endregion

		#region Specialized protocol-flow members

		/// <summary>
		/// Gets the ("lower") layer, used for sending/receiving data to/from the protocol's
		/// data flow peer (e.g. server).
		/// </summary>
		public AsyncTask<IDataFlowExit> LowerExit
		{
			get
			{
				ThrowIfDisposed();
				return explicitLowerExit;
			}
		}

		/// <summary>
		/// Gets the task that completes when the channel is connected to its data flow peer.
		/// </summary>
		public AsyncTask Connected
		{
			get
			{
				ThrowIfDisposed();
				return entryNode.Connected;
			}
		}

		/// <summary>
		/// Gets the channel's connection information.
		/// </summary>
		public AsyncTask<AcquiredConnectionInfo> ConnectionInfo
		{
			get
			{
				ThrowIfDisposed();
				return entryNode.GetConnectionInfoAsync();
			}
		}

		Maybe<ISocket> IProtocolLayer.NetworkHandle
		{
			get
			{
				ThrowIfDisposed();
				Maybe<IProtocolLayer> nested = GetNestedLayer();

				// This is None when the lower layer is not an IProtocolLayer or has no handle of
				// its own.
				return nested.Select(x => x.NetworkHandle).Flatten();
			}
		}

		Maybe<System.Net.Sockets.Socket> IProtocolLayer.CloselyNested
		{
			get
			{
				ThrowIfDisposed();
				Maybe<IProtocolLayer> nested = GetNestedLayer();

				return nested.Select(x => x.CloselyNested).Flatten();
			}
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Ensures that the channel has not been disposed. Throws ObjectDisposedException if it has.
		/// </summary>
		protected void ThrowIfDisposed()
		{
			if (!disposed)
				return;

			ExceptionHelper.ThrowObjectDisposed(GetType());
		}

		private static int GetChannelID()
		{
			// Interlocked keeps ids unique across threads; the first channel gets 1.
			return Interlocked.Increment(ref lastChannelID);
		}

		private void Initialize(IDataFlowExit lowerLayer)
		{
			nodes = dataFlowEntryNodesFactory.CreateNodes(lowerLayer, this.InstanceId, log, settings);

			sendNode = nodes.SendNode;
			receiveNode = nodes.ReceiveNode;
			entryNode = nodes.EntryNode;
		}

		private Maybe<IProtocolLayer> GetNestedLayer()
		{
			IProtocolLayer layer = implicitLowerExit as IProtocolLayer;

			if (layer != null)
				return Maybe.Some(layer);

			return Maybe<IProtocolLayer>.None;
		}

		private IDataExit ResolveLowerExit()
		{
			// Before the connection completes, available bytes come from the lower transport.
			// After that, they come from the receive node.
			if (!Connected.IsCompleted)
				return awaitNetworkExitElsewhere().GetValueOrDefault(NullDataExit.Instance);

			return awaitExternalExitElsewhere().GetValueOrDefault(NullDataExit.Instance);
		}

		private Maybe<IDataExit> GetNetworkExit()
		{
			IDataExit exit = implicitLowerExit as IDataExit;

			// If the lower layer is not an IDataExit, ResolveLowerExit falls back to NullDataExit.
			if (exit != null)
				return Maybe.Some(exit);

			return Maybe<IDataExit>.None;
		}

		private Maybe<IDataExit> GetApplicationExit()
		{
			IDataExit exit = receiveNode as IDataExit;

			if (exit != null)
				return Maybe.Some(exit);

			return Maybe<IDataExit>.None;
		}

		private async AsyncTask ShutdownLowerLayerAsync()
		{
			log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down lower layer.");

			IDataFlowExit lower = await LowerExit.ConfigureAwait(false);

			// The cast throws InvalidCastException if the lower layer does not implement
			// ISocketExitControl.
			await ((ISocketExitControl)lower).ShutDownAsync().ConfigureAwait(false);
		}

		private async AsyncTask DisposeLowerLayerAsync()
		{
			log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing LowerLayer.");

			IDataFlowExit lower = await LowerExit.ConfigureAwait(false);

			// The cast throws InvalidCastException if the lower layer does not implement
			// IDisposableAsync.
			await ((IDisposableAsync)lower).DisposeAsync().ConfigureAwait(false);
		}

		#endregion
	}
}
