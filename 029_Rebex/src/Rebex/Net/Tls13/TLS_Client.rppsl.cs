/*
 * A TLS 1.3 channel that does no record processing itself: after Init supplies a handshake
 * controller and three delegates, reads, writes and handshake messages are each handed to the
 * matching delegate. The TlsMessage each delegate returns is then applied back to the channel
 * through ProcessResponseAsync. Three async locks coordinate the work: receiveLock serializes
 * reads and handshake processing, sendLock serializes writes, and channelActor guards short
 * sections that touch shared state such as the schedule and response processing. A single
 * ReceiveOperation and a single SendOperation are created once and re-initialized for every
 * request. Init must run before any read, write or handshake call, because the delegates and the
 * controller are only set there.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13
{
	internal class TlsSimpleDataFlowChannel : TlsDataFlowChannel
	{
		/// <summary>
		/// Name of the transport channel.
		/// </summary>
		public const string transportChannelName = "TlsSimpleDataFlowChannel 1.3";

		/// <summary>
		/// Guards shared state for short sections. Where it is held together with receiveLock or
		/// sendLock in this class, the receive or send lock is always taken first.
		/// </summary>
		private readonly AsyncLock channelActor = new AsyncLock();
		private readonly AsyncLock receiveLock = new AsyncLock();
		private readonly AsyncLock sendLock = new AsyncLock();
		/// <summary>
		/// This and the three delegate fields below stay null until Init stores them.
		/// </summary>
		private HandshakeController handshakeController;
		/// <summary>
		/// One instance reused for every receive, so ReadAsync holds receiveLock across a whole
		/// receive to keep two reads from overwriting it.
		/// </summary>
		private readonly ReceiveOperation receiveOperation;
		/// <summary>
		/// One instance reused for every send; WriteAsync holds sendLock so only one send uses it
		/// at a time.
		/// </summary>
		private readonly SendOperation sendOperation;
		private Func<MaybeHandshakeMessage<SendOperation>, RequestData, Task<MaybeHandshakeMessage<TlsMessage>>> sendFunc;
		private Func<MaybeHandshakeMessage<ReceiveOperation>, RequestData, Task<MaybeHandshakeMessage<TlsMessage>>> receiveFunc;
		private Func<MaybeHandshakeMessage<HandshakeMessage>, RequestData, Task<MaybeHandshakeMessage<HandleMessageResult>>> processHandshakeMessageFunc;

		/// <summary>
		/// Extracts the Response of a handshake result so that it can go through
		/// ProcessResponseAsync like a record response.
		/// </summary>
		private static readonly Selector<HandleMessageResult, TlsMessage> responseSelector = result => result.Response;

		public TlsSimpleDataFlowChannel(ChannelSettings settings) : base(settings)
		{
			receiveOperation = ReceiveOperation.Create();
			sendOperation = SendOperation.Create();
		}

		/// <summary>
		/// Name of the transport channel.
		/// </summary>
		public override string Name => transportChannelName;

		/// <summary>
		/// Gets a value that indicates whether the channel has real-time responses.
		/// </summary>
		protected override bool TransportChannelIsRealtime => false;

		/// <summary>
		/// Attempts to open communication with remote host.
		/// </summary>
		public override async Task<int> InitializeAsync()
		{
			using (await channelActor.LockAsync().ConfigureAwait(false))
			{
				// Runs the base initialization under channelActor so it cannot interleave with
				// response processing or schedule updates.
				return InitializeInternal();
			}
		}

		/// <summary>
		/// Stores the handshake controller and the functions used to process records.
		/// </summary>
		public void Init(InitData initData)
		{
			handshakeController = initData.HandshakeController;
			receiveFunc = initData.ReceiveFunc;
			sendFunc = initData.SendFunc;
			processHandshakeMessageFunc = initData.ProcessHandshakeMessageFunc;
			// Init takes no lock and marks the channel initialized and open directly.
			channelState.MarkInitialized();
			channelState.MarkOpen();
		}

		/// <summary>
		/// Processes a handshake message and returns the result of the pending request.
		/// </summary>
		public async Task<int> ProcessHandshakeMessageAsync(MaybeHandshakeMessage<HandshakeMessage> inputMessage, RequestData requestData)
		{
			ReadRequest request = requestData.Request as ReadRequest;

			using (await receiveLock.LockAsync().ConfigureAwait(false))
			{
				// The delegate runs under receiveLock only, so channelActor is not held during
				// handshake processing itself.
				MaybeHandshakeMessage<HandleMessageResult> handleResult = await processHandshakeMessageFunc(inputMessage, requestData).ConfigureAwait(false);
				MaybeHandshakeMessage<TlsMessage> response = MaybeHandshakeMessage.Map(handleResult, responseSelector);

				using (await channelActor.LockAsync().ConfigureAwait(false))
				{
					await ProcessResponseAsync(response, requestData).ConfigureAwait(false);
				}

				// With no response the method returns -1 at once and the request's result is not
				// consulted.
				if (!response.HasValue)
				{
					return -1;
				}
			}

			// An unset Result reads as 0 here, so only an explicit -2 triggers the extra receive,
			// which runs after receiveLock has been released.
			if (request.Result.GetValueOrDefault() == -2)
			{
				await ReceivePendingAsync(ReceiveOptions.None).ConfigureAwait(false);
			}

			// Result.Value requires the result to be set by now.
			return request.Result.Value;
		}

		/// <summary>
		/// Returns a string that represents this channel.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("Name: {0} - ConnectionId: {1} - RequestId {2}", transportChannelName, ConnectionId, RequestId);
		}

		/// <summary>
		/// Applies <paramref name="message"/> to the channel and waits for the operation to complete.
		/// </summary>
		protected override async Task<int> ApplyMessageAsync(TlsMessage message, OperationCompletion<int> completion, ReceiveOptions options)
		{
			using (await channelActor.LockAsync().ConfigureAwait(false))
			{
				// channelActor stays held while the message is applied and until the completion
				// task finishes, so other actor sections wait for the whole operation.
				await message.ApplyAsync(this).ConfigureAwait(false);
				return await completion.Task.ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Reads data from the remote host into <paramref name="receiveBuffer"/>.
		/// </summary>
		protected override async Task<int> ReadAsync(MultiBuffer<byte> receiveBuffer, ReceiveOptions options, CancellationToken cancellationToken, TimeSpan readTimeout)
		{
			using (await receiveLock.LockAsync(cancellationToken).ConfigureAwait(false))
			{
				// Each pass prepares one receive under channelActor and performs it outside that
				// lock; a result of -2 starts another pass, while any other value ends the read.
				while (true)
				{
					ReceivePlan plan;
					using (await channelActor.LockAsync(cancellationToken).ConfigureAwait(false))
					{
						plan = PrepareReceive(receiveBuffer, schedule, null, cancellationToken, readTimeout);
					}

					// A plan without an operation means nothing needs receiving, and its BytesRead
					// is returned directly; for example BytesRead 12 returns 12 without calling
					// the delegate.
					if (plan.Operation == null)
					{
						return plan.BytesRead;
					}

					int bytesRead = await ReceiveRecordAsync(MaybeHandshakeMessage.Create(plan.Operation), plan.RequestData).ConfigureAwait(false);
					if (bytesRead != -2)
					{
						return bytesRead;
					}
				}
			}
		}

		/// <summary>
		/// Handles an incoming message; alerts of read and write requests are processed here.
		/// </summary>
		protected override Task HandleMessageAsync(TlsMessage message, RequestData requestData)
		{
			try
			{
				// Only read and write requests get alert handling here; an alert with no data, or
				// any other request kind, goes to the base handler.
				if (requestData.Request.Kind == RequestKind.Read || requestData.Request.Kind == RequestKind.Write)
				{
					AlertMessage alert = message as AlertMessage;
					if (alert != null && alert.Data.Count > 0)
					{
						return ProcessAlertAsync(alert, requestData);
					}
				}

				return base.HandleMessageAsync(message, requestData);
			}
			catch (Exception exception)
			{
				// Only exceptions thrown synchronously are wrapped; a fault in a returned task is
				// not caught here because the task is not awaited.
				throw Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception(exception);
			}
		}

		/// <summary>
		/// Handles an alert; an alert without data closes the connection.
		/// </summary>
		protected Task HandleAlertAsync(AlertMessage inputMessage, RequestData requestData)
		{
			// An alert with no data closes the connection without notifying the handshake
			// controller.
			if (inputMessage.Data.Count <= 0)
			{
				return CloseOnAlertAsync(inputMessage);
			}

			return ProcessAlertAsync(inputMessage, requestData);
		}

		/// <summary>
		/// Handles a failure and passes it on to the handshake controller.
		/// </summary>
		protected override async Task HandleFailureAsync(TlsFailure failure, ReadRequest request, RequestData requestData)
		{
			// The base handler runs first; the controller then receives the failure wrapped as a
			// MaybeHandshakeMessage of AlertMessage.
			await base.HandleFailureAsync(failure, request, requestData).ConfigureAwait(false);
			await handshakeController.ProcessAlertAsync(MaybeHandshakeMessage.FromFailure<AlertMessage>(failure), requestData).ConfigureAwait(false);
		}

		/// <summary>
		/// Sends <paramref name="data"/> to the remote host.
		/// </summary>
		protected override async Task<int> WriteAsync(OutgoingData data, Optional<Schedule> scheduleBefore, Optional<Schedule> scheduleAfter, bool completesSending)
		{
			try
			{
				using (await sendLock.LockAsync().ConfigureAwait(false))
				{
					try
					{
						Optional<Schedule> currentSchedule;
						SendPlan plan;
						using (await channelActor.LockAsync().ConfigureAwait(false))
						{
							// The caller's pre-send schedule is merged with the current one under
							// channelActor before the send is planned.
							currentSchedule = scheduleBefore.Merge(schedule);
							plan = PrepareSend(data, currentSchedule, null, CancellationToken.None);
						}

						Task<int> sendTask = SendRecordAsync(plan.Operation, plan.RequestData);
						// The task is registered in pendingTasks before it is awaited.
						pendingTasks.Add(sendTask);
						int bytesSent = await sendTask.ConfigureAwait(false);

						using (await channelActor.LockAsync().ConfigureAwait(false))
						{
							// The post-send schedule is merged only after the send completes; if
							// the send throws, this merge does not happen.
							schedule = scheduleAfter.Merge(schedule);
						}

						return bytesSent;
					}
					finally
					{
						// Runs whether the send succeeded or threw, so the send side is marked
						// completed in either case.
						if (completesSending)
						{
							channelState.MarkSendCompleted();
						}
					}
				}
			}
			catch (OperationCanceledException)
			{
				// Cancellation is rethrown without failing the channel; any other exception,
				// including one while taking the locks, marks the channel failed first.
				throw;
			}
			catch (Exception exception)
			{
				channelState.Fail(exception);
				throw;
			}
		}

		/// <summary>
		/// Passes a receive operation on and processes the response.
		/// </summary>
		protected override async Task<int> ReceiveRecordAsync(MaybeHandshakeMessage<ReceiveOperation> request, RequestData requestData)
		{
			// The operation is captured before the delegate runs; its Result is read after the
			// response is processed and must be set by then.
			ReceiveOperation operation = request.Value;
			MaybeHandshakeMessage<TlsMessage> response = await receiveFunc(request, requestData).ConfigureAwait(false);

			using (await channelActor.LockAsync().ConfigureAwait(false))
			{
				await ProcessResponseAsync(response, requestData).ConfigureAwait(false);
			}

			return operation.Result.Value;
		}

		/// <summary>
		/// Passes a send operation on and processes the response.
		/// </summary>
		protected override async Task<int> SendRecordAsync(MaybeHandshakeMessage<SendOperation> request, RequestData requestData)
		{
			MaybeHandshakeMessage<TlsMessage> response = await sendFunc(request, requestData).ConfigureAwait(false);

			using (await channelActor.LockAsync().ConfigureAwait(false))
			{
				await ProcessResponseAsync(response, requestData).ConfigureAwait(false);
			}

			if (request.HasValue)
			{
				return request.Value.Result.Value;
			}

			// A send request without a value yields -1 once its response has been processed.
			return -1;
		}

		/// <summary>
		/// Prepares the reusable receive operation.
		/// </summary>
		protected override ReceiveOperation CreateReceiveOperation(MultiBuffer<byte> receiveBuffer, Optional<Schedule> currentSchedule, OperationCompletion<int> completion, CancellationToken cancellationToken, TimeSpan readTimeout, bool flag)
		{
			// Each receive gets a fresh request ID. The timeout is truncated to whole
			// milliseconds: 2000.9 ms becomes 2000.
			long requestId = NextRequestId();
			CancellationScope scope = CreateCancellationScope(cancellationToken, receiveCancellation);
			// The cancellation scope links the caller's token with receiveCancellation, and its
			// token and registration are passed to the operation.
			receiveOperation.Initialize(receiveBuffer, ConnectionId, requestId, currentSchedule, completion, scope.TokenSource.Token, scope.Registration, (int)readTimeout.TotalMilliseconds, flag, null);
			return receiveOperation;
		}

		/// <summary>
		/// Prepares the reusable send operation.
		/// </summary>
		protected override SendOperation CreateSendOperation(OutgoingData data, Optional<Schedule> currentSchedule, OperationCompletion<int> completion, CancellationToken cancellationToken)
		{
			long requestId = NextRequestId();
			// Same pattern as receive: a new request ID and a scope linking the caller's token
			// with sendCancellation.
			CancellationScope scope = CreateCancellationScope(cancellationToken, sendCancellation);
			sendOperation.Initialize(data, ConnectionId, requestId, currentSchedule, completion, scope.TokenSource.Token, scope.Registration, SendMode.Default, null);
			return sendOperation;
		}

		/// <summary>
		/// Closes the channel and returns the task that completes when the channel is closed.
		/// </summary>
		protected override async Task<Task> CloseChannelAsync()
		{
			// Only the first caller performs the shutdown; any later caller just gets the same
			// completion task.
			if (!channelState.TryBeginClose())
			{
				return channelState.Completion;
			}

			try
			{
				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Shutting down.");
				try
				{
					// Each teardown step catches and logs its own exceptions so that the later
					// steps still run.
					await ShutdownAsync().ConfigureAwait(false);
				}
				catch (Exception exception)
				{
					logger.Write(LogLevel.Verbose, "TLS", exception.ToString());
				}

				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Stopping communication.");
				channelState.StopCommunication();
				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Scheduling cancel.");

				try
				{
					await CancelPendingAsync().ConfigureAwait(false);
				}
				catch (Exception exception2)
				{
					logger.Write(LogLevel.Verbose, "TLS", exception2.ToString());
				}

				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'receive lock'.");

				try
				{
					// Taking and at once releasing receiveLock waits for any in-flight read to
					// finish before buffers are released.
					using (await receiveLock.LockAsync().ConfigureAwait(false))
					{
						logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' acquired.");
					}

					logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' released.");
				}
				catch (Exception exception3)
				{
					logger.Write(LogLevel.Verbose, "TLS", exception3.ToString());
				}

				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Releasing buffers.");
				ReleaseBuffers();
				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Canceling remaining requests.");

				// Each pending request is canceled separately; if one throws, the failure is
				// logged and the rest are still canceled.
				foreach (PendingRequest pendingRequest in pendingRequests)
				{
					try
					{
						pendingRequest.Cancel();
					}
					catch (Exception exception4)
					{
						logger.Write(LogLevel.Verbose, "TLS", exception4.ToString());
					}
				}

				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Receive async lock.");
				// receiveLock is disposed only after it has been waited out.
				receiveLock.Dispose();
				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'send lock'.");
				try
				{
					// Waits for any in-flight write to finish before sendLock is disposed.
					using (await sendLock.LockAsync().ConfigureAwait(false))
					{
						logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' acquired.");
					}

					logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' released.");
				}
				catch (Exception exception5)
				{
					logger.Write(LogLevel.Verbose, "TLS", exception5.ToString());
				}

				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Send async lock.");
				sendLock.Dispose();
				logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Actor async lock.");
				// channelActor is disposed after both the receive and send locks.
				channelActor.Dispose();
				// An existing schedule is stopped before it is disposed.
				if (schedule.HasValue)
				{
					logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Destroying schedule.");
					Schedule currentSchedule = schedule.GetValue();
					currentSchedule.Stop();
					currentSchedule.Dispose();
				}
			}
			finally
			{
				// Marks the channel closed even if teardown threw, unless the completion has
				// already finished, for example through a failure.
				if (!channelState.Completion.IsCompleted)
				{
					channelState.MarkClosed();
				}
			}

			return channelState.Completion;
		}

		/// <summary>
		/// Passes an alert to the handshake controller and closes the connection unless it is a warning.
		/// </summary>
		private async Task ProcessAlertAsync(AlertMessage alert, RequestData requestData)
		{
			// The controller sees every alert first; the connection is then closed unless the
			// alert is only a warning.
			await handshakeController.ProcessAlertAsync(MaybeHandshakeMessage.Create(alert), requestData).ConfigureAwait(false);
			if (!alert.Level.IsWarning)
			{
				await CloseOnAlertAsync(alert).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Data needed to initialize the channel.
		/// </summary>
		public struct InitData
		{
			/// <summary>
			/// Each argument is checked in this order, and an ArgumentNullException names the first
			/// null one.
			/// </summary>
			public InitData(HandshakeController handshakeController, Func<MaybeHandshakeMessage<ReceiveOperation>, RequestData, Task<MaybeHandshakeMessage<TlsMessage>>> receiveFunc, Func<MaybeHandshakeMessage<SendOperation>, RequestData, Task<MaybeHandshakeMessage<TlsMessage>>> sendFunc, Func<MaybeHandshakeMessage<HandshakeMessage>, RequestData, Task<MaybeHandshakeMessage<HandleMessageResult>>> processHandshakeMessageFunc)
				: this()
			{
				if (sendFunc == null)
				{
					throw new ArgumentNullException("sendFunc");
				}

				if (receiveFunc == null)
				{
					throw new ArgumentNullException("receiveFunc");
				}

				if (processHandshakeMessageFunc == null)
				{
					throw new ArgumentNullException("processHandshakeMessageFunc");
				}

				if (handshakeController == null)
				{
					throw new ArgumentNullException("handshakeController");
				}

				SendFunc = sendFunc;
				ReceiveFunc = receiveFunc;
				ProcessHandshakeMessageFunc = processHandshakeMessageFunc;
				HandshakeController = handshakeController;
			}

			public Func<MaybeHandshakeMessage<SendOperation>, RequestData, Task<MaybeHandshakeMessage<TlsMessage>>> SendFunc { get; private set; }

			public Func<MaybeHandshakeMessage<ReceiveOperation>, RequestData, Task<MaybeHandshakeMessage<TlsMessage>>> ReceiveFunc { get; private set; }

			public Func<MaybeHandshakeMessage<HandshakeMessage>, RequestData, Task<MaybeHandshakeMessage<HandleMessageResult>>> ProcessHandshakeMessageFunc { get; private set; }

			public HandshakeController HandshakeController { get; private set; }
		}
	}
}
