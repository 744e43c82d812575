/*
 * Wraps a lower channel in a TLS layer built by a data-flow factory, then routes sends, receives
 * and available-byte queries through that layer's input channel, output channel and handshake
 * state machine. The constructor builds the layer once and caches which available-data sources
 * exist. Each data operation waits on, or checks, the handshake's completion task before touching
 * the TLS channels, so callers may start sending or receiving before the handshake ends. Shutdown
 * closes the TLS output and then the lower layer. Disposal runs shutdown, then disposes the data
 * flow and the lower layer, logging each failure instead of propagating it.
 */
namespace Rebex.Net
{
	using System;
	using System.Diagnostics;
	using System.Threading;
	using System.Threading.Tasks;

	internal class Tls13Channel : ITlsChannel, IChannel, ISendChannel, IChannelHandshake,
		IDisposable, IAsyncDisposable, IReceiveChannel, IBufferReceiveChannel, ISocketProvider, IAvailableDataSource

	{
		const string ChannelType = "Tls13Channel";

		/// <summary>
		/// Counter used to determine the next <see cref="Id"/>.
		/// </summary>
		private static int s_nextId;

		private readonly DataFlowEntryNodesFactory dataFlowEntryNodesFactory;
		private readonly TlsChannelSettings channelSettings;
		private readonly int sliceId;
		private readonly IChannelLogger logger;
		private readonly IChannel lowerLayer;

		/// <summary>
		/// Cached at construction; None when the lower channel exposes no available-data source, in
		/// which case counts fall back to the empty source.
		/// </summary>
		[NotReadOnly]
		private Option<IAvailableDataSource> lowerLayerDataSource;

		/// <summary>
		/// Cached at construction from channelIn; None when the TLS input channel exposes no
		/// available-data source.
		/// </summary>
		[NotReadOnly]
		private Option<IAvailableDataSource> tlsDataSource;

		/// <summary>
		/// Indicates whether this channel has been disposed.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// These four are assigned together by SetChannelLayers from one data-flow object and are
		/// used without null checks afterwards, so they must be set before any other member runs.
		/// </summary>
		private IHandshakeStateMachine handshakeStateMachine;
		private IBufferReceiveChannel channelIn;
		private ISendChannel channelOut;
		private DataFlowEntryNodes tlsDataFlow;

        public Tls13Channel(IChannel lowerLayer, DataFlowEntryNodesFactory dataFlowEntryNodesFactory, TlsChannelSettings channelSettings)
	        : this(lowerLayer, dataFlowEntryNodesFactory, NullChannelLogger.Instance, channelSettings)
		{
		}

        public Tls13Channel(IChannel lowerLayer, DataFlowEntryNodesFactory dataFlowEntryNodesFactory, IChannelLogger logger, TlsChannelSettings channelSettings)
		{
			if (lowerLayer == null)
				throw new ArgumentNullException(nameof(lowerLayer));
			if (dataFlowEntryNodesFactory == null)
				throw new ArgumentNullException(nameof(dataFlowEntryNodesFactory));
			if (channelSettings == null)
				throw new ArgumentNullException(nameof(channelSettings));

			// set a unique identifier
			this.sliceId = GenerateNewId();

			this.lowerLayer = lowerLayer;
			this.dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
			this.channelSettings = channelSettings;
			// Unlike the other arguments, a null logger is accepted and replaced by the no-op
			// logger, so later logging calls need no null checks.
			this.logger = logger ?? NullChannelLogger.Instance;

			// Must run before the two lookups below, because GetTlsDataSource inspects channelIn,
			// which this call assigns.
			SetChannelLayers(lowerLayer);

			tlsDataSource = GetTlsDataSource();
			lowerLayerDataSource = GetLowerLayerDataSource();

			this.disposed = false;
		}

		/// <summary>
		/// Returns the type name of this channel.
		/// </summary>
		public string ChannelId => ChannelType;

		/// <summary>
		/// Returns session unique identifier for this TLS channel.
		/// </summary>
		public int Id => sliceId;


		/// <summary>
		/// Gets the underlying channel (TCP channel or other channel which provides secure channel services).
		/// </summary>
		public IChannel LowerLayer => lowerLayer;

		/// <summary>
		/// Receives and sends wait on this task, so a faulted handshake makes them fail with the
		/// handshake's exception.
		/// </summary>
		public Task HandshakeCompleted => handshakeStateMachine.Completion;

		public Task<TlsHandshakeResult> HandshakeResult => handshakeStateMachine.GetHandshakeResultAsync();

        virtual public Task<Result<TlsVersion>> InitiateHandshakeAsync(TlsHandshakeContext context)
	    {
	        return this.handshakeStateMachine.InitiateHandshakeAsync(context);
	    }

		public Task InitiateHandshakeAsync()
	    {
	        return this.handshakeStateMachine.InitiateHandshakeAsync();
	    }

    

        #region ICommunicationChannel Members

	    /// <summary>
	    /// Awaiting the completion task first holds the read until the handshake finishes and
	    /// rethrows its exception if it failed.
	    /// </summary>
	    public async Task<int> ReceiveAsync(ReceiveBuffer buffer)
        {
            await handshakeStateMachine.Completion.ConfigureAwait(false);

            return await this.channelIn.ReceiveAsync(buffer)
                .ConfigureAwait(false);
        }

	    /// <summary>
	    /// Reads data from the underlying channel asynchronously.
	    /// </summary>
	    /// <param name="buffer">Buffer to store received data.</param>
	    /// <param name="timeout">Time-out to read operation.</param>
	    /// <returns>Number of bytes read from the underlying channel.</returns>
	    public async Task<int> ReceiveAsync(ReceiveBuffer buffer, TimeSpan timeout)
        {
            await handshakeStateMachine.Completion.ConfigureAwait(false);

            return await this.channelIn.ReceiveAsync(buffer, timeout)
                .ConfigureAwait(false);
        }

	    public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            // Still handshaking: defer to the async helper, which waits first. Otherwise the
            // finished task is checked for failure and the read is delegated directly without an
            // extra async state machine.
            if (!handshakeStateMachine.Completion.IsCompleted)
                return ReceiveAfterHandshakeAsync(data);

            TaskHelper.ThrowIfFailed(handshakeStateMachine.Completion);
            return ((IReceiveChannel)this.channelIn).ReceiveAsync(data);
        }


	    /// <summary>
	    /// Writes data to the underlying channel.
	    /// </summary>
	    /// <param name="data">Buffer to be sent.</param>
	    /// <returns>Number of bytes written to the underlying channel.</returns>
	    public virtual Task<int> SendAsync(ArraySegment<byte> data)
        {
            // Same split as the segment-based receive: wait while handshaking, otherwise check for
            // failure and send directly.
            if (!handshakeStateMachine.Completion.IsCompleted)
                return SendAfterHandshakeAsync(data);

            TaskHelper.ThrowIfFailed(handshakeStateMachine.Completion);
            return this.channelOut.SendAsync(data);
        }

	    /// <summary>
		/// Shut down the communication channel.
		/// </summary>

		public virtual async Task ShutdownAsync()
		{
			logger.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down.");

			// Each step has its own try block, so a failing TLS shutdown still lets the lower
			// layer be shut down; errors are only logged.
			try {
				await channelOut.ShutdownAsync().ConfigureAwait(false);
			} catch (Exception ex) {
				logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
			}

			try {
				logger.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down lower layer.");
				// If the lower channel does not implement ISendChannel, the cast throws
				// InvalidCastException, which is caught and logged like any other failure.
				await ((ISendChannel)lowerLayer).ShutdownAsync().ConfigureAwait(false);
			} catch (Exception ex) {
				logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
			}
		}

		#endregion

		#region IDisposable annd IAsyncDisposable implementation

		public virtual void Dispose()
		{
			// Blocks the caller until the asynchronous dispose has finished.
			DisposeAsync().AsTask().Wait();
		}

		public virtual async ValueTask DisposeAsync()
		{
			try
			{
				try
				{
					// A repeated dispose returns here; the finally block still runs and leaves the
					// flag set.
					if (disposed)
						return;

					// Shutdown runs while the data flow and lower layer still exist, since it
					// calls into both.
					await ShutdownAsync().ConfigureAwait(false);

					try {
						logger.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing tlsDataFlow.");
						await tlsDataFlow.DisposeAsync().ConfigureAwait(false);
					} catch (Exception ex) {
						logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
					}

					try {
						logger.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing LowerLayer.");
						await ((IAsyncDisposable)this.lowerLayer).DisposeAsync().ConfigureAwait(false);
					} catch (Exception ex) {
						logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
					}
				}
				catch (Exception ex)
				{
					// Outer guard for failures outside the per-step handlers, so these steps never
					// make disposal throw.
					ChannelLoggerExtensions.WriteFormat(logger, LogLevel.Verbose, "TLS", "Tls13Channel - Exception while disposing LowerLayer: {0}", ex);
				}
			}
			finally
			{
				// set the flag
				this.disposed = true;
			}
		}

        /// <summary>
        /// The Conditional attribute removes calls to this method from non-DEBUG builds, so the
        /// check exists only in debug builds.
        /// </summary>
        [Conditional("DEBUG")]
        protected void EnsureNotDisposed()
        {
            if (this.disposed)
                Validate.ThrowObjectDisposedException(this.GetType());
        }
		#endregion

		/// <summary>
		/// Before the handshake completes, the count comes from the lower channel; afterwards it
		/// comes from the TLS input channel.
		/// </summary>
		async Task<int> IAvailableDataSource.GetAvailableCountAsync()
        {
            return await SelectDataSource().GetAvailableCountAsync().ConfigureAwait(false);
        }

		/// <summary>
		/// Select maps a present provider to its Socket option and Flatten collapses the nested
		/// option. The result is None when the lower channel is not a socket provider and also when
		/// it has no socket.
		/// </summary>
		Option<ISocket> ISocketProvider.Socket =>
			OptionExtensions.Flatten(OptionExtensions.Select(GetLowerLayerSocketProvider(), provider => provider.Socket));

		Option<System.Net.Sockets.Socket> ISocketProvider.LowerSocket =>
			OptionExtensions.Flatten(OptionExtensions.Select(GetLowerLayerSocketProvider(), provider => provider.LowerSocket));

		private static int GenerateNewId()
		{
			// Interlocked.Increment keeps ids distinct across threads: the first channel gets 1,
			// the second 2. The counter wraps to negative values after int.MaxValue increments.
			return Interlocked.Increment(ref s_nextId);
		}

		private void SetChannelLayers(IChannel lowerLayer)
		{
			// The factory builds the TLS layer over the lower channel from this channel's id,
			// logger and settings. The entry nodes it returns supply the in and out channels and
			// the handshake state machine.
			this.tlsDataFlow = dataFlowEntryNodesFactory.CreateSlicesOverLowerLayer(
				lowerLayer,
				this.Id,
				this.logger,
				this.channelSettings);

			this.channelOut = tlsDataFlow.ChannelOut;
			this.channelIn = tlsDataFlow.ChannelIn;
			this.handshakeStateMachine = tlsDataFlow.HandshakeStateMachine;
		}

		private Option<ISocketProvider> GetLowerLayerSocketProvider()
		{
			var provider = lowerLayer as ISocketProvider;
			if (provider != null)
				return Option.Some(provider);

			return Option<ISocketProvider>.None;
		}

		private IAvailableDataSource SelectDataSource()
		{
			// For example, a query made mid-handshake reports the lower channel's count, or the
			// empty source's count when the lower channel has no data source.
			if (!HandshakeCompleted.IsCompleted)
				return lowerLayerDataSource.ValueOr(EmptyDataSource.Instance);

			return tlsDataSource.ValueOr(EmptyDataSource.Instance);
		}

		private Option<IAvailableDataSource> GetLowerLayerDataSource()
		{
			var source = lowerLayer as IAvailableDataSource;
			if (source != null)
				return Option.Some(source);

			return Option<IAvailableDataSource>.None;
		}

		private Option<IAvailableDataSource> GetTlsDataSource()
		{
			var source = channelIn as IAvailableDataSource;
			if (source != null)
				return Option.Some(source);

			return Option<IAvailableDataSource>.None;
		}

        /// <summary>
        /// Slow path for the segment-based ReceiveAsync: waits for the handshake, rethrowing its
        /// failure, before reading from the TLS input channel.
        /// </summary>
        private async Task<int> ReceiveAfterHandshakeAsync(ArraySegment<byte> data)
        {
            await handshakeStateMachine.Completion.ConfigureAwait(false);
            return await ((IReceiveChannel)this.channelIn).ReceiveAsync(data).ConfigureAwait(false);
        }

        /// <summary>
        /// Slow path for SendAsync: waits for the handshake, rethrowing its failure, before writing
        /// to the TLS output channel.
        /// </summary>
        private async Task<int> SendAfterHandshakeAsync(ArraySegment<byte> data)
        {
            await handshakeStateMachine.Completion.ConfigureAwait(false);
            return await this.channelOut.SendAsync(data).ConfigureAwait(false);
        }
    }
}
