/*
 * Runs TLS 1.3 traffic through caller-supplied callbacks and serializes it with three async locks.
 * Attach installs the handshake controller and the send, receive and handshake functions, and then
 * marks the lifecycle ready and running. Raw requests run under sendLock, while application data
 * writes and handshake messages run under receiveLock. Every dispatch of a callback's outgoing
 * message happens under actorLock, which is taken inside the other two. One application data
 * record and one raw record are re-initialized for each request. Disposal shuts down, waits out
 * each lock by taking it once, cancels pending requests and completes the lifecycle.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;

namespace lagni
{
	
	internal class Tls13SimpleDataFlowChannel : TlsDataFlowChannel
	{
		
		/// <summary>
		/// Same text as Name and the literal used in ToString; those repeat the literal rather than
		/// referencing this constant.
		/// </summary>
		public const string ChannelName = "TlsSimpleDataFlowChannel 1.3";

		
		/// <summary>
		/// Guards CurrentSchedule, request creation, ReadStatus and every DispatchAsync call. Where
		/// another lock is also held, this one is always acquired second.
		/// </summary>
		private readonly AsyncLock actorLock;

		
		/// <summary>
		/// Serializes application data writes and handshake message processing; disposal takes it
		/// once to wait for any current holder.
		/// </summary>
		private readonly AsyncLock receiveLock;

		
		/// <summary>
		/// Serializes raw record requests; drained the same way during disposal.
		/// </summary>
		private readonly AsyncLock sendLock;

		
		/// <summary>
		/// Null until Attach; sees both incoming records and outgoing records that carry handshake
		/// messages.
		/// </summary>
		private HandshakeController handshakeController;

		
		/// <summary>
		/// Single instance reused by CreateApplicationDataRecord; the write path holds receiveLock
		/// while a request built from it is processed.
		/// </summary>
		private readonly TlsApplicationDataRecord applicationDataRecord;

		
		/// <summary>
		/// Single instance reused by CreateRawRecord; the raw request path holds sendLock while it
		/// is in use.
		/// </summary>
		private readonly TlsRawRecord rawRecord;

		/// <summary>
		/// Turns a raw record into an outgoing message; called by ProcessRawRecordAsync.
		/// </summary>
		private Func<Value<TlsRawRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> sendFunc;

		/// <summary>
		/// Turns an application data record into an outgoing message; called by
		/// ProcessApplicationDataRecordAsync.
		/// </summary>
		private Func<Value<TlsApplicationDataRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> receiveFunc;

		/// <summary>
		/// Produces the handshake output whose Message is dispatched by
		/// ProcessHandshakeMessageAsync.
		/// </summary>
		private Func<Value<HandshakeMessage>, DisposalToken, Task<Value<HandshakeOutput>>> processHandshakeMessageFunc;

		/// <summary>
		/// Pulls the Message out of a handshake output so it can be dispatched like the other
		/// callbacks' results.
		/// </summary>
		private static readonly ValueConverter<HandshakeOutput, IOutgoingTransformedMessage> OutputToMessage = new ValueConverter<HandshakeOutput, IOutgoingTransformedMessage>((HandshakeOutput output) => output.Message);

		
		/// <summary>
		/// Locks and reusable records are created here; the callback fields stay null until Attach.
		/// </summary>
		public Tls13SimpleDataFlowChannel(TlsContext context)
			: base(context)
		{
			actorLock = new AsyncLock();
			receiveLock = new AsyncLock();
			sendLock = new AsyncLock();
			applicationDataRecord = TlsApplicationDataRecord.Create();
			rawRecord = TlsRawRecord.Create();
		}

		
		/// <summary>
		/// Bundles the four dependencies that Attach installs. The constructor rejects any null,
		/// but default(ChannelCallbacks) still holds all nulls.
		/// </summary>
		public struct ChannelCallbacks
		{
			private Func<Value<TlsRawRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> sendFunc;

			private Func<Value<TlsApplicationDataRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> receiveFunc;

			private Func<Value<HandshakeMessage>, DisposalToken, Task<Value<HandshakeOutput>>> processHandshakeMessageFunc;

			private HandshakeController handshakeController;

			
			public Func<Value<TlsRawRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> SendFunc
			{
				get
				{
					return sendFunc;
				}
				private set
				{
					sendFunc = value;
				}
			}

			
			public Func<Value<TlsApplicationDataRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> ReceiveFunc
			{
				get
				{
					return receiveFunc;
				}
				private set
				{
					receiveFunc = value;
				}
			}

			
			public Func<Value<HandshakeMessage>, DisposalToken, Task<Value<HandshakeOutput>>> ProcessHandshakeMessageFunc
			{
				get
				{
					return processHandshakeMessageFunc;
				}
				private set
				{
					processHandshakeMessageFunc = value;
				}
			}

			
			public HandshakeController HandshakeController
			{
				get
				{
					return handshakeController;
				}
				private set
				{
					handshakeController = value;
				}
			}

			
			public ChannelCallbacks(HandshakeController handshakeController, Func<Value<TlsApplicationDataRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> receiveFunc, Func<Value<TlsRawRecord>, DisposalToken, Task<Value<IOutgoingTransformedMessage>>> sendFunc, Func<Value<HandshakeMessage>, DisposalToken, Task<Value<HandshakeOutput>>> processHandshakeMessageFunc)
			{
				// A struct constructor must fully assign this before it may call the property
				// setters below.
				this = default(ChannelCallbacks);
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
		}

		
		public override string Name => "TlsSimpleDataFlowChannel 1.3";

		
		protected override bool IsLegacy => false;

		
		/// <summary>
		/// Takes actorLock so status is not read during a dispatch or a schedule change.
		/// </summary>
		public override async Task<int> ReadStatusAsync()
		{
			using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(), false))
			{
				return ReadStatus();
			}
		}

		
		/// <summary>
		/// Performs no null checks of its own and relies on the ChannelCallbacks constructor. The
		/// lifecycle is set to ready before running.
		/// </summary>
		public void Attach(ChannelCallbacks callbacks)
		{
			handshakeController = callbacks.HandshakeController;
			receiveFunc = callbacks.ReceiveFunc;
			sendFunc = callbacks.SendFunc;
			processHandshakeMessageFunc = callbacks.ProcessHandshakeMessageFunc;
			Lifecycle.SetReady();
			Lifecycle.SetRunning();
		}

		
		/// <summary>
		/// Runs the handshake callback under receiveLock and dispatches its message under
		/// actorLock. If there is no outgoing message, it returns -1. Otherwise the result is taken
		/// from the token's signal.
		/// </summary>
		public async Task<int> ProcessHandshakeMessageAsync(Value<HandshakeMessage> message, DisposalToken token)
		{
			ConnectionDisposedSignal signal = token.Signal as ConnectionDisposedSignal;
			using (await TaskHelpers.ConfigureAwait(receiveLock.LockAsync(), false))
			{
				Value<HandshakeOutput> output = await TaskHelpers.ConfigureAwait(processHandshakeMessageFunc(message, token), false);
				Value<IOutgoingTransformedMessage> outgoing = ValueHelpers.Convert(output, OutputToMessage);
				using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(), false))
				{
					await TaskHelpers.ConfigureAwait(DispatchAsync(outgoing, token), false);
				}
				// This early return happens while receiveLock is still held, so the signal is
				// never consulted.
				if (!outgoing.HasValue)
				{
					return -1;
				}
			}
			// signal is null when the token's signal is not a ConnectionDisposedSignal, and -1 is
			// then returned. A result of -2 closes the channel as terminated before that
			// result is returned.
			if (signal == null)
			{
				return -1;
			}
			if (signal.Result == -2)
			{
				await TaskHelpers.ConfigureAwait(CloseAsync(ChainContext.Terminated), false);
			}
			return signal.Result.Value;
		}

		
		public override string ToString()
		{
			return StringHelpers.Format("Name: {0} - ConnectionId: {1} - RequestId {2}", "TlsSimpleDataFlowChannel 1.3", ConnectionId, RequestId);
		}

		
		/// <summary>
		/// Awaits resultSource while still holding actorLock. Other actorLock users therefore wait
		/// until the applied message has produced its result.
		/// </summary>
		protected override async Task<int> SendMessageAsync(IOutgoingTransformedMessage message, ResultSource<int> resultSource, ChainContext context)
		{
			using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(), false))
			{
				await TaskHelpers.ConfigureAwait(message.ApplyAsync(this), false);
				return await TaskHelpers.ConfigureAwait(resultSource.Task, false);
			}
		}

		
		/// <summary>
		/// Loops until a request resolves. A request with no Record already carries its Result. A
		/// processed record returning -2 makes the loop build a fresh request from the same data
		/// and CurrentSchedule; any other value, such as 0, is returned.
		/// </summary>
		protected override async Task<int> WriteApplicationDataAsync(ArrayView<byte> data, ChainContext context, CancellationToken cancellationToken, TimeSpan timeout)
		{
			using (await TaskHelpers.ConfigureAwait(receiveLock.LockAsync(cancellationToken), false))
			{
				while (true)
				{
					ApplicationDataRequest request;
					// Released before the record is processed, because
					// ProcessApplicationDataRecordAsync takes actorLock again for its dispatch.
					using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(cancellationToken), false))
					{
						request = CreateApplicationDataRequest(data, CurrentSchedule, null, cancellationToken, timeout);
					}
					if (request.Record == null)
					{
						return request.Result;
					}
					int result = await TaskHelpers.ConfigureAwait(ProcessApplicationDataRecordAsync(ValueHelpers.Borrow(request.Record), request.Token), false);
					if (result != -2)
					{
						return result;
					}
				}
			}
		}

		
		/// <summary>
		/// During shutdown or abort, records with handshake messages go through the handshake
		/// controller instead of base transmission. The message must then be a TlsRecord, or the
		/// cast throws. Only exceptions thrown before a task is returned are wrapped as TLS 1.3
		/// exceptions.
		/// </summary>
		protected override Task TransmitAsync(IOutgoingTransformedMessage message, DisposalToken token)
		{
			try
			{
				if (token.Signal.Kind == SignalKind.Shutdown || token.Signal.Kind == SignalKind.Abort)
				{
					TlsRecord record = (TlsRecord)message;
					if (record.HandshakeMessages.Count > 0)
					{
						return ProcessHandshakeRecordAsync(record, token);
					}
				}
				return base.TransmitAsync(message, token);
			}
			catch (Exception ex)
			{
				throw Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception(ex);
			}
		}

		
		/// <summary>
		/// Records without handshake messages are sent directly; others go to the controller first
		/// and are then sent unless SkipSend is set.
		/// </summary>
		protected Task TransmitRecordAsync(TlsRecord record, DisposalToken token)
		{
			if (record.HandshakeMessages.Count <= 0)
			{
				return SendRecordAsync(record);
			}
			return ProcessHandshakeRecordAsync(record, token);
		}

		
		/// <summary>
		/// Base handling runs to completion before the handshake controller receives the record as
		/// a TlsRecord.
		/// </summary>
		protected override async Task HandleIncomingAsync(IncomingRecord record, ConnectionDisposedSignal signal, DisposalToken token)
		{
			await TaskHelpers.ConfigureAwait(base.HandleIncomingAsync(record, signal, token), false);
			await TaskHelpers.ConfigureAwait(handshakeController.ProcessRecordAsync(ValueHelpers.Cast<TlsRecord>(record), token), false);
		}

		
		/// <summary>
		/// Builds the request under actorLock and runs it while holding sendLock; the task is also
		/// registered with BackgroundTasks. A cancellation is rethrown without faulting the
		/// lifecycle, while any other exception faults it before rethrowing.
		/// </summary>
		protected override async Task<int> ProcessRawRequestAsync(RequestContext context, Maybe<Schedule> startSchedule, Maybe<Schedule> endSchedule, bool endsOperation)
		{
			try
			{
				using (await TaskHelpers.ConfigureAwait(sendLock.LockAsync(), false))
				{
					try
					{
						RawRecordRequest request;
						using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(), false))
						{
							// An empty startSchedule falls back to CurrentSchedule.
							Maybe<Schedule> schedule = startSchedule.Or(CurrentSchedule);
							request = CreateRawRecordRequest(context, schedule, null, CancellationToken.None);
						}
						Task<int> task = ProcessRawRecordAsync((Value<TlsRawRecord>)request.Record, request.Token);
						BackgroundTasks.Track(task);
						int result = await TaskHelpers.ConfigureAwait(task, false);
						using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(), false))
						{
							// An empty endSchedule leaves CurrentSchedule unchanged.
							CurrentSchedule = endSchedule.Or(CurrentSchedule);
						}
						return result;
					}
					finally
					{
						// Runs on success and on failure, so an operation marked as ending is
						// always closed.
						if (endsOperation)
						{
							Lifecycle.EndOperation();
						}
					}
				}
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (Exception ex)
			{
				Lifecycle.Fault(ex);
				throw;
			}
		}

		
		protected override async Task<int> ProcessApplicationDataRecordAsync(Value<TlsApplicationDataRecord> record, DisposalToken token)
		{
			// The item is taken from the Value before the Value is handed to receiveFunc. Its
			// Result is then read after the dispatch.
			TlsApplicationDataRecord item = record.Item;
			Value<IOutgoingTransformedMessage> outgoing = await TaskHelpers.ConfigureAwait(receiveFunc(record, token), false);
			using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(), false))
			{
				await TaskHelpers.ConfigureAwait(DispatchAsync(outgoing, token), false);
			}
			return item.Result.Value;
		}

		
		protected override async Task<int> ProcessRawRecordAsync(Value<TlsRawRecord> record, DisposalToken token)
		{
			Value<IOutgoingTransformedMessage> outgoing = await TaskHelpers.ConfigureAwait(sendFunc(record, token), false);
			using (await TaskHelpers.ConfigureAwait(actorLock.LockAsync(), false))
			{
				await TaskHelpers.ConfigureAwait(DispatchAsync(outgoing, token), false);
			}
			// After the dispatch, a record without a value yields -1 instead of a result.
			if (record.HasValue)
			{
				return record.Item.Result.Value;
			}
			return -1;
		}

		
		protected override TlsApplicationDataRecord CreateApplicationDataRecord(ArrayView<byte> data, Maybe<Schedule> schedule, ResultSource<int> resultSource, CancellationToken cancellationToken, TimeSpan timeout, bool flag)
		{
			// Each call consumes a new sequence number and creates its own trace scope. The record
			// gets the scope's cancellation token rather than the caller's token.
			long sequenceNumber = NextSequenceNumber();
			TraceScope scope = CreateTraceScope(cancellationToken, DataTraceOptions);
			// The timeout is truncated to whole milliseconds; for example, 1.5 s becomes 1500 and
			// 2.7 ms becomes 2.
			applicationDataRecord.Initialize(data, ConnectionId, sequenceNumber, schedule, resultSource, scope.CancellationSource.Token, scope.Tracker, (int)timeout.TotalMilliseconds, flag, null);
			return applicationDataRecord;
		}

		
		protected override TlsRawRecord CreateRawRecord(RequestContext context, Maybe<Schedule> schedule, ResultSource<int> resultSource, CancellationToken cancellationToken)
		{
			// Same pattern as application data records, using RawTraceOptions and
			// RawRecordKind.Default.
			long sequenceNumber = NextSequenceNumber();
			TraceScope scope = CreateTraceScope(cancellationToken, RawTraceOptions);
			rawRecord.Initialize(context, ConnectionId, sequenceNumber, schedule, resultSource, scope.CancellationSource.Token, scope.Tracker, RawRecordKind.Default, null);
			return rawRecord;
		}

		
		protected override async Task<Task> DisposeCoreAsync()
		{
			// Only the caller that begins shutdown runs the teardown; later callers just receive
			// the completion task.
			if (!Lifecycle.TryBeginShutdown())
			{
				return Lifecycle.Completion;
			}
			try
			{
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Shutting down.");
				try
				{
					// Failures in each step are logged and teardown continues.
					await TaskHelpers.ConfigureAwait(ShutdownAsync(), false);
				}
				catch (Exception ex)
				{
					Logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
				}
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Stopping communication.");
				// Communication is stopped before the cancel is scheduled and before the locks are
				// drained.
				Lifecycle.StopCommunication();
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Scheduling cancel.");
				try
				{
					await TaskHelpers.ConfigureAwait(ScheduleCancelAsync(), false);
				}
				catch (Exception ex)
				{
					Logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
				}
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'receive lock'.");
				try
				{
					// Taking and immediately releasing the lock waits for any write or handshake
					// message in progress before buffers are released and the lock is disposed.
					using (await TaskHelpers.ConfigureAwait(receiveLock.LockAsync(), false))
					{
						Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' acquired.");
					}
					Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'receive lock' released.");
				}
				catch (Exception ex)
				{
					Logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
				}
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Releasing buffers.");
				ReleaseBuffers();
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Canceling remaining requests.");
				foreach (PendingRequest request in PendingRequests)
				{
					try
					{
						request.Cancel();
					}
					catch (Exception ex)
					{
						Logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
					}
				}
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Receive async lock.");
				receiveLock.Dispose();
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - trying to take 'send lock'.");
				try
				{
					// Waits out any raw request still holding sendLock, after pending requests
					// have been cancelled.
					using (await TaskHelpers.ConfigureAwait(sendLock.LockAsync(), false))
					{
						Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' acquired.");
					}
					Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - 'send lock' released.");
				}
				catch (Exception ex)
				{
					Logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
				}
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Send async lock.");
				sendLock.Dispose();
				Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - disposing Actor async lock.");
				// Disposed only after both outer locks have been drained, since their holders also
				// take actorLock.
				actorLock.Dispose();
				if (CurrentSchedule.HasValue)
				{
					Logger.Write(LogLevel.Verbose, "TLS", "TlsSimpleDataFlowChannel - Destroying schedule.");
					// The schedule is taken out of CurrentSchedule, then cancelled and disposed.
					Schedule schedule = CurrentSchedule.Take();
					schedule.Cancel();
					schedule.Dispose();
				}
			}
			finally
			{
				// Completes the lifecycle even if a step above threw, unless it has already
				// completed.
				if (!Lifecycle.Completion.IsCompleted)
				{
					Lifecycle.Complete();
				}
			}
			return Lifecycle.Completion;
		}

		
		/// <summary>
		/// The handshake controller processes the record before it is sent, and sending is skipped
		/// when SkipSend is set.
		/// </summary>
		private async Task ProcessHandshakeRecordAsync(TlsRecord record, DisposalToken token)
		{
			await TaskHelpers.ConfigureAwait(handshakeController.ProcessRecordAsync(ValueHelpers.Borrow(record), token), false);
			if (!record.Options.SkipSend)
			{
				await TaskHelpers.ConfigureAwait(SendRecordAsync(record), false);
			}
		}
	}
}
