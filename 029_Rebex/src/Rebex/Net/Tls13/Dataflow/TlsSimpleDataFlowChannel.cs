using System;
using System.Threading;
using System.Threading.Tasks;

using Rebex.AsyncHelpers;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow
{
	/// <summary>
	/// TLS data flow channel.
	/// </summary>
	internal class TlsSimpleDataFlowChannel : TlsDataFlowChannelBase
	{
		public const string FRIENDLY_NAME = "TlsSimpleDataFlowChannel 1.3";

		/// <summary>
		/// Sentinel returned when no channel message or request result exists. It is negative so it
		/// can never be mistaken for a byte count.
		/// </summary>
		private const int ResultUndefined = -1;
		/// <summary>
		/// Sentinel meaning the record produced no user data and another receive must be issued. It
		/// is checked by BeginReceiveAsync and ProcessHandshakeControllerRequest.
		/// </summary>
		private const int ResultRetryReceive = -2;

		/// <summary>
		/// Bundles the three I/O delegates and the handshake controller, so SetTlsIOPorts receives
		/// all four together. The constructor rejects a null for any of them.
		/// </summary>
		public struct TlsIoPorts
		{
			public TlsIoPorts(
				IHandshakeController handshakeController,
				Func<Tls13Result<ReceiveDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> receiveFunc,  
				Func<Tls13Result<SendDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> sendFunc,
				Func<Tls13Result<HandshakeMessageBase>, IDataFlowContext, Task<Tls13Result<ProcessRecordState>>> processHandshakeMessageFunc)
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

			public Func<Tls13Result<SendDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> SendFunc { get; private set; }
			
			public Func<Tls13Result<ReceiveDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> ReceiveFunc { get; private set; }

			public Func<Tls13Result<HandshakeMessageBase>, IDataFlowContext, Task<Tls13Result<ProcessRecordState>>> ProcessHandshakeMessageFunc { get; private set; }

			public IHandshakeController HandshakeController { get; private set; }
		}

		private readonly AsyncLock _actorLock;
		private readonly AsyncLock _receiveLock;
		private readonly AsyncLock _sendLock;

		private IHandshakeController _handshakeController;
		private readonly ReceiveDataRequest _receiveDataRequest;
		private readonly SendDataRequest _sendDataRequest;
		private Func<Tls13Result<SendDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> _sendFunc;
		private Func<Tls13Result<ReceiveDataRequest>, IDataFlowContext, Task<Tls13Result<IChannelMessage>>> _receiveFunc;
		private Func<Tls13Result<HandshakeMessageBase>, IDataFlowContext, Task<Tls13Result<ProcessRecordState>>> _processHandshakeMessageFunc;

		#region	Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsSimpleDataFlowChannel"/> class.
		/// </summary>
		/// <param name="tlsDataFlowChannelData">The TLS data flow channel data.</param>
		public TlsSimpleDataFlowChannel(TlsDataFlowChannelData tlsDataFlowChannelData)
			: base(tlsDataFlowChannelData)
		{
			_actorLock = new AsyncLock();
			_receiveLock = new AsyncLock();
			_sendLock = new AsyncLock();

			// A single request object per direction is reused through Reinit. This only holds
			// while the receive and send locks keep at most one request of each kind in flight.
			_receiveDataRequest = ReceiveDataRequest.CreateUnitializedInstance();
			_sendDataRequest = SendDataRequest.CreateUnitializedInstance();
		}

		#endregion

		#region	Interface

		/// <summary>
		/// Gets the friendly name of the data flow channel implementation.
		/// </summary>
		/// <value>The name.</value>
		public override string FriendlyName => FRIENDLY_NAME;

		/// <summary>
		/// Indicates if the recursive calls to interface methods are allowed.
		/// </summary>
		/// <returns></returns>
		protected override bool IsRecursiveAsyncCallAllowed => false;

		/// <summary>
		/// Gets the available bytes for reading.
		/// </summary>
		/// <returns></returns>
		public override async Task<int> GetDataAvailableCount()
		{
			using (await _actorLock.LockAsync().ConfigureAwait(false))
			{
				return GetReceivedAvailableBytesCore();
			}
		}

		/// <summary>
		/// Must be called before any send or receive, because the delegates stay null until then.
		/// Starting the data flow happens only after all ports are assigned.
		/// </summary>
		public void SetTlsIOPorts(TlsIoPorts tlsIoPorts)
		{
			_handshakeController = tlsIoPorts.HandshakeController;
			_receiveFunc = tlsIoPorts.ReceiveFunc;
			_sendFunc = tlsIoPorts.SendFunc;
			_processHandshakeMessageFunc = tlsIoPorts.ProcessHandshakeMessageFunc;

			ChannelLifecycle.BeginStartDataFlow();
			ChannelLifecycle.EndStartDataFlow();
		}

		/// <summary>
		/// Processes a handshake message from the handshake controller and reacts to the resulting channel message.
		/// </summary>
		/// <returns></returns>
		public async Task<int> ProcessHandshakeControllerRequest(Tls13Result<HandshakeMessageBase> handshakeMessageBase, IDataFlowContext networkContext)
		{
			// The request that was in progress when the handshake message arrived. Its Result
			// decides whether a new receive is queued afterwards.
			DataRequest dataRequest = networkContext.Request as DataRequest;
			Tls13Result<IChannelMessage> tls13ResultChannelMessage;
			int requestResult;

			// We hold this lock until the result is processed. Usually it is enough to finish that in the HandleDataFlowResponse
			// If there is no result, then we process the next request. In that case we still hold the action lock and since the
			// next request is started from inside the async call chain, no-one waits for the result processing. There can be
			// heavy load of the lock only if the result processing asynchronously starts more network calls (multiple result
			// processing at once)
			using (await _receiveLock.LockAsync().ConfigureAwait(false))
			{
				Tls13Result<ProcessRecordState> processHandshakeState = await _processHandshakeMessageFunc(handshakeMessageBase, networkContext).ConfigureAwait(false);
				tls13ResultChannelMessage = processHandshakeState.Select(_selectMessageFromRecordStateFunc);

				// The actor lock is taken inside the receive lock, the same order as in
				// BeginReceiveAsync. Reversing it in either place could deadlock the two paths.
				using (await _actorLock.LockAsync().ConfigureAwait(false))
				{
					await ReactToNewChannelMessage(tls13ResultChannelMessage, networkContext).ConfigureAwait(false);
				}

				// When the handshake step yields no channel message, there is no request result to
				// read. ResultUndefined is returned, and no retry receive is scheduled.
				if (!tls13ResultChannelMessage.HasValue)
					return ResultUndefined;

				requestResult = dataRequest.Result.Value;
			}

			// Only a result of ResultRetryReceive starts another receive. It is queued rather than
			// run inline, and it runs after the receive lock has been released.
			if (requestResult == ResultRetryReceive)
				await RequestReceiveAsync(ScheduledOperationTaskType.QueueOperationTask).ConfigureAwait(false);

			return requestResult;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			return StringUtil.Format("Name: {0} - ConnectionId: {1} - RequestId {2}", FRIENDLY_NAME, TlsConnectionId, RequestIdCounter);
		}
		#endregion

		#region	Overrides
		/// <summary>
		/// Runs inline under the actor lock instead of queuing. It awaits tcs, so the self message
		/// must complete tcs while it is processed, or this call never returns.
		/// </summary>
		protected override async Task<int> ScheduleSelfMessageAsync(IChannelMessage selfMessage, PreventInliningTaskCompletionSource<int> tcs, ScheduledOperationTaskType scheduledReturnTaskType)
		{
			// We don't need to queue the operation since no other data flow occurs in the same time. The only lock that this
			// method requires is the actor locker that protects the status of the channel. The data queue has no meaning for the
			// controller self message processing, since there are no self messages generated at the network level.
			// We would like to keep the tail of the ReceiveAsync and SendAsync return operation as close as possible to the protected
			// event that causes this operation. The only way to achieve this is to not schedule the request processing and run it inline.
			using (await _actorLock.LockAsync().ConfigureAwait(false))
			{
				await selfMessage.ProcessMessage(this).ConfigureAwait(false);
				return await tcs.Task.ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Called from the <c>ReceiveAsync.</c>
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="operationTaskType"></param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <param name="receiveTimeout"></param>
		/// <returns></returns>
		protected override async Task<int> BeginReceiveAsync(ArrayView<byte> buffer, ScheduledOperationTaskType operationTaskType, CancellationToken cancellationToken, TimeSpan receiveTimeout)
		{
			// We allow only one read attempt at a single time. This is possible, since we call the underling tasks only in fail situation.
			// So the real operation is done in a synchronous way at the most cases.
			// Another aspect, that we need to prepare this here and then, when we know that the data are going to be send asynchronously
			// we assign a new buffer. This is needed because the buffer param is treated as "out" param (write only) is it can take a VERY
			// long time to satisfy the request.
			using (await _receiveLock.LockAsync(cancellationToken).ConfigureAwait(false))
			{
				// The loop repeats only while ReceiveCoreAsync reports ResultRetryReceive. For
				// example, a record that carried only handshake data yields no application bytes,
				// so another record is read into the same caller buffer.
				while (true)
				{
					InitReceiveResult prepedRequestResult;
					// Preparation reads and updates shared channel state such as KeyScheduleResult
					// and the buffered data, so it runs under the actor lock. The network call
					// itself runs outside it.
					using (await _actorLock.LockAsync(cancellationToken).ConfigureAwait(false))
					{
						prepedRequestResult = TryPrepareReceiveDataRequest(
									buffer, KeyScheduleResult, null, cancellationToken, receiveTimeout);
					}

					// A null request means the call was satisfied or refused during preparation,
					// for instance from bytes already buffered. Its result is returned without
					// touching the network.
					if (prepedRequestResult.DataRequest == null)
						return prepedRequestResult.Result;

					int result = await ReceiveCoreAsync(prepedRequestResult.DataRequest.ToTls13Result(), prepedRequestResult.NetworkContext)
												.ConfigureAwait(false);

					if (result != ResultRetryReceive)
						return result;
				}
			}
		}

		/// <summary>
		/// Called from the TLS channel to handle the protocol independent request.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="context"></param>
		/// <returns></returns>
		protected override Task HandleDataFlowResponse(IChannelMessage message, IDataFlowContext context)
		{
			try
			{
				if (context.Request.RequestType == DataRequestType.Receive || context.Request.RequestType == DataRequestType.Other)
				{
					// Receive and Other responses are assumed to be received-data messages. Any
					// other message type fails the cast, and the catch below wraps the failure as
					// a TLS 1.3 exception.
					IChannelDataReceivedMessage channelDataReceivedMessage = (IChannelDataReceivedMessage) message;
					if (channelDataReceivedMessage.HandshakeTransitionResults.Count > 0)
						return processHandshakeMessage(channelDataReceivedMessage, context);
				}

				return base.HandleDataFlowResponse(message, context);
			}
			catch (Exception e)
			{
				throw Tls13Exception.CreateGeneralTls13Exception(e);
			}
		}

		/// <summary>
		/// Passes the message to the handshake controller when it carries handshake transitions,
		/// otherwise handles it as a data message.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="context"></param>
		/// <returns></returns>
		protected Task HandleMessageAsync(IChannelDataReceivedMessage message, IDataFlowContext context)
		{
			if (message.HandshakeTransitionResults.Count > 0)
				return processHandshakeMessage(message, context);
			else
				return HandleMessageAsync(message);
		}

		/// <summary>
		/// Handles the data flow error and passes it to the handshake controller.
		/// </summary>
		/// <param name="error"></param>
		/// <param name="dataRequest"></param>
		/// <param name="context"></param>
		/// <returns></returns>
		protected override async Task HandleDataFlowError(Tls13Error error, DataRequest dataRequest, IDataFlowContext context)
		{
			await base.HandleDataFlowError(error, dataRequest, context).ConfigureAwait(false);
			// The base handler runs first, so request state is updated before the handshake
			// controller sees the error.
			await _handshakeController.HandleDirectChannelMessage(error.ToTls13Result<IChannelDataReceivedMessage>(), context).ConfigureAwait(false);
		}

		/// <summary>
		/// Called when sending is already started for this data flow channel.
		/// </summary>
		/// <param name="sendDataInfo"></param>
		/// <param name="dataKeySchedule"></param>
		/// <param name="newKeyScheduleAfterSend"></param>
		/// <param name="stopSend"></param>
		/// <returns></returns>
		protected override async Task<int> BeginSendAsync(SendDataInfo sendDataInfo,
			Optional<KeyScheduleResultBase> dataKeySchedule, Optional<KeyScheduleResultBase> newKeyScheduleAfterSend, bool stopSend)
		{
			// We can send only one data at a time
			// Locking the sendAsyncLock should be enough, the actor lock is for safe access to the global vars
			using (await _sendLock.LockAsync().ConfigureAwait(false))
			{
				try
				{
					InitSendResult prepedRequestResult;
					using (await _actorLock.LockAsync().ConfigureAwait(false))
					{
						prepedRequestResult = TryPrepareSendDataRequest(
							sendDataInfo, dataKeySchedule.OrElse(KeyScheduleResult), null, CancellationToken.None);
					}

					// The task is published through LastSendTask before it is awaited, so other
					// paths such as shutdown can observe the send in progress.
					Task<int> task = SendCoreAsync(prepedRequestResult.DataRequest, prepedRequestResult.NetworkContext);
					LastSendTask.SetValue(task);

					int taskResult = await task.ConfigureAwait(false);

					// The new key schedule is applied only after the send completes. Records of
					// this send use the old keys, and later sends use the new ones. If the send
					// throws, the schedule is left unchanged.
					using (await _actorLock.LockAsync().ConfigureAwait(false))
						KeyScheduleResult = newKeyScheduleAfterSend.OrElse(KeyScheduleResult);

					return taskResult;					
				}
				finally
				{
					// The shutdown task completes even when the final send fails, so shutdown
					// cannot wait forever.
					if (stopSend)
						ChannelLifecycle.CompleteShutdownTask();
				}
			}
		}

		/// <summary>
		/// Operation to read data in non-blocking mode.
		/// </summary>
		/// <param name="receiveRequest"></param>
		/// <param name="networkContext"></param>
		/// <returns></returns>
		protected override async Task<int> ReceiveCoreAsync(Tls13Result<ReceiveDataRequest> receiveRequest, IDataFlowContext networkContext)
		{
			ReceiveDataRequest receiveDataRequest = receiveRequest.Value;

			Tls13Result<IChannelMessage> tls13ResultChannelMessage = await _receiveFunc(receiveRequest, networkContext).ConfigureAwait(false);

			using (await _actorLock.LockAsync().ConfigureAwait(false))
			{
				await ReactToNewChannelMessage(tls13ResultChannelMessage, networkContext).ConfigureAwait(false);
			}

			// Result is read after ReactToNewChannelMessage, which is expected to have filled it.
			// It may be ResultRetryReceive.
			return receiveDataRequest.Result.Value;	
		}

		/// <summary>
		/// Prepares the async call to the protected channel and accomplishes the call. The call returns the TlsChannelMessageAsync
		/// that contains message and also state matrix with possible transient states. This task is there even when the operation succeeded.
		/// </summary>
		/// <param name="sendRequest"></param>
		/// <param name="networkContext"></param>
		/// <returns></returns>
		protected override async Task<int> SendCoreAsync(Tls13Result<SendDataRequest> sendRequest, IDataFlowContext networkContext)
		{
			Tls13Result<IChannelMessage> tls13ResultChannelMessage = await _sendFunc(sendRequest, networkContext).ConfigureAwait(false);

			using (await _actorLock.LockAsync().ConfigureAwait(false))
			{
				await ReactToNewChannelMessage(tls13ResultChannelMessage, networkContext).ConfigureAwait(false);
			}

			// A failed send request carries no value, so ResultUndefined is returned after the
			// error is still reacted to.
			if (sendRequest.HasValue)
				return sendRequest.Value.Result.Value;

			return ResultUndefined;
		}

		/// <summary>
		/// Crates the receive data request.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="dataKeySchedule">The data key schedule to be used directly,
		/// because the channel key schedule may change by other call path</param>
		/// <param name="tcs">The TCS.</param>
		/// <param name="cancellationToken">The combined cancellation token that is used for the input.</param>
		/// <param name="receiveTimeout">The read timeout.</param>
		/// <param name="previousRequestHasRecordFragment">If true, then right after (in data order) this record is the
		/// rest of the record. When this is true, than the receiving process will continue with the same key schedule as
		/// the previous one.</param>
		/// <returns></returns>
		protected override ReceiveDataRequest CreateReceiveDataRequest(ArrayView<byte> data,
					Optional<KeyScheduleResultBase> dataKeySchedule,
					PreventInliningTaskCompletionSource<int> tcs,
					CancellationToken cancellationToken,
					TimeSpan receiveTimeout,
					bool previousRequestHasRecordFragment)
		{
			long requestId = GetNextRequestId();

			// Linking with ReceiveCts lets channel shutdown cancel a pending receive, independent
			// of the caller's token.
			DataFlowCtsCombinedCancellationTokenPair ctsCancelTokenPair = CreateLinkedCancelTokens(cancellationToken, ReceiveCts);
			_receiveDataRequest.Reinit(data, TlsConnectionId, requestId, dataKeySchedule, tcs, ctsCancelTokenPair.CombinedCts.Token,
				ctsCancelTokenPair.DataFlowCts, (int) receiveTimeout.TotalMilliseconds, previousRequestHasRecordFragment, null);

			return _receiveDataRequest;
		}

		/// <summary>
		/// Crates the send data request.
		/// </summary>
		/// <param name="sendDataInfo">The data to be send.</param>
		/// <param name="dataKeySchedule">The data key schedule to be used directly,
		/// because the channel key schedule may change by other call path</param>
		/// <param name="tcs">The TCS.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns></returns>
		protected override SendDataRequest CreateSendDataRequest(SendDataInfo sendDataInfo,
					Optional<KeyScheduleResultBase> dataKeySchedule, PreventInliningTaskCompletionSource<int> tcs,
					CancellationToken cancellationToken)
		{
			long requestId = GetNextRequestId();

			DataFlowCtsCombinedCancellationTokenPair ctsCancelTokenPair = CreateLinkedCancelTokens(cancellationToken, SendCts);
			_sendDataRequest.Reinit(sendDataInfo, TlsConnectionId, requestId, dataKeySchedule, tcs, ctsCancelTokenPair.CombinedCts.Token,
									ctsCancelTokenPair.DataFlowCts, Timeouts.SendTimeoutInMs, null);

			return _sendDataRequest;
		}

		/// <summary>
		/// Dispose async part, can be called only once from the DisposeAsync, but when the
		/// data channel is working.
		/// </summary>
		/// <returns></returns>
		protected override async Task<Task> DoDisposeAsync()
		{
			// Only the first dispose call runs the teardown. Later calls just return the same
			// DisposeTask.
			if (ChannelLifecycle.IsFirstDisposeCall())
			{
				try
				{
					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Shutting down.");
					try
					{
						// Each step's exceptions are logged and swallowed, so a failed shutdown
						// does not skip cancelling, freeing buffers or disposing keys.
						await ShutdownAsync().ConfigureAwait(false);
					}
					catch (Exception e)
					{
						Log.Write(LogLevel.Verbose, "TLS", e.ToString());
					}

					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Stopping communication.");
					ChannelLifecycle.StopCommunication();

					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Scheduling cancel.");
					try
					{
						await ScheduleCancelPendingTasks().ConfigureAwait(false);
					}
					catch (Exception e)
					{
						Log.Write(LogLevel.Verbose, "TLS", e.ToString());
					}

					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Releasing buffers.");
					ReleaseReceiveBuffers();

					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Destroying schedule.");
					if (KeyScheduleResult.IsSome)
					{
						KeyScheduleResultBase keyScheduleResult = KeyScheduleResult.UnsafeGetValue();
						// The key schedule must be explicitly enabled for disposal before Dispose
						// is called.
						keyScheduleResult.EnableDispose();
						keyScheduleResult.Dispose();
					}

					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Canceling remaining requests.");
					foreach (var r in LastSeenRequestsInProgress)
					{
						try
						{
							r.CancelRequest();
						}
						catch (Exception e)
						{
							Log.Write(LogLevel.Verbose, "TLS", e.ToString());
						}
					}

					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Receive async lock.");
					// The locks are disposed last, after every step that may still take them.
					_receiveLock.Dispose();
					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Send async lock.");
					_sendLock.Dispose();
					Log.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Actor async lock.");
					_actorLock.Dispose();
				}
				finally
				{
					// DisposeTask is completed even if teardown throws, so callers awaiting it are
					// released.
					if (!ChannelLifecycle.DisposeTask.IsCompleted)
						ChannelLifecycle.CompleteDisposeTask();
				}
			}

			return ChannelLifecycle.DisposeTask;
		}

		#endregion

		private static readonly Tls13ResultFunc2<ProcessRecordState, IChannelMessage> _selectMessageFromRecordStateFunc =
			(state) => state.ChannelMessage;

		private async Task processHandshakeMessage(IChannelDataReceivedMessage message, IDataFlowContext context)
		{
			// We trust the error handling here. Any error must be handled aswell as usual.
			await _handshakeController.HandleDirectChannelMessage(message.ToTls13Result(), context).ConfigureAwait(false);

			// If the controller did not complete the request while handling the transition, the
			// message is then handled as ordinary data.
			if (!message.Request.IsCompleted)
				await HandleMessageAsync(message).ConfigureAwait(false);
		}

	}
}
