/*
 * Wraps a lower duplex pipeline in a TLS 1.3 layer and hands the real reading, writing and
 * handshake work to nodes built by a DataFlowEntryNodesFactory. The constructor asks the factory
 * for a throttling reader, a throttling writer and a TlsDataFlow. Reads, writes and byte counts
 * first wait for the data flow's InitializationTask and only then use the reader or writer.
 * Authentication and key updates pass straight to the data flow. Shutdown closes the TLS writer's
 * outgoing side and then the lower layer's. Disposal then disposes the factory's result and the
 * lower layer, logging failures instead of propagating them.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace Rebex.Networking.TlsKeyExchanges
{
	class Tls13Channel : IAuthenticatedChannel, IDuplexPipeline, IWritePipeline, IChannel, IDisposable, IAsyncDisposablePipeline, IBufferReader, IReadPipeline, ISocketProvider, IBufferedDataInfo
	{
		private const string ChannelName = "Tls13Channel";
                /// <summary>
                /// Shared by all instances. GetChannelId increments it atomically, so concurrent
                /// constructors still get distinct ids.
                /// </summary>
                private static int _lastChannelId;

                readonly DataFlowEntryNodesFactory _dataFlowEntryNodesFactory;
                readonly TlsChannelSettings _channelSettings;
                readonly int _channelId;
                readonly INetworkLog _log;
                readonly IDuplexPipeline _lowerLayer;

		/// <summary>
		/// Cached casts of _lowerLayer and _reader to IBufferedDataInfo, computed once in the
		/// constructor. Each is None when the object does not implement the interface;
		/// GetBufferedDataInfo chooses between the two.
		/// </summary>
		[Unowned]
		Maybe<IBufferedDataInfo> _lowerLayerBufferedDataInfo;
		[Unowned]
		Maybe<IBufferedDataInfo> _readerBufferedDataInfo;
		bool _disposed;
		TlsDataFlow _tlsDataFlow;
		IReadPipeline _reader;
		IWritePipeline _writer;
		/// <summary>
		/// Kept so DisposeAsync can dispose it. _reader, _writer and _tlsDataFlow are all taken
		/// from this result.
		/// </summary>
		DataFlowInitializationResult _initializationResult;

                public Tls13Channel(IDuplexPipeline lowerLayer,
                        DataFlowEntryNodesFactory dataFlowEntryNodesFactory,
                        TlsChannelSettings channelSettings)
                        : this(lowerLayer,
                                dataFlowEntryNodesFactory,
                                NetworkLogFactory.NullLog,
                                channelSettings)
                {
                }

                public Tls13Channel(IDuplexPipeline lowerLayer,
                        DataFlowEntryNodesFactory dataFlowEntryNodesFactory,
                        INetworkLog log,
                        TlsChannelSettings channelSettings)
                {
                        if (lowerLayer == null)
                        {
                                throw new ArgumentNullException(nameof(lowerLayer));
                        }

                        if (dataFlowEntryNodesFactory == null)
                        {
                                throw new ArgumentNullException(nameof(dataFlowEntryNodesFactory));
                        }

                        if (channelSettings == null)
                        {
                                throw new ArgumentNullException(nameof(channelSettings));
                        }

                        // Assigned before InitializeLowerLayer, because that method passes
                        // ChannelId to the factory.
                        _channelId = GetChannelId();

                        _lowerLayer = lowerLayer;
                        _dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
                        _channelSettings = channelSettings;
                        // A null log is accepted and replaced with the null log, so later
                        // _log.Write calls need no null check.
                        _log = log ?? NetworkLogFactory.NullLog;

                        // Must run before GetReaderBufferedDataInfo, which inspects the _reader
                        // assigned here.
                        InitializeLowerLayer(lowerLayer);
                        _readerBufferedDataInfo = GetReaderBufferedDataInfo();
                        _lowerLayerBufferedDataInfo = GetLowerLayerBufferedDataInfo();

                        _disposed = false;
                }

		public virtual Task<Result<TlsVersion>> Authenticate(AuthenticationParameters parameters)
		{
			return _tlsDataFlow.Authenticate(parameters);
		}

		public Task UpdateKeys()
		{
			return _tlsDataFlow.UpdateKeys();
		}

		public async Task<int> GetAvailableBytes(WaitCondition waitUntil)
		{
			// Awaiting a faulted initialization rethrows its exception, so the reader is queried
			// only after initialization succeeds.
			await TaskEx.ConfigureAwait(_tlsDataFlow.InitializationTask, false);
			return await TaskEx.ConfigureAwait(_reader.GetAvailableBytes(waitUntil), false);
		}

		public async Task<int> GetAvailableBytes(WaitCondition waitUntil, TimeSpan timeout)
		{
			await TaskEx.ConfigureAwait(_tlsDataFlow.InitializationTask, false);
			return await TaskEx.ConfigureAwait(_reader.GetAvailableBytes(waitUntil, timeout), false);
		}

		public virtual Task<int> ReadBuffer(ArraySegment<byte> outputBuffer)
		{
			// If initialization is still running, the read is wrapped in an async helper that
			// awaits it first. Once it has completed, the call goes straight to the reader without
			// creating an extra async state machine.
			if (!_tlsDataFlow.InitializationTask.IsCompleted)
			{
				return ReadBufferAfterInitialization(outputBuffer);
			}

			// The completed initialization task goes through TaskEx.ThrowFailedTaskException
			// before the reader is touched.
			TaskEx.ThrowFailedTaskException(_tlsDataFlow.InitializationTask);
			return ((IBufferReader)_reader).ReadBuffer(outputBuffer);
		}

		/// <summary>
		/// Follows the same two paths as ReadBuffer, but writes through the throttling writer.
		/// </summary>
		public virtual Task<int> WriteBuffer(ArraySegment<byte> outputBuffer)
		{
			if (!_tlsDataFlow.InitializationTask.IsCompleted)
			{
				return WriteBufferAfterInitialization(outputBuffer);
			}

			TaskEx.ThrowFailedTaskException(_tlsDataFlow.InitializationTask);
			return _writer.WriteBuffer(outputBuffer);
		}

		public virtual async Task CloseOutgoingConnection()
		{
			_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down.");

			// Each close step has its own catch, so a failure closing the TLS writer still lets
			// the lower layer be closed. Exceptions are logged at Verbose and never rethrown.
			try
			{
				await TaskEx.ConfigureAwait(_writer.CloseOutgoingConnection(), false);
			}
			catch (Exception e)
			{
				_log.Write(LogLevel.Verbose, "TLS", e.ToString());
			}

			try
			{
				_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down lower layer.");
				await TaskEx.ConfigureAwait(((IWritePipeline)_lowerLayer).CloseOutgoingConnection(), false);
			}
			catch (Exception e)
			{
				_log.Write(LogLevel.Verbose, "TLS", e.ToString());
			}
		}

		#region Dispose
		public virtual void Dispose()
		{
			// Blocks the calling thread until DisposeAsync has finished.
			TaskEx.AsSynchronous(DisposeAsync()).Wait();
		}

		public virtual async Task DisposeAsync()
		{
			// A repeat call returns at once. The flag is set in finally, so even a disposal that
			// threw counts as done.
			if (_disposed)
			{
				return;
			}

			try
			{
				try
				{
					// The outgoing side is closed before the data flow and lower layer are
					// disposed. Each later step has its own catch, so one failure does not skip
					// the next.
					await TaskEx.ConfigureAwait(CloseOutgoingConnection(), false);

					try
					{
						_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing tlsDataFlow.");
						await TaskEx.ConfigureAwait(_initializationResult.DisposeAsync(), false);
					}
					catch (Exception e)
					{
						_log.Write(LogLevel.Verbose, "TLS", e.ToString());
					}

					try
					{
						_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing LowerLayer.");
						await TaskEx.ConfigureAwait(((IAsyncDisposablePipeline)_lowerLayer).DisposeAsync(), false);
					}
					catch (Exception e)
					{
						_log.Write(LogLevel.Verbose, "TLS", e.ToString());
					}
				}
				catch (Exception e)
				{
					// Logs any exception that escapes the inner blocks instead of rethrowing it.
					NetworkLogExtensions.Write(_log, LogLevel.Verbose, "TLS", "Tls13Channel - Exception while disposing LowerLayer: {0}", e);
				}
			}
			finally
			{
				_disposed = true;
			}
		}
		#endregion

		/// <summary>
		/// Explicit interface implementation. Where the count comes from depends on whether
		/// initialization has completed; see GetBufferedDataInfo.
		/// </summary>
		async Task<int> IBufferedDataInfo.GetBufferedDataLength()
		{
			return await TaskEx.ConfigureAwait(GetBufferedDataInfo().GetBufferedDataLength(), false);
		}

                public string ProtocolName
                {
                        get
                        {
                                return ChannelName;
                        }
                }

                public int ChannelId
                {
                        get
                        {
                                return _channelId;
                        }
                }

                public IDuplexPipeline LowerLayer
                {
                        get { return _lowerLayer; }
                }

                public Task InitializationTask
                {
                        get
                        {
                                return _tlsDataFlow.InitializationTask;
                        }
                }

                public Task<AuthenticationResult> AuthenticationResultTask
                {
                        get
                        {
                                // Calls GetAuthenticationResult on every access instead of caching
                                // the returned task.
                                return _tlsDataFlow.GetAuthenticationResult();
                        }
                }

		Maybe<ISocket> ISocketProvider.NetworkSocket
		{
			get
			{
				// Returns None when the lower layer is not an ISocketProvider. Otherwise it
				// returns that provider's own Maybe, flattened so the result is a single Maybe
				// rather than a nested one.
				return MaybeExtensions.Flatten(MaybeExtensions.Select(GetSocketProvider(), provider => provider.NetworkSocket));
			}
		}

		Maybe<Socket> ISocketProvider.Socket
		{
			get
			{
				// Follows the same lookup as NetworkSocket, but for the Socket view.
				return MaybeExtensions.Flatten(MaybeExtensions.Select(GetSocketProvider(), provider => provider.Socket));
			}
		}

                #region helpers

                #region Dispose/disposed
                /// <summary>
                /// Marked Conditional on DEBUG, so calls to this method are removed from builds
                /// that do not define that symbol.
                /// </summary>
                [System.Diagnostics.Conditional("DEBUG")]
                protected void DebugCheckIsNotDisposed()
                {
                        if (_disposed)
                        {
                                DebugAssert.NotDisposed(GetType());
                        }
                }

                #endregion

                private static int GetChannelId()
                {
                        // Interlocked.Increment returns the new value, so ids start at 1. After
                        // int.MaxValue the counter wraps to int.MinValue.
                        return Interlocked.Increment(ref _lastChannelId);
                }

                /// <summary>
                /// Initializes lower layer.
                /// </summary>
                private void InitializeLowerLayer(IDuplexPipeline lowerLayer)
                {
                        // The factory receives the channel id, the log and the settings. The
                        // reader, writer and data flow it returns serve every later read, write,
                        // authentication and dispose call.
                        _initializationResult =
                                _dataFlowEntryNodesFactory.InitializeThrottlingNodes(lowerLayer, ChannelId, _log,
                                        _channelSettings);

                        _reader = _initializationResult.DataFlowThrottlingReader;
                        _writer = _initializationResult.DataFlowThrottlingWriter;
                        _tlsDataFlow = _initializationResult.TlsDataFlow;
                }

		private Maybe<ISocketProvider> GetSocketProvider()
		{
			ISocketProvider provider = _lowerLayer as ISocketProvider;
			if (provider != null)
			{
				return Maybe.Some(provider);
			}
			return Maybe<ISocketProvider>.None;
		}

		private IBufferedDataInfo GetBufferedDataInfo()
		{
			// Before initialization completes, buffered data is reported from the lower layer;
			// afterwards it comes from the TLS reader. Either source falls back to
			// BufferedDataInfo.Empty when its cached cast is None.
			if (!InitializationTask.IsCompleted)
			{
				return _lowerLayerBufferedDataInfo.GetValueOrDefault(BufferedDataInfo.Empty);
			}
			return _readerBufferedDataInfo.GetValueOrDefault(BufferedDataInfo.Empty);
		}

		private Maybe<IBufferedDataInfo> GetLowerLayerBufferedDataInfo()
		{
			IBufferedDataInfo info = _lowerLayer as IBufferedDataInfo;
			if (info != null)
			{
				return Maybe.Some(info);
			}
			return Maybe<IBufferedDataInfo>.None;
		}

		private Maybe<IBufferedDataInfo> GetReaderBufferedDataInfo()
		{
			IBufferedDataInfo info = _reader as IBufferedDataInfo;
			if (info != null)
			{
				return Maybe.Some(info);
			}
			return Maybe<IBufferedDataInfo>.None;
		}

		private async Task<int> ReadBufferAfterInitialization(ArraySegment<byte> outputBuffer)
		{
			// Awaiting rethrows any initialization failure, so in that case the reader is never
			// called.
			await TaskEx.ConfigureAwait(_tlsDataFlow.InitializationTask, false);
			return await TaskEx.ConfigureAwait(((IBufferReader)_reader).ReadBuffer(outputBuffer), false);
		}

		private async Task<int> WriteBufferAfterInitialization(ArraySegment<byte> outputBuffer)
		{
			// Awaiting rethrows any initialization failure, so in that case the writer is never
			// called.
			await TaskEx.ConfigureAwait(_tlsDataFlow.InitializationTask, false);
			return await TaskEx.ConfigureAwait(_writer.WriteBuffer(outputBuffer), false);
		}
                #endregion
	}
}
