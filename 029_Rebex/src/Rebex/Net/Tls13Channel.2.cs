/*
 * Wraps a lower-layer channel in a TLS 1.3 data flow and sends and receives application data
 * through nodes built by a factory. The constructor checks its arguments and assigns a
 * process-wide channel id. It then builds the flow and caches which read and lower-layer objects
 * can report transfer completion. Send, receive and wait calls wait for the flow's
 * InitializationAsync task before using the data nodes. Shutdown and disposal close the TLS write
 * side first and then the lower layer, logging errors instead of throwing them.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal class Tls13Channel : ITlsChannel, IChannel, IDataTransfer, IDataTransferWithTimeouts, IDataReceiver, IEndpointsInfo, IDisposable, IAsyncDisposable, ISocketWrapper, ITerminatableDataFlow
	{
		private const string TypeTag = "Tls13Channel";

		/// <summary>
		/// Shared by all instances. NextChannelId increments it atomically, so ids are distinct
		/// across threads and the first channel gets 1.
		/// </summary>
		private static int s_channelCounter;

		private readonly Tls13DataFlowEntryNodesFactory m_dataFlowEntryNodesFactory;

		private readonly Tls13ChannelSettings m_channelSettings;

		private readonly int m_channelId;

		private readonly Log m_log;

		private readonly IChannel m_lowerLayer;

		[LateInitialized]
		private Optional<ITerminatableDataFlow> m_terminatableLowerLayer;

		/// <summary>
		/// Filled in the constructor from m_tlsDataFlowRead. It stays None when the read node does
		/// not implement ITerminatableDataFlow.
		/// </summary>
		[LateInitialized]
		private Optional<ITerminatableDataFlow> m_terminatableTlsDataFlowRead;

		/// <summary>
		/// Set in the finally block of DisposeAsync, so even a disposal that failed counts as done
		/// and later calls return early.
		/// </summary>
		private bool m_disposed;

		private Tls13DataFlow m_tlsDataFlow;

		private IDataTransferWithTimeouts m_tlsDataFlowRead;

		private IDataTransfer m_tlsDataFlowWrite;

		private Tls13DataFlowNodeSearchResults m_tlsDataFlowNodeSearchResults;

		public string Tag => TypeTag;

		public int ChannelId => m_channelId;

		public IChannel LowerLayer => m_lowerLayer;

		public Task InitializationAsync => m_tlsDataFlow.InitializationAsync;

		public Task<EndpointsInfo> EndpointsInfoAsync => m_tlsDataFlow.GetEndpointsInfoAsync();

		Optional<ISocket> ISocketWrapper.WrappedSocket
		{
			get
			{
				Optional<ISocketWrapper> socketWrapper = GetLowerLayerSocketWrapper();
				// Select maps the optional wrapper to an Optional<ISocket>, and Flatten removes
				// the nesting. The result is None when the lower layer is not an ISocketWrapper or
				// when it exposes no socket.
				return OptionalExtensions.Flatten<ISocket>(OptionalExtensions.Select<ISocketWrapper, Optional<ISocket>>(socketWrapper, ObtainSocket));
			}
		}

		Optional<Socket> ISocketWrapper.SystemSocket
		{
			get
			{
				Optional<ISocketWrapper> socketWrapper = GetLowerLayerSocketWrapper();
				// Same mapping as WrappedSocket, but for the lower layer's
				// System.Net.Sockets.Socket.
				return OptionalExtensions.Flatten<Socket>(OptionalExtensions.Select<ISocketWrapper, Optional<Socket>>(socketWrapper, ObtainSystemSocket));
			}
		}

		/// <summary>
		/// Passes LogWriter.Null, so a channel built this way writes no log output.
		/// </summary>
		public Tls13Channel(IChannel lowerLayer, Tls13DataFlowEntryNodesFactory dataFlowEntryNodesFactory, Tls13ChannelSettings tls13ChannelSettings)
			: this(lowerLayer, dataFlowEntryNodesFactory, LogWriter.Null, tls13ChannelSettings)
		{
		}

		public Tls13Channel(IChannel lowerLayer, Tls13DataFlowEntryNodesFactory dataFlowEntryNodesFactory, Log log, Tls13ChannelSettings channelSettings)
		{
			if (lowerLayer == null)
			{
				throw new ArgumentNullException("lowerLayer");
			}
			if (dataFlowEntryNodesFactory == null)
			{
				throw new ArgumentNullException("dataFlowEntryNodesFactory");
			}
			if (channelSettings == null)
			{
				throw new ArgumentNullException("channelSettings");
			}
			m_channelId = NextChannelId();
			m_lowerLayer = lowerLayer;
			m_dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
			m_channelSettings = channelSettings;
			// Unlike the other arguments, a null log is accepted and replaced with LogWriter.Null.
			m_log = log ?? LogWriter.Null;
			InitializeChannel(lowerLayer);
			// Must run after InitializeChannel because it inspects m_tlsDataFlowRead, which is
			// null until then.
			m_terminatableTlsDataFlowRead = GetTerminatableTlsDataFlowRead();
			m_terminatableLowerLayer = GetTerminatableLowerLayer();
			m_disposed = false;
		}

		/// <summary>
		/// Hands the timeout to the flow's WaitHandshakeFinishAsync and returns its task unchanged.
		/// </summary>
		public virtual Task<DataFlowConnectionDescriptor<TlsVersion>> GetNegotiatedTlsVersion(TimeoutInfo negotiationTimeout)
		{
			return m_tlsDataFlow.WaitHandshakeFinishAsync(negotiationTimeout);
		}

		public async Task<int> WaitAsync(PollMode mode)
		{
			// The read node is used only once initialization has finished; a faulted
			// initialization throws here.
			await m_tlsDataFlow.InitializationAsync.ConfigureAwait(continueOnCapturedContext: false);
			return await m_tlsDataFlowRead.WaitAsync(mode).ConfigureAwait(continueOnCapturedContext: false);
		}

		public async Task<int> WaitAsync(PollMode mode, TimeSpan timeout)
		{
			await m_tlsDataFlow.InitializationAsync.ConfigureAwait(continueOnCapturedContext: false);
			return await m_tlsDataFlowRead.WaitAsync(mode, timeout).ConfigureAwait(continueOnCapturedContext: false);
		}

		public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			// Fast path: once initialization is complete, the call goes straight to the read node
			// without an extra async state machine. Otherwise the receive is deferred until
			// initialization finishes.
			if (!m_tlsDataFlow.InitializationAsync.IsCompleted)
			{
				return ReceiveAsyncAfterHandshake(data);
			}
			// A completed initialization may still have failed, so it is checked by
			// TaskHelpers.ThrowIfFaulted before the node is used.
			TaskHelpers.ThrowIfFaulted(m_tlsDataFlow.InitializationAsync);
			return ((IDataReceiver)m_tlsDataFlowRead).ReceiveAsync(data);
		}

		public virtual Task<int> SendAsync(ArraySegment<byte> data)
		{
			if (!m_tlsDataFlow.InitializationAsync.IsCompleted)
			{
				return SendAsyncAfterHandshake(data);
			}
			TaskHelpers.ThrowIfFaulted(m_tlsDataFlow.InitializationAsync);
			return m_tlsDataFlowWrite.SendAsync(data);
		}

		public virtual async Task ShutdownAsync()
		{
			m_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down.");
			// Each step has its own try block, so a failing TLS shutdown does not stop the lower
			// layer from being shut down. Errors are only logged at Verbose level.
			try
			{
				await m_tlsDataFlowWrite.ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception ex)
			{
				m_log.Write(LogLevel.Verbose, "TLS", ex.ToString());
			}
			try
			{
				m_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down lower layer.");
				await ((IDataTransfer)m_lowerLayer).ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception ex2)
			{
				m_log.Write(LogLevel.Verbose, "TLS", ex2.ToString());
			}
		}

		public virtual void Dispose()
		{
			// The synchronous form blocks the caller until DisposeAsync has finished.
			TaskHelpers.RunOffContext(DisposeAsync()).Wait();
		}

		public virtual async Task DisposeAsync()
		{
			try
			{
				// A repeated call returns without shutting down or disposing anything again.
				if (m_disposed)
				{
					return;
				}
				await ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
				try
				{
					m_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing tlsDataFlow.");
					// Runs after both shutdown steps have been attempted. The search results
					// object owns the flow nodes, so disposing it releases all of them together.
					await m_tlsDataFlowNodeSearchResults.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex)
				{
					m_log.Write(LogLevel.Verbose, "TLS", ex.ToString());
				}
				try
				{
					m_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing LowerLayer.");
					// The lower layer is disposed last, after the TLS nodes, through its
					// IAsyncDisposable interface.
					await ((IAsyncDisposable)m_lowerLayer).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex2)
				{
					m_log.Write(LogLevel.Verbose, "TLS", ex2.ToString());
				}
			}
			catch (Exception ex3)
			{
				// Logs anything that escapes the inner blocks instead of passing it to the caller.
				LogExtensions.Write(m_log, LogLevel.Verbose, "TLS", "Tls13Channel - Exception while disposing LowerLayer: {0}", ex3);
			}
			finally
			{
				m_disposed = true;
			}
		}

		async Task<int> ITerminatableDataFlow.DataTransferCompletion()
		{
			// The flow is chosen at call time: the lower layer's before initialization completes,
			// and the TLS read node's afterwards.
			return await GetCurrentlyTerminatableFlow().DataTransferCompletion().ConfigureAwait(continueOnCapturedContext: false);
		}

		[Conditional("DEBUG")]
		protected void AssertNotDisposed()
		{
			if (m_disposed)
			{
				RuntimeUtilities.ReportUseAfterDispose(GetType());
			}
		}

		private static int NextChannelId()
		{
			return Interlocked.Increment(ref s_channelCounter);
		}

		private void InitializeChannel(IChannel lowerLayer)
		{
			// The factory returns one results object that supplies the write node, read node and
			// data flow. The channel keeps that object so that DisposeAsync can release all of
			// them together.
			Tls13DataFlowNodeSearchResults searchResults = m_dataFlowEntryNodesFactory.CreateTls13DataFlowNodeSearchResults(lowerLayer, ChannelId, m_log, m_channelSettings);
			m_tlsDataFlowNodeSearchResults = searchResults;
			m_tlsDataFlowWrite = m_tlsDataFlowNodeSearchResults.NodeToSendAppData;
			m_tlsDataFlowRead = m_tlsDataFlowNodeSearchResults.NodeToReceiveAppData;
			m_tlsDataFlow = m_tlsDataFlowNodeSearchResults.Tls13DataFlow;
		}

		private Optional<ISocketWrapper> GetLowerLayerSocketWrapper()
		{
			ISocketWrapper socketWrapper = m_lowerLayer as ISocketWrapper;
			if (socketWrapper != null)
			{
				return Optional.Some<ISocketWrapper>(socketWrapper);
			}
			return Optional<ISocketWrapper>.None;
		}

		private ITerminatableDataFlow GetCurrentlyTerminatableFlow()
		{
			if (!InitializationAsync.IsCompleted)
			{
				// When the selected layer cannot report completion,
				// DefaultReceivingDataFlow.IdentityInstance is used in its place.
				return m_terminatableLowerLayer.GetValueOrDefault((ITerminatableDataFlow)DefaultReceivingDataFlow.IdentityInstance);
			}
			return m_terminatableTlsDataFlowRead.GetValueOrDefault((ITerminatableDataFlow)DefaultReceivingDataFlow.IdentityInstance);
		}

		private Optional<ITerminatableDataFlow> GetTerminatableLowerLayer()
		{
			// The as cast yields null when the lower layer does not implement the interface, which
			// becomes None.
			ITerminatableDataFlow result = m_lowerLayer as ITerminatableDataFlow;
			if (result != null)
			{
				return Optional.Some<ITerminatableDataFlow>(result);
			}
			return Optional<ITerminatableDataFlow>.None;
		}

		private Optional<ITerminatableDataFlow> GetTerminatableTlsDataFlowRead()
		{
			ITerminatableDataFlow result = m_tlsDataFlowRead as ITerminatableDataFlow;
			if (result != null)
			{
				return Optional.Some<ITerminatableDataFlow>(result);
			}
			return Optional<ITerminatableDataFlow>.None;
		}

		private async Task<int> ReceiveAsyncAfterHandshake(ArraySegment<byte> data)
		{
			// Awaiting a faulted initialization task rethrows its exception, so no data is read
			// after a failed initialization.
			await m_tlsDataFlow.InitializationAsync.ConfigureAwait(continueOnCapturedContext: false);
			return await ((IDataReceiver)m_tlsDataFlowRead).ReceiveAsync(data).ConfigureAwait(continueOnCapturedContext: false);
		}

		private async Task<int> SendAsyncAfterHandshake(ArraySegment<byte> data)
		{
			// Same deferral as the receive path: the write node is used only after initialization
			// succeeds.
			await m_tlsDataFlow.InitializationAsync.ConfigureAwait(continueOnCapturedContext: false);
			return await m_tlsDataFlowWrite.SendAsync(data).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Passed as a method group to Select in WrappedSocket. ObtainSystemSocket plays the same
		/// role for SystemSocket.
		/// </summary>
		private static Optional<ISocket> ObtainSocket(ISocketWrapper p)
		{
			return p.WrappedSocket;
		}

		private static Optional<Socket> ObtainSystemSocket(ISocketWrapper p)
		{
			return p.SystemSocket;
		}
	}
}
