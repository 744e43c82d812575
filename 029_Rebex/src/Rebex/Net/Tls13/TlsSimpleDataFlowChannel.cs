/*
 * Implements a TLS 1.3 channel on a simple data-flow base. Record-level work is handed to three
 * functions and a handshake controller, all supplied through Initialize; until that call those
 * fields are null. Receives and handshake messages hold the receive lock, and sends hold the send
 * lock. Both briefly take the shared read/write-handshake lock while preparing an operation or
 * applying its response. A result of -2 makes the receive paths go round again. ExecuteActorAsync
 * shuts down in a fixed order and disposes the locks last.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace Rebex.Net.Tls13
{

	/// <summary>
	/// TLS 1.3 simple data flow channel.
	/// </summary>
	internal class TlsSimpleDataFlowChannel : SimpleDataFlowChannelBase
	{

		/// <summary>Channel name identifier.</summary>
		public const string ChannelName = "TlsSimpleDataFlowChannel 1.3";

		/// <summary>
		/// Maps a handshake result to its OperationResult, so handshake output goes through the
		/// same HandleResponseAsync path as send and receive responses.
		/// </summary>
		private static readonly ResultSelector<ProcessHandshakeMessageResult, ResponseProcessor> ProcessHandshakeResultSelector = p => p.OperationResult; 

		/// <summary>
		/// Guards the state touched when an operation is prepared, a response is applied, a request
		/// is processed or the available count is read. In the methods here it is taken after the
		/// receive or send lock, never before.
		/// </summary>
		private readonly AsyncLock _asyncLockRwHandshake = new AsyncLock();
		private readonly AsyncLock _asyncLockReceive = new AsyncLock();
		private readonly AsyncLock _asyncLockSend = new AsyncLock();

		private TlsHandshakeController _tlsHandshakeController;
		/// <summary>
		/// One wrapper serves every receive. GetReceiveAsyncOperationWrapper registers new state on
		/// it and returns the same instance, so the receive lock keeps a second receive from
		/// overwriting it in flight.
		/// </summary>
		private readonly ReceiveAsyncOperationWrapper _receiveAsyncOperationWrapper;
		/// <summary>
		/// Reused for every send in the same way, with the send lock serialising its use.
		/// </summary>
		private readonly SendAsyncOperationWrapper _sendAsyncOperationWrapper;
		/// <summary>
		/// This and the next two fields stay null until Initialize assigns them.
		/// </summary>
		private Func<YieldOperationInfo<TlsHandshakeMessage>, OperationContext, Task<YieldOperationInfo<ProcessHandshakeMessageResult>>> _processHandshakeMessageFunc;
		private Func<YieldOperationInfo<SendAsyncOperationWrapper>, OperationContext, Task<YieldOperationInfo<ResponseProcessor>>> _sendFunc;
		private Func<YieldOperationInfo<ReceiveAsyncOperationWrapper>, OperationContext, Task<YieldOperationInfo<ResponseProcessor>>> _receiveFunc;
		
		public TlsSimpleDataFlowChannel(TlsDataFlowChannelData tlsDataFlowChannelData)
			: base(tlsDataFlowChannelData)
		{
			_receiveAsyncOperationWrapper = ReceiveAsyncOperationWrapper.Create();
			_sendAsyncOperationWrapper = SendAsyncOperationWrapper.Create();
		}

	  public override string Name
	  {
		get { return ChannelName; }
	  }

		protected override bool ExplicitDelayedStart
		{
			get { return false; }
		}

		/// <summary>
		/// Reads the available count under the shared lock, so it is not read while a response is
		/// being applied.
		/// </summary>
		public override async Task<int> ReadAsync()
		{
			using (await _asyncLockRwHandshake.LockAsync().ConfigureAwait(false))
			{
				return GetAvailable();
			}
		}

		public void Initialize(InitializeParams parameters)
		{
			var handshakeController = parameters.HandshakeController;
			_receiveFunc = parameters.ReceiveFunc;
			_sendFunc = parameters.SendFunc;
			_processHandshakeMessageFunc = parameters.ProcessHandshakeMessageFunc;
			_tlsHandshakeController = handshakeController;
			// The lifecycle passes straight through its initialization phase, since all setup is
			// the field assignments above.
			Lifecycle.BeginInitialization();
			Lifecycle.EndInitialization();
		}

		/// <summary>
		/// Runs one handshake message through the injected function and applies the selected
		/// response under the shared lock. It returns -1 while still inside the receive lock when
		/// the response has no value. If the context operation's result is -2, a continued receive
		/// runs after the receive lock is released, and the wrapper's result is returned.
		/// </summary>
		public async Task<int> ProcessHandshakeMessageAsync(YieldOperationInfo<TlsHandshakeMessage> message, OperationContext context)
		{
			var operation = context.Operation as AsyncOperationWrapper;

			using (await _asyncLockReceive.LockAsync().ConfigureAwait(false))
			{
				var handshakeResult = await _processHandshakeMessageFunc(message, context).ConfigureAwait(false);
				var response = YieldOperationInfo.Select(handshakeResult, ProcessHandshakeResultSelector);

				using (await _asyncLockRwHandshake.LockAsync().ConfigureAwait(false))
				{
					await HandleResponseAsync(response, context).ConfigureAwait(false);
				}

				if (!response.HasValue)
					return -1;
			}

			if (operation.Result == -2)
				await ReceiveAsync(ReadMode.Continue).ConfigureAwait(false);

			return operation.Result.Value;
		}

		public override string ToString()
		{
			return string.Format("Name: {0} - ConnectionId: {1} - RequestId {2}", ChannelName, ConnectionId, RequestId);
		}

		/// <summary>
		/// The completion is awaited while the shared lock is still held, so whatever completes it
		/// must not need that lock.
		/// </summary>
		protected override async Task<int> ProcessRequestAsync(ResponseProcessor resp, OperationCompletion<int> completion, ReadMode mode)
		{
			using (await _asyncLockRwHandshake.LockAsync().ConfigureAwait(false))
			{
				await resp.ProcessAsync(this).ConfigureAwait(false);
				return await completion.Task.ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Loops under the receive lock. Each pass prepares under the shared lock, and a
		/// preparation with no operation returns its own result at once. Otherwise the operation
		/// runs; a result of -2 starts another pass, and any other value, such as 0 or 512, is
		/// returned. The token is also passed to both lock waits.
		/// </summary>
		protected override async Task<int> ReceiveDataAsync(ArrayView<byte> buffer, ReadMode mode, CancellationToken c, TimeSpan timeout)
		{
			using (await _asyncLockReceive.LockAsync(c).ConfigureAwait(false))
			{
				while (true)
				{
					ReceivePreparation preparation;
					using (await _asyncLockRwHandshake.LockAsync(c).ConfigureAwait(false))
					{
						preparation = PrepareReceive(buffer, _taskScheduler, null, c, timeout);
					}

					if (preparation.Operation == null)
						return preparation.Result;

					int result = await ReceiveOperationAsync(YieldOperationInfo.Create(preparation.Operation), preparation.Context).ConfigureAwait(false);
					if (result != -2)
						return result;
				}
			}
		}

		/// <summary>
		/// For read and write operations the response is cast to ApplicationDataList, and a
		/// non-empty list is forwarded to the handshake controller. Empty lists and other kinds go
		/// to the base handler. Only exceptions thrown before a task is returned are wrapped in
		/// Tls13Exception; faults inside the returned task are not caught here.
		/// </summary>
		protected override Task HandleReadyTlsDataAsync(ResponseProcessor tlsResponse, OperationContext context)
		{
		  try
		  {
				if (context.Operation.Kind == OperationKind.Read || context.Operation.Kind == OperationKind.Write)
				{
					ApplicationDataList dataList = (ApplicationDataList)tlsResponse;
					if (dataList.Records.Count > 0)
						return ForwardTlsDataAsync(dataList, context);
				}
	  
				return base.HandleReadyTlsDataAsync(tlsResponse, context);
		  }
		  catch (Exception ex)
		  {
			throw Tls13Exception.CreateGeneralTls13Exception(ex);
		  }
		}

		/// <summary>
		/// Like the read/write branch above, except that an empty list is signalled as ready data
		/// directly instead of going to the base handler.
		/// </summary>
		protected Task TlsReadyAsync(ApplicationDataList applicationEncryptedData, OperationContext context)
		{
			if (applicationEncryptedData.Records.Count > 0)
				return ForwardTlsDataAsync(applicationEncryptedData, context);
			else
				return SignalReadyTlsDataAsync(applicationEncryptedData);
		}

		protected override async Task HandleApplicationData(ApplicationData applicationData, AsyncOperationWrapper operation, OperationContext context)
		{
			// The base handling completes before the handshake controller sees the same data, cast
			// as an ApplicationDataList.
			await base.HandleApplicationData(applicationData, operation, context).ConfigureAwait(false);

			await _tlsHandshakeController.ProcessTlsDataAsync(
				YieldOperationInfo.Cast<ApplicationDataList>(applicationData), context).ConfigureAwait(false);
		}

		protected override async Task<int> SendDataAsync(OutgoingData data, Optional<ChannelScheduler> scheduler,
				Optional<ChannelScheduler> nextScheduler, bool endOperation)
		{
			// Serialises sends. The shared lock is held only around preparation and the scheduler
			// update, not during the send itself.
			using (await _asyncLockSend.LockAsync().ConfigureAwait(false))
			{
				try
				{
					SendPreparation preparation;
					using (await _asyncLockRwHandshake.LockAsync().ConfigureAwait(false))
					{
						// The caller's scheduler is merged with the current _taskScheduler for
						// this send. No cancellation token is passed, so preparation cannot be
						// cancelled.
						var effectiveScheduler = scheduler.Merge(_taskScheduler);
						preparation = PrepareSend(data, effectiveScheduler, null, CancellationToken.None);
					}

					Task<int> sendTask = SendOperationAsync((YieldOperationInfo<SendAsyncOperationWrapper>)preparation.Operation, preparation.Context);
					// Registered as pending before it is awaited, so the task stays tracked while
					// in flight.
					PendingTasks.Add(sendTask);
					int sent = await sendTask.ConfigureAwait(false);

					using (await _asyncLockRwHandshake.LockAsync().ConfigureAwait(false))
					{
						// After a send, the channel's scheduler is replaced by nextScheduler
						// merged with the current one.
						_taskScheduler = nextScheduler.Merge(_taskScheduler);
					}

					return sent;
				}
				finally
				{
					// Runs even when the send throws, so an operation flagged as ending is always
					// closed on the lifecycle.
					if (endOperation)
						Lifecycle.EndOperation();
				}
			}
		}

		protected override async Task<int> ReceiveOperationAsync(YieldOperationInfo<ReceiveAsyncOperationWrapper> operation, OperationContext context)
		{
			// The wrapper is captured first, and its result is read only after the response has
			// been applied under the shared lock.
			var receiveOperation = operation.Value;
			var response = await _receiveFunc(operation, context).ConfigureAwait(false);

			using (await _asyncLockRwHandshake.LockAsync().ConfigureAwait(false))
			{
				await HandleResponseAsync(response, context).ConfigureAwait(false);
			}

			return receiveOperation.Result.Value;
		}

		protected override async Task<int> SendOperationAsync(YieldOperationInfo<SendAsyncOperationWrapper> operation, OperationContext context)
		{
			var response = await _sendFunc(operation, context).ConfigureAwait(false);

			using (await _asyncLockRwHandshake.LockAsync().ConfigureAwait(false))
			{
				await HandleResponseAsync(response, context).ConfigureAwait(false);
			}

			// A send with no operation value returns -1 after its response has still been handled.
			if (!operation.HasValue)
				return -1;

			return operation.Value.Result.Value;
		}

		protected override ReceiveAsyncOperationWrapper GetReceiveAsyncOperationWrapper(  
				ArrayView<byte> buffer, Optional<ChannelScheduler> scheduler, OperationCompletion<int> completion,
				CancellationToken cancellationToken, TimeSpan originalTimeout, bool compress)
		{
			long operationId = GetNextOperationId();
			// The operation cancels if either the caller's token or the channel's
			// ReceiveCancellationToken fires.
			LinkedCancellation cancellation = CreateLinkedCancellation(cancellationToken, ReceiveCancellationToken);

			_receiveAsyncOperationWrapper.RegisterNewStateData(
								buffer,
								ConnectionId,
								operationId,
								scheduler,
								completion,
								cancellation.Source.Token,
								cancellation.Registration,
								(int)originalTimeout.TotalMilliseconds,
								compress,
								null);

			return _receiveAsyncOperationWrapper;
		}

		protected override SendAsyncOperationWrapper GetSendAsyncOperationWrapper(OutgoingData data, Optional<ChannelScheduler> scheduler,
				OperationCompletion<int> completion, CancellationToken cancellationToken)
		{
			long operationId = GetNextOperationId();
			// Sends are linked to SendCancellationToken the same way and always register
			// WriteMode.Normal.
			LinkedCancellation cancellation = CreateLinkedCancellation(cancellationToken, SendCancellationToken);

			_sendAsyncOperationWrapper.RegisterNewStateData(
								data,
								ConnectionId,
								operationId,
								scheduler,
								completion,
								cancellation.Source.Token,
								cancellation.Registration,
								WriteMode.Normal,
								null);
			return _sendAsyncOperationWrapper;
		}

		protected override async Task<Task> ExecuteActorAsync()
		{
			// If shutdown cannot begin, the existing completion is returned and no teardown runs.
			if (!Lifecycle.TryBeginShutdown())
			{
				return Lifecycle.Completion;
			}
			else
			{
				
				try
				{
					Logger.LogInformation(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Shutting down.");

					// A failing TLS shutdown is only logged, so the remaining teardown steps still
					// run.
					try
					{
						await this.ShutdownAsync().ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						this.Logger.LogInformation(LogLevel.Verbose, "TLS", ex.ToString());
					}

					Logger.LogInformation(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Stopping communication.");
					this.Lifecycle.PrepareCommunicationStop();

					Logger.LogInformation(
					  LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Scheduling cancel.");
					// Errors from shutting down the channel operation are likewise only logged.
					try
					{
						await ShutdownTlsChannelOperationAsync().ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						this.Logger.LogInformation(LogLevel.Verbose, "TLS", ex.ToString());
					}

					Logger.LogInformation(
					  LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Releasing buffers.");
					ReleaseUnusedBuffers();

					Logger.LogInformation(
					  LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Destroying schedule.");

					// The scheduler is terminated before it is disposed, and only when one is set.
					if (_taskScheduler.HasValue)
					{
						var ts = _taskScheduler.GetValue();
						ts.Terminate();
						ts.Dispose();
					}

					Logger.LogInformation(
					  LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Canceling remaining requests.");
					// Each queued request is cancelled or finished separately, and one failure is
					// logged without stopping the rest.
					foreach (var request in this._simpleRequestQueue)
					{
						try
						{
							request.CancelOrProcessFinished();
						}
						catch (Exception ex)
						{
							this.Logger.LogInformation(LogLevel.Verbose, "TLS", ex.ToString());
						}
					}
					
					Logger.LogInformation(
					  LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Receive async lock.");
					// The locks are disposed last, after every step that might still wait on them.
					this._asyncLockReceive.Dispose();

					Logger.LogInformation(
					  LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Send async lock.");
					this._asyncLockSend.Dispose();

					Logger.LogInformation(
					  LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Actor async lock.");
					this._asyncLockRwHandshake.Dispose();
				}
				finally
				{
					// Completes the lifecycle even when a teardown step throws, unless something
					// has already completed it.
					if (!Lifecycle.Completion.IsCompleted)
						Lifecycle.SetCompleted();
				}
				
				return Lifecycle.Completion;
			}
		}

		/// <summary>
		/// The handshake controller sees the records first. Only data it leaves unhandled is
		/// signalled to readers as ready.
		/// </summary>
		private async Task ForwardTlsDataAsync(ApplicationDataList dataList, OperationContext context)
		{
			await _tlsHandshakeController.ProcessTlsDataAsync(YieldOperationInfo.Create(dataList), context).ConfigureAwait(false);

			if (!dataList.State.IsHandled)
				await SignalReadyTlsDataAsync(dataList).ConfigureAwait(false);
		}

		/// <summary>
		/// The constructor rejects a null for any of the four members, but
		/// default(InitializeParams) skips these checks and leaves them all null.
		/// </summary>
		public struct InitializeParams
		{
			public InitializeParams(
				TlsHandshakeController handshakeController,
				Func<YieldOperationInfo<ReceiveAsyncOperationWrapper>, OperationContext, Task<YieldOperationInfo<ResponseProcessor>>> receiveFunc,
				Func<YieldOperationInfo<SendAsyncOperationWrapper>, OperationContext, Task<YieldOperationInfo<ResponseProcessor>>> sendFunc,
				Func<YieldOperationInfo<TlsHandshakeMessage>, OperationContext, Task<YieldOperationInfo<ProcessHandshakeMessageResult>>> processHandshakeMessageFunc)
				: this()
			{
				if (sendFunc == null)
					throw new ArgumentNullException("sendFunc");
				if (receiveFunc == null)
					throw new ArgumentNullException("receiveFunc");
				if (processHandshakeMessageFunc == null)
					throw new ArgumentNullException("processHandshakeMessageFunc");
				if (handshakeController == null)
					throw new ArgumentNullException("handshakeController");

				SendFunc = sendFunc;
				ReceiveFunc = receiveFunc;
				ProcessHandshakeMessageFunc = processHandshakeMessageFunc;
				HandshakeController = handshakeController;
			}

			public Func<YieldOperationInfo<SendAsyncOperationWrapper>, OperationContext, Task<YieldOperationInfo<ResponseProcessor>>> SendFunc { get; private set; }

			public Func<YieldOperationInfo<ReceiveAsyncOperationWrapper>, OperationContext, Task<YieldOperationInfo<ResponseProcessor>>> ReceiveFunc { get; private set; }

			public Func<YieldOperationInfo<TlsHandshakeMessage>, OperationContext, Task<YieldOperationInfo<ProcessHandshakeMessageResult>>> ProcessHandshakeMessageFunc { get; private set; }

			public TlsHandshakeController HandshakeController { get; private set; }
		}
	}
}
