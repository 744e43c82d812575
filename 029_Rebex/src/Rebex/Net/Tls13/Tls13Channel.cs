#region Using Directives

using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net.Channels;
using Rebex.Net.Tls.Services;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;

#endregion

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// TLS v1.3 secure channel.
	/// </summary>
	internal class Tls13Channel : ITlsChannel, ISocketOwner, IDataAvailableProvider
	{
		private const string FRIENDLY_NAME = "Tls13Channel";
		#region Public properties

		/// <summary>
		/// Gets the friendly name of the <see cref="IChannel"/>.
		/// </summary>
		/// <value>The friendly name of the <see cref="IChannel"/>.</value>
		public string FriendlyName
		{
			get { return FRIENDLY_NAME; }
		}

		#endregion

		#region Public internal properties

		/// <summary>
		/// Gets the instance ID.
		/// </summary>
		/// <value>The instance ID.</value>
		public int Id
		{
			get { return _instanceId; }
		}

		/// <summary>
		/// Gets the underlying channel.
		/// </summary>
		/// <value>The lower layer.</value>
		public IChannel LowerLayer
		{
			get { return _lowerLayer; }
		}

		/// <summary>
		/// Gets a task that completes once handshake has been completed.
		/// </summary>
		/// <value>A task that completes once the handshake has been sucessfully established.</value>
		public Task HandshakeCompleted
		{
			get { return _handshakeController.HandshakeTask; }
		}

		/// <summary>
		/// Gets a task that completes in the state of the <see cref="Tls13Channel"/> handshake.
		/// See <see cref="HandshakeState"/> for possible state types.
		/// <para>Returned value defines one of the handshake states the <see cref="Tls13Channel"/> is currently in.
		/// Based on this value, you may call the particular method within the current state. If the method is called
		/// in a state it is not designed for, it throws an exception. You can find the methods valid for the particular state
		/// in the <see cref="HandshakeState"/> description</para>
		/// <returns>A task that completes in the state of the <see cref="Tls13Channel"/> handshake.</returns>
		/// </summary>
		public Task<HandshakeState> TlsHandshakeState { get { return _handshakeController.GetHandshakeStateAsync(); } }

		Optional<ISocket> ISocketOwner.RebexSocket
		{
			// The result is None when the lower layer is not an ISocketOwner. Join flattens the
			// nested Optional, so a socket owner without a socket also yields None.
			get { return getLowerLayerSocketOwner().Select(owner => owner.RebexSocket).Join(); }
		}
		Optional<Socket> ISocketOwner.NetSocket
		{
			get { return getLowerLayerSocketOwner().Select(owner => owner.NetSocket).Join(); }
		}

		#endregion
		#region Protected methods

		/// <summary>
		/// Throws an <see cref="ObjectDisposedException"/> if this instance has been disposed.
		/// Only active if DEBUG symbol is defined.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		protected void ThrowIfDisposed()
		{
			if (_disposed)
				Tls13Tools.ThrowDisposedException(GetType());
		}

		#endregion

		#region Private static methods

		private static int getInstanceId()
		{
			// IDs are shared across all instances and increment atomically, starting at 1. After
			// int.MaxValue, Interlocked.Increment wraps around to negative values.
			return System.Threading.Interlocked.Increment(ref _instanceCount);
		}
		#endregion

		private static int _instanceCount;

		private readonly ITlsDataFlowEntryNodesFactory _dataFlowEntryNodesFactory;
		private readonly Tls13ChannelSettings _channelSettings;

		private readonly int _instanceId;

		private readonly ILog _log;
		#region ReadOnly

		private readonly IChannel _lowerLayer;
		[ReadOnlyField]
		private Optional<IDataAvailableProvider> _lowerLayerDataAvailableProvider;
		[ReadOnlyField]
		private Optional<IDataAvailableProvider> _tlsLayerDataAvailableProvider;

		#endregion

		private bool _disposed;

		private IHandshakeController _handshakeController;
		private ITlsReceiveChannel _receiver;
		private ISendChannel _sender;
		private TlsDataFlowEntryNodes _tlsDataFlow;


		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13Channel"/> class.
		/// </summary>
		/// <param name="lowerLayer">The lower layer channel.</param>
		/// <param name="tls13ChannelSettings">TLS v1.3 channel settings.</param>
		public Tls13Channel(IChannel lowerLayer, ITlsDataFlowEntryNodesFactory dataFlowEntryNodesFactory, Tls13ChannelSettings tls13ChannelSettings)
			: this (
				lowerLayer,
				dataFlowEntryNodesFactory,
				NullLogWriter.Instance,
				tls13ChannelSettings
			)
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13Channel" /> class.
		/// </summary>
		/// <param name="lowerLayer">The lower layer channel.</param>
		/// <param name="log">The log writer.</param>
		/// <param name="channelSettings">TLS v1.3 channel settings.</param>
		public Tls13Channel(IChannel lowerLayer, ITlsDataFlowEntryNodesFactory dataFlowEntryNodesFactory, ILog log, Tls13ChannelSettings channelSettings)
		{
			if (lowerLayer == null)
				throw new ArgumentNullException("lowerLayer");
			if (dataFlowEntryNodesFactory == null)
				throw new ArgumentNullException("dataFlowEntryNodesFactory");
			if (channelSettings == null)
				throw new ArgumentNullException("channelSettings");
			
			// The instance ID has to be assigned before createDataFlow, because the factory
			// receives it through the Id property.
			_instanceId = getInstanceId();

			_lowerLayer = lowerLayer;

			_dataFlowEntryNodesFactory = dataFlowEntryNodesFactory;
			_channelSettings = channelSettings;

			// A null log is allowed and replaced by a writer that discards messages, so later _log
			// calls need no null checks.
			_log = log ?? NullLogWriter.Instance;

			createDataFlow(lowerLayer);

			// This must run after createDataFlow because it inspects _receiver, which is still
			// null before the data flow exists. Both providers are resolved once here and then
			// treated as read-only.
			_tlsLayerDataAvailableProvider = getDataAvailableTlsLayerProvider();
			_lowerLayerDataAvailableProvider = getDataAvailableLowerLayerProvider();

			_disposed = false;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Initiates a handshake sequence to negotiate TLS protocols. 
		/// Use <see cref="HandshakeCompleted"/> to wait for handshake end.
		/// </summary>
		/// <param name="handshakeSettings">Initial parameters.</param>
		/// <returns>Negotiated version of TLS.</returns>
		public virtual Task<Tls13Result<TlsVersion>> StartHandshakeAsync(HandshakeSettings handshakeSettings)
		{
			return _handshakeController.StartHandshakeAsync(handshakeSettings);
		}
		/// <summary>
		/// Sends NewSessionTicket message anytime after the handshake is established (i.e. asynchronously).
		/// </summary>
		public Task SendNewSessionTicketAsync()
		{
			return _handshakeController.SendNewSessionTicketAsync();
		}

		/// <summary>
		/// Initiates a user operation receive of the caller. The operation is then scheduled in the TLS layer to wait for a user operation data packet.
		/// </summary>
		/// <param name="scheduledOperationTaskType">The expected operation completion causality.</param>
		/// <returns>
		/// A task that represents the asynchronous receive operation. The value of the TResult
		/// parameter contains the total number of bytes read into the buffer.
		/// </returns>
		public async Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType)
		{
			// A receive request waits for the handshake first. If the handshake faults, that
			// exception surfaces from this await and no receive is scheduled.
			await _handshakeController.HandshakeTask.ConfigureAwait(false);
			return await _receiver.RequestReceiveAsync(scheduledOperationTaskType).ConfigureAwait(false);
		}

		/// <summary>
		/// Initiates a user operation receive of the caller. The operation is then scheduled in the TLS layer to wait for a user operation data packet.
		/// </summary>
		/// <param name="scheduledOperationTaskType">The expected operation completion causality.</param>
		/// <param name="receiveTimeout">Specifies how long the receive operation should wait for completion before timing out.</param>
		/// <returns>
		/// A task that represents the asynchronous receive operation. The value of the TResult
		/// parameter contains the total number of bytes read into the buffer.
		/// </returns>
		public async Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType, TimeSpan receiveTimeout)
		{
			await _handshakeController.HandshakeTask.ConfigureAwait(false);
			return await _receiver.RequestReceiveAsync(scheduledOperationTaskType, receiveTimeout).ConfigureAwait(false);
		}

		/// <summary>
		/// Initiates an operation to receive data.
		/// </summary>
		/// <param name="data">Buffer to store read data.</param>
		/// <returns>Operation task. Task result is the number of bytes read.</returns>
		/// <remarks>
		/// <para>
		/// Zero return value indicates that the underlying transport layer has been gracefully closed. 
		/// The channel may, however, be still used for sending.</para>
		/// <para>
		/// If the connection is gracefuly closed during the receive operation, the operation completes
		///  regularly and returns number of bytes read. The end-of-stream condition is reported upon
		/// the next call of ReceiveAsync.</para>
		/// </remarks>
		public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			// When the handshake is already finished, this path skips building an async wrapper. A
			// faulted or cancelled handshake is rethrown here, synchronously, so no data is read
			// after a failed negotiation.
			if (!_handshakeController.HandshakeTask.IsCompleted)
			{
				return waitForHandshakeAndReceiveAsync(data);
			}

			//Throws the exception stored in the task.
			_handshakeController.HandshakeTask.WaitAndRethrowFirstException();
			return _receiver.ReceiveAsync(data);
		}

		/// <summary>
		/// Initiates an operation to send data.
		/// </summary>
		/// <param name="data">Data to send.</param>
		/// <returns>Operation task.</returns>
		/// <remarks>The operation finishes when the data is successfully added to send buffer.</remarks>
		public virtual Task<int> SendAsync(ArraySegment<byte> data)
		{
			// This mirrors ReceiveAsync. Until the handshake task has completed, the send waits
			// for it, so no application data goes out before the keys are negotiated. Once it has
			// completed, a failed handshake is rethrown synchronously instead of sending.
			if (!_handshakeController.HandshakeTask.IsCompleted)
			{
				return waitForHandshakeAndSendAsync(data);
			}

			//Throws the exception stored in the task.
			_handshakeController.HandshakeTask.WaitAndRethrowFirstException();
            return _sender.SendAsync(data);
		}

		/// <summary>
		/// Initiates an operation to close the channel gracefully.
		/// This operation closes the channel gracefully for sending.
		/// Any later call to SendAsync will throw ObjectDisposedException.
		/// ReceiveAsync may be used for receiving.
		/// </summary>
		/// <returns>Shutdown operation task.</returns>
		public virtual async Task ShutdownAsync()
		{
			_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down.");

			// Errors from shutting down the TLS sender are logged and swallowed, so the lower
			// layer is still shut down even if the TLS close fails.
			try
            {
				await _sender.ShutdownAsync().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				_log.Write(LogLevel.Verbose, "TLS", e.ToString());
			}

			// Lower-layer shutdown failures are also only logged. Because of this, ShutdownAsync
			// itself does not throw from either shutdown step.
			try
            {
				_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - shutting down lower layer.");
				await _lowerLayer.ShutdownAsync().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				_log.Write(LogLevel.Verbose, "TLS", e.ToString());
			}
		}

		/// <summary>
		/// Closes the active TLS data flow and releases the associated resources.
		/// </summary>
		public virtual void Dispose()
		{
			// This blocks the calling thread until the asynchronous disposal has finished.
			DisposeAsync().AsTask().Wait();
		}

		/// <summary>
		/// Closes the active TLS data flow and releases the associated resources.
		/// </summary>
		public virtual async Task DisposeAsync()
		{
			// A second dispose call returns immediately. Because _disposed is set in the finally
			// block, even a dispose that failed part-way is not retried.
			if (_disposed)
				return;

			try
			{
				// The channel is shut down before the data flow and the lower layer are released,
				// so the close happens while the transport still exists. Each release step catches
				// its own errors, so a failure in one does not skip the next.
				await ShutdownAsync().ConfigureAwait(false);

				// should never throw an exception
				try
				{
					_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing tlsDataFlow.");
					await _tlsDataFlow.DisposeAsync().ConfigureAwait(false);
				}
				catch (Exception e)
				{
					_log.Write(LogLevel.Verbose, "TLS", e.ToString());
				}

				try
				{
					_log.Write(LogLevel.Verbose, "TLS", "Tls13Channel - Disposing LowerLayer.");
					await _lowerLayer.DisposeAsync().ConfigureAwait(false);
				}
				catch (Exception e)
				{
					_log.Write(LogLevel.Verbose, "TLS", e.ToString());
				}
			}
			catch (Exception e)
			{
				_log.WriteFormat(LogLevel.Verbose, "TLS",
				                 "Tls13Channel - Exception while disposing LowerLayer: {0}", e);
			}
			finally
			{
				_disposed = true;
			}
		}

		#endregion

		private void createDataFlow(IChannel lowerLayer)
		{
			// The sender, receiver and handshake controller all come from this single data flow,
			// so they share one connection state. Disposing _tlsDataFlow releases all of them
			// together.
			_tlsDataFlow = _dataFlowEntryNodesFactory.CreateTlsDataFlow(lowerLayer, Id, _log, _channelSettings);

			_sender = _tlsDataFlow.Sender;
			_receiver = _tlsDataFlow.Receiver;
			_handshakeController = _tlsDataFlow.HandshakeController;
		}

		private Optional<ISocketOwner> getLowerLayerSocketOwner()
		{
			var owner = _lowerLayer as ISocketOwner;
			return owner != null 
				   ? Optional.Some(owner)
				   : Optional<ISocketOwner>.None;
		}


		private IDataAvailableProvider getDataAvailableProvider()
		{
			// Until the handshake has completed, the count comes from the lower layer, which
			// reflects raw transport bytes. After that it comes from the TLS receiver. If the
			// chosen layer does not provide counts, zero is reported rather than failing.
			if (!HandshakeCompleted.IsCompleted)
			{
				return _lowerLayerDataAvailableProvider.GetValueOrElse(ZeroDataAvailableProvider.Instance);
			}
			return _tlsLayerDataAvailableProvider.GetValueOrElse(ZeroDataAvailableProvider.Instance);
		}

		private Optional<IDataAvailableProvider> getDataAvailableLowerLayerProvider()
		{
			var dataAvailableProvider = _lowerLayer as IDataAvailableProvider;
			return dataAvailableProvider != null
					? Optional.Some(dataAvailableProvider)
					: Optional<IDataAvailableProvider>.None;
		}

		private Optional<IDataAvailableProvider> getDataAvailableTlsLayerProvider()
		{
			var dataAvailableProvider = _receiver as IDataAvailableProvider;
			return dataAvailableProvider != null
					? Optional.Some(dataAvailableProvider)
					: Optional<IDataAvailableProvider>.None;
		}

		/// <summary>
		/// Waits for the handshake and invokes the receive operation.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <returns>Operation task. Task result is the number of bytes read.</returns>
		private async Task<int> waitForHandshakeAndReceiveAsync(ArraySegment<byte> data)
		{
			await _handshakeController.HandshakeTask.ConfigureAwait(false);
			return await _receiver.ReceiveAsync(data).ConfigureAwait(false);
		}

		/// <summary>
		/// Waits for the handshake and invokes the send operation.
		/// </summary>
		/// <param name="data">Data to send.</param>
		/// <returns>Operation task.</returns>
		private async Task<int> waitForHandshakeAndSendAsync(ArraySegment<byte> data)
		{
			await _handshakeController.HandshakeTask.ConfigureAwait(false);
			return await _sender.SendAsync(data).ConfigureAwait(false);
		}

		/// <summary>
		/// This is implemented explicitly, so callers reach it only through the
		/// IDataAvailableProvider interface. The provider is chosen again on every call, so the
		/// source switches once the handshake completes.
		/// </summary>
		async Task<int> IDataAvailableProvider.GetDataAvailableCount()
		{
			return await getDataAvailableProvider().GetDataAvailableCount().ConfigureAwait(false);
		}
	}
}
