/*
 * Base for a TLS 1.3 channel that turns reads, waits, sends, idle requests and shutdown into data
 * flows, hands them to a subclass's operation queue, and finishes them when the record layer calls
 * back through ProcessReceivedMessageAsync, ProcessSentMessageAsync or ProcessOperationAsync.
 * Decrypted application data that does not fit the caller's buffer is kept as a partly read
 * segment plus a queue, served by later receives and returned to TlsMemoryPool once read. Failures
 * go through HandleFailureAsync or HandleExceptionAsync into InvalidateAsync, which cancels the
 * active flows, marks the shared state closed and calls the failure handler. ShutdownAsync waits
 * for the last write, queues a close_notify alert and then waits, with a timeout, for the shutdown
 * task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Tls13.Compatibility;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// Base class for TLS data flow channel.
	/// </summary>
	internal abstract class TlsDataFlowChannel : ITls13DataFlowChannel, ITlsDataChannel, ITlsDataReader, ITlsDataSender, IDisposable, IAsyncDisposable, ITlsReceivedMessageHandler, ITlsSentMessageHandler, ITlsOperationHandler
	{
		/// <summary>
		/// Error message used when a handshake message or an alert to send is empty.
		/// </summary>
		public const string EmptyHandshakeDataMessage = "Send operation failed. Data for handshake message/alert should not be empty.";

		public const int DefaultOperationCount = 3;

		/// <summary>
		/// Built once per type and used only by AssertNotDisposed.
		/// </summary>
		private static readonly string s_disposedMessage = TlsStringFormatter.Format("TLS 1.3: Cannot access a disposed instance ({0}).", (object)"TlsDataFlowChannelBase");

		/// <summary>
		/// Prepared close_notify alert message.
		/// </summary>
		protected static readonly MessageToSend CloseNotifyMessage = CreateCloseNotifyMessage();

		/// <summary>
		/// Func to generate Tls13Exception from given inner exception.
		/// </summary>
		protected static readonly Func<Exception, Exception> Tls13ExceptionCreator =
			Tls13Exception.CreateGeneralTls13Exception;

		/// <summary>
		/// The part of the current received segment not yet copied to a caller; it shrinks by
		/// slicing as reads consume it.
		/// </summary>
		private TlsMemorySegment<byte> m_unreadData;
		/// <summary>
		/// The whole segment as it was received, kept next to the sliced m_unreadData so the full
		/// rented segment can be returned to TlsMemoryPool once it is read.
		/// </summary>
		private TlsMemorySegment<byte> m_unreadDataOriginal;
		/// <summary>
		/// Starts at -1 so the pre-increment in NextSequenceNumber gives the first idle flow 0.
		/// </summary>
		private long m_sequenceNumber;
		/// <summary>
		/// Copied from the last received flow in ProcessReceivedMessageAsync and passed to every
		/// receive flow that StartReceive creates afterwards.
		/// </summary>
		private bool m_earlyData;
		/// <summary>
		/// Set by StartSend and cleared in ProcessOperationResultAsync when the flow with the same
		/// Id finishes; SetSharedBufferAsync uses it to defer releasing the old buffer.
		/// </summary>
		private TlsSendDataFlow? m_currentSendFlow;
		/// <summary>
		/// Grows by concatenation each time CancelDataFlows runs with active flows; it is never
		/// cleared here.
		/// </summary>
		private IEnumerable<TlsDataFlow> m_abandonedDataFlows;
		private readonly TlsDataFlowChannelState m_state;
		private readonly Func<TlsDataFlow, TlsDataFlowHandle> m_dataFlowGenerator;
		private readonly Queue<TlsMemorySegment<byte>> m_unhandledDataQueue;
		/// <summary>
		/// Flows registered by StartReceive, StartSend, SendCloseNotifyAsync and
		/// StartIdleDataFlowAsync; removed in ProcessOperationResultAsync or all at once in
		/// CancelDataFlows.
		/// </summary>
		private readonly List<TlsOperationDataFlow> m_activeDataFlows;
		private readonly TlsChannelSettings m_settings;
		private readonly int m_index;
		/// <summary>
		/// Token source handed to idle flows and cancelled by CancelDataFlows;
		/// ProcessOperationResultAsync does not dispose it when a flow that uses it finishes.
		/// </summary>
		private CancellationTokenSource m_tlsCtsInput;
		/// <summary>
		/// Cancelled at the end of ShutdownAsync; like TlsCtsInput, it is also exempt from per-flow
		/// disposal.
		/// </summary>
		private CancellationTokenSource m_dfchTokenSource;
		private Func<TlsFailure, TlsDataFlowHandle, Task> m_failureHandler;
		private TlsOptional<TlsBufferLease> m_sharedBuffer;
		private TlsLogger m_logger;
		private TlsTaskHolder<Task> m_writeTask;
		private bool m_isReceiving;

		/// <summary>
		/// Channel type.
		/// </summary>
		public abstract string Type { get; }

		/// <summary>
		/// Whether data flows created by the channel can be awaited directly.
		/// </summary>
		protected abstract bool IsOperationAwaitable { get; }

		public abstract Task<int> ProcessNextAsync();

		protected abstract Task<int> EnqueueOperationAsync(TlsOperation operation, TlsCompletion<int> completion, TlsOperationMode mode);

		protected abstract Task<int> ReceiveCoreAsync(TlsMemorySegment<byte> buffer, TlsOperationMode mode, CancellationToken cancellationToken, TimeSpan timeout);

		protected abstract Task<int> SendCoreAsync(MessageToSend sendDataInfo, TlsOptional<TlsBufferLease> sharedBuffer, TlsOptional<TlsBufferLease> originalBuffer, bool flush);

		protected abstract Task<int> ProcessSendFlowAsync(TlsResult<TlsSendDataFlow> result, TlsDataFlowHandle handle);

		protected abstract Task<Task> CloseCoreAsync();

		protected abstract TlsReceiveDataFlow CreateReceiveDataFlow(TlsMemorySegment<byte> buffer, TlsOptional<TlsBufferLease> sharedBuffer, TlsCompletion<int> completion, CancellationToken cancellationToken, TimeSpan timeout, bool earlyData);

		protected abstract TlsSendDataFlow CreateSendDataFlow(MessageToSend sendDataInfo, TlsOptional<TlsBufferLease> sharedBuffer, TlsCompletion<int> completion, CancellationToken cancellationToken);

		protected abstract Task<int> ProcessReceiveFlowAsync(TlsResult<TlsReceiveDataFlow> result, TlsDataFlowHandle handle);

		/// <summary>
		/// Constructs TlsDataFlowChannel.
		/// </summary>
		/// <param name="tlsDataFlowChannelData">Index, logger, data flow generator, failure handler and settings of the channel.</param>
		protected TlsDataFlowChannel(TlsDataFlowChannelData tlsDataFlowChannelData)
		{
			// The argument is checked before any field is set, so a null argument leaves nothing
			// partly built.
			if (tlsDataFlowChannelData == null)
				throw new ArgumentNullException(nameof(tlsDataFlowChannelData));

			m_index = tlsDataFlowChannelData.Index;
			m_state = new TlsDataFlowChannelState();
			SharedBuffer = TlsOptional<TlsBufferLease>.None;
			Logger = tlsDataFlowChannelData.Logger;
			m_dataFlowGenerator = tlsDataFlowChannelData.DataFlowGenerator;
			// The failure handler from the settings object is converted to a Func so
			// InvalidateAsync can await the Task it returns.
			FailureHandler = TlsDelegateHelper.ToFunc<TlsFailure, TlsDataFlowHandle>(tlsDataFlowChannelData.FailureHandler);
			m_settings = tlsDataFlowChannelData.Configuration.Settings;
			m_unhandledDataQueue = new Queue<TlsMemorySegment<byte>>();
			// Starts as a completed task, so ShutdownAsync does not block when nothing has been
			// written yet.
			WriteTask = new TlsTaskHolder<Task>(TlsUtility.EmptyCompletedTask);
			m_sequenceNumber = -1L;
			m_activeDataFlows = new List<TlsOperationDataFlow>();
			IsReceiving = false;
			DfchTokenSource = new CancellationTokenSource();
			TlsCtsInput = new CancellationTokenSource();
			m_abandonedDataFlows = Enumerable.Empty<TlsDataFlow>();
			// Both unread fields start empty, so HasUnhandledData is false until the first
			// receive.
			m_unreadData = m_unreadDataOriginal = TlsMemorySegment<byte>.Empty;
		}

		/// <inheritdoc />
		public int Index => m_index;

		/// <summary>
		/// Protocol state of the channel.
		/// </summary>
		protected TlsDataFlowChannelState State => m_state;

		/// <summary>
		/// Cancellation token source shared by the data flows of this channel.
		/// </summary>
		protected CancellationTokenSource? TlsCtsInput
		{
			get { return m_tlsCtsInput; }
			private set { m_tlsCtsInput = value!; }
		}

		/// <summary>
		/// Cancellation token source cancelled when the channel is shut down.
		/// </summary>
		public CancellationTokenSource DfchTokenSource
		{
			get { return m_dfchTokenSource!; }
			private set { m_dfchTokenSource = value!; }
		}

		/// <summary>
		/// Used to generate a handle for a new TLS data flow.
		/// </summary>
		protected Func<TlsDataFlow, TlsDataFlowHandle> TlsDataFlowGenerator
		{
			get { return m_dataFlowGenerator; }
		}

		/// <summary>
		/// Received data that were not consumed yet.
		/// </summary>
		protected Queue<TlsMemorySegment<byte>> UnhandledDataQueue
		{
			get { return m_unhandledDataQueue; }
		}

		/// <summary>
		/// Handles a failure of the channel.
		/// </summary>
		protected Func<TlsFailure, TlsDataFlowHandle, Task> FailureHandler
		{
			get { return m_failureHandler; }
			private set { m_failureHandler = value; }
		}

		/// <summary>
		/// Buffer shared by the data flows of the channel.
		/// </summary>
		protected TlsOptional<TlsBufferLease> SharedBuffer
		{
			get { return m_sharedBuffer; }
			set { m_sharedBuffer = value; }
		}

		/// <summary>
		/// Logger of the channel.
		/// </summary>
		protected TlsLogger Logger
		{
			get { return m_logger; }
			private set { m_logger = value; }
		}

		/// <summary>
		/// Reads received application data into the given buffer.
		/// </summary>
		public virtual Task<int> ReadAsync(ArraySegment<byte> arraySegment)
		{
			// A zero-length read finishes at once without queuing an operation or touching the
			// record layer.
			if (arraySegment.Count == 0)
				return TlsUtility.EmptyIntCompletedTask;

			// Reads go through the operation queue in Queued mode with no caller cancellation
			// token, bounded only by the configured operation timeout.
			return ReceiveCoreAsync((TlsMemorySegment<byte>)arraySegment, TlsOperationMode.Queued, CancellationToken.None, m_settings.OperationTimeout);
		}

		/// <inheritdoc />
		public virtual Task<int> SendApplicationDataAsync(ArraySegment<byte> arraySegment)
			=> SendAsync(new MessageToSend(arraySegment, TlsContentType.ApplicationData), TlsOptional<TlsBufferLease>.None, TlsOptional<TlsBufferLease>.None, false);

		/// <summary>
		/// Waits for the last send, sends close_notify alert and waits for the shutdown to complete.
		/// </summary>
		public virtual async Task ShutdownAsync()
		{
			// Only the first caller runs the shutdown sequence; every later or concurrent caller
			// just awaits the same ShutdownTask.
			if (!m_state.TryStartShutdown())
			{
				await m_state.ShutdownTask.ConfigureAwait(false);
				return;
			}

			try
			{
				try
				{
					Logger.Write(TlsLogLevel.Debug, "TLS", "TlsDataFlowChannel - awaiting last send task.");
					// Errors of the last write are only logged, so a failed send cannot stop
					// close_notify from being attempted.
					try
					{
						await WriteTask.Task.ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						Logger.Write(TlsLogLevel.Debug, "TLS", ex.ToString());
					}

					// The same completion is given to the queued operation and to
					// SendCloseNotifyAsync, so the await below ends when the alert flow completes
					// rather than when the delegate returns.
					var completion = new TlsCompletion<int>();
					await EnqueueActionAsync(async () => await SendCloseNotifyAsync(completion).ConfigureAwait(false), completion, TlsOperationMode.Queued).ConfigureAwait(false);
					// Waiting is bounded by ShutdownTimeout; a timeout or any other error lands in
					// the catch below and is only logged.
					await m_state.ShutdownTask.WaitAsync(m_settings.ShutdownTimeout).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					TlsLogHelper.Write(Logger, TlsLogLevel.Debug, "TLS", "TlsDataFlowChannel - Exception while shutdown: {0}", ex);
				}
			}
			finally
			{
				// Runs on every path, so the state is closed and DfchTokenSource is cancelled even
				// when sending close_notify fails or times out.
				m_state.MarkClosed();
				DfchTokenSource.Cancel();
			}
		}

		/// <summary>
		/// Waits for received data using the default operation timeout.
		/// </summary>
		public virtual Task<int> WaitForDataAsync(TlsOperationMode mode)
		{
			return WaitForDataAsync(mode, m_settings.OperationTimeout);
		}

		/// <summary>
		/// Waits for received data without consuming them.
		/// </summary>
		public Task<int> WaitForDataAsync(TlsOperationMode mode, TimeSpan timeout)
		{
			// An empty buffer makes this a wait-only receive: StartReceive returns -255 when data
			// is already buffered instead of copying it.
			return ReceiveCoreAsync(TlsMemorySegment<byte>.Empty, mode, CancellationToken.None, timeout);
		}

		/// <summary>
		/// Processes a message received by the record layer for a receive data flow.
		/// </summary>
		/// <param name="receivedMessage">Received data to handle.</param>
		/// <exception cref="ArgumentNullException">Received message is <see langword="null"/>.</exception>
		public async Task ProcessReceivedMessageAsync(TlsReceivedMessage receivedMessage)
		{
			CheckAccess();
			if (receivedMessage == null)
				throw new ArgumentNullException(nameof(receivedMessage));

			// A flow that was closed meanwhile is completed with -1 and the received message is
			// not processed.
			if (receivedMessage.DataFlow.State == TlsDataFlowState.Closed)
			{
				receivedMessage.DataFlow.Complete(-1);
				return;
			}

			var receiveFlow = receivedMessage.ReceiveDataFlow;
			m_earlyData = receiveFlow.EarlyData;

			Exception? pendingException = null;
			try
			{
				m_state.HasActivity = true;
				var messageMemorySegment = receivedMessage.Data;
				var returnedDataSize = 0;
				// Application data is either copied into the flow's buffer or, for a wait-only
				// flow, queued; other content types only report whether the flow progressed.
				if (receivedMessage.ContentType == TlsContentType.ApplicationData)
				{
					if (messageMemorySegment.IsEmpty)
					{
						Logger.Write(TlsLogLevel.Debug, "TLS", "TlsDataFlowChannel - Received empty application data.");
						// An empty application data record does not finish the caller's read: an
						// awaitable channel starts a new receive with the same buffer, completion,
						// token and timeout, and a non-awaitable channel completes the flow with
						// -2.
						if (IsOperationAwaitable)
						{
							var receiveStart = StartReceive(receiveFlow.Buffer, SharedBuffer, receiveFlow.Completion, receiveFlow.CancellationToken, receiveFlow.Timeout);
							await ProcessReceiveFlowAsync((TlsResult<TlsReceiveDataFlow>)receiveStart.DataFlow, receiveStart.Handle).ConfigureAwait(false);
						}
						else
						{
							receiveFlow.Complete(-2);
						}
						return;
					}

					// returnedDataSize is still 0 here, so data is queued exactly when the flow is
					// wait-only and either the message or earlier buffered data is non-empty.
					if (ShouldQueueReceivedData(receiveFlow, returnedDataSize, messageMemorySegment))
					{
						// -255 tells a wait-only caller that data is buffered without any of it
						// being consumed.
						returnedDataSize = -255;
						EnqueueUnhandledData(messageMemorySegment);
					}
					else
					{
						// CopyReceivedData first drains older unread data, so bytes reach the
						// caller in arrival order.
						returnedDataSize = CopyReceivedData(receivedMessage.DataFlow.Buffer, messageMemorySegment);
					}
					receiveFlow.ClearBuffer();
				}
				else
				{
					// Records that are not application data give 1 when the flow already made
					// progress and -1 otherwise; only wait-only flows complete with this value.
					returnedDataSize = receiveFlow.HasProgress ? 1 : -1;
					// A flow that expects data is not completed by a non-data record: it is
					// restarted as a new receive, or completed with -2 when the channel is not
					// awaitable.
					if (NeedsMoreData(receiveFlow))
					{
						if (IsOperationAwaitable)
						{
							var receiveStart = StartReceive(receiveFlow.Buffer, SharedBuffer, receiveFlow.Completion, receiveFlow.CancellationToken, receiveFlow.Timeout);
							await ProcessReceiveFlowAsync((TlsResult<TlsReceiveDataFlow>)receiveStart.DataFlow, receiveStart.Handle).ConfigureAwait(false);
						}
						else
						{
							receiveFlow.Complete(-2);
						}
						return;
					}
				}

				// Completing before OnReceiveCompletedAsync means the receiving flag is cleared
				// only after the caller's result is set.
				receiveFlow.Complete(returnedDataSize);
				await OnReceiveCompletedAsync().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				pendingException = ex;
			}

			// The exception is handled outside the catch block so it can be awaited; the flow is
			// finished first, then HandleExceptionAsync invalidates the channel.
			if (pendingException != null)
			{
				receiveFlow.Finish(pendingException);
				await HandleExceptionAsync(pendingException, receiveFlow.Completion).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Completes a send data flow with the result reported by the record layer.
		/// </summary>
		public async Task ProcessSentMessageAsync(TlsSentMessage sendMessage)
		{
			CheckAccess();
			if (sendMessage == null)
				throw new ArgumentNullException(nameof(sendMessage));

			var sendFlow = sendMessage.DataFlow;
			Exception? exceptionThrown = null;
			try
			{
				m_state.HasActivity = true;
				// The flow completes with whatever result the record layer reported for the write.
				sendFlow.Complete(sendMessage.Result);
			}
			catch (Exception ex)
			{
				exceptionThrown = ex;
			}

			if (exceptionThrown != null)
				await HandleExceptionAsync(exceptionThrown, sendFlow.Completion).ConfigureAwait(false);
		}

		/// <summary>
		/// Executes a queued operation and reports its failure.
		/// </summary>
		public async Task ProcessOperationAsync(TlsQueuedOperation message)
		{
			CheckAccess();
			Exception? exceptionThrown = null;
			if (message == null)
				throw new ArgumentNullException(nameof(message));

			try
			{
				// Exceptions of the operation are caught and handled after the try so the handler
				// can be awaited.
				await message.ExecuteAsync().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				exceptionThrown = ex;
			}

			if (exceptionThrown != null)
			{
				// HandleExceptionAsync fails the completion with the wrapped exception and
				// invalidates the channel; the following TrySetException then tries the raw
				// exception as well.
				await HandleExceptionAsync(exceptionThrown, message.Completion, message.GetHandle()).ConfigureAwait(false);
				message.Completion.TrySetException(exceptionThrown);
			}

			// Exceptions from Close are swallowed so they cannot replace the operation's result or
			// error.
			try
			{
				message.Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends a message.
		/// </summary>
		public virtual Task<int> SendAsync(MessageToSend sendDataInfo, TlsOptional<TlsBufferLease> sharedBuffer, TlsOptional<TlsBufferLease> originalBuffer, bool flush)
		{
			// The usable check runs on the caller's thread before any send work is queued and
			// throws a Tls13Exception built by Tls13ExceptionCreator.
			CheckUsable();
			return SendCoreAsync(sendDataInfo, sharedBuffer, originalBuffer, flush);
		}

		/// <summary>
		/// Sends a message without flushing.
		/// </summary>
		public Task<int> SendAsync(MessageToSend sendDataInfo, TlsOptional<TlsBufferLease> sharedBuffer, TlsOptional<TlsBufferLease> originalBuffer)
		{
			return SendAsync(sendDataInfo, sharedBuffer, originalBuffer, false);
		}

		/// <summary>
		/// Creates and registers an idle data flow.
		/// </summary>
		public virtual async Task<TlsDataFlowHandle> StartIdleDataFlowAsync()
		{
			CheckAccess();
			TlsDataFlowHandle? handle = null;
			// The flow is created inside a queued operation so the sequence number and the active
			// flow list are changed in the queue's order; the handle is captured by the closure
			// and read after the await.
			await EnqueueActionAsync(() =>
			{
				var idleFlow = CreateIdleDataFlow();
				handle = m_dataFlowGenerator(idleFlow);
				AddActiveDataFlow(idleFlow);
				return TlsUtility.EmptyCompletedTask;
			}, TlsOperationMode.Queued).ConfigureAwait(false);
			return handle!;
		}

		/// <summary>
		/// Task of the last write operation.
		/// </summary>
		protected TlsTaskHolder<Task> WriteTask
		{
			get { return m_writeTask; }
			private set { m_writeTask = value; }
		}

		/// <summary>
		/// Whether a receive data flow is active.
		/// </summary>
		protected bool IsReceiving
		{
			get { return m_isReceiving; }
			set { m_isReceiving = value; }
		}

		/// <summary>
		/// Sequence number of the last created idle data flow.
		/// </summary>
		protected long SequenceNumber
		{
			get { return m_sequenceNumber; }
			set { m_sequenceNumber = value; }
		}

		/// <summary>
		/// Data flows cancelled while still active.
		/// </summary>
		protected IEnumerable<TlsDataFlow> AbandonedDataFlows
		{
			get { return m_abandonedDataFlows; }
			set { m_abandonedDataFlows = value; }
		}

		/// <summary>
		/// Settings of the channel.
		/// </summary>
		protected TlsChannelSettings Settings
		{
			get { return m_settings; }
		}

		/// <summary>
		/// Replaces the shared buffer, releasing the previous one.
		/// </summary>
		public virtual Task SetSharedBufferAsync(TlsOptional<TlsBufferLease> buffer)
		{
			return EnqueueActionAsync(() =>
			{
				// The old buffer is disposed at once when no flow is active or no send is current;
				// otherwise the current send flow is told to release it when it completes, because
				// that send may still be using it.
				if (SharedBuffer.HasValue)
				{
					if (m_activeDataFlows.Count == 0 || m_currentSendFlow == null)
						SharedBuffer.GetValue().Detach().Dispose();
					else
						m_currentSendFlow.ReleaseBufferOnCompletion();
				}

				// The new buffer is set in Immediate mode and is used by receives that start
				// afterwards, including restarts in ProcessReceivedMessageAsync.
				SharedBuffer = buffer;
				return TlsUtility.EmptyCompletedTask;
			}, TlsOperationMode.Immediate);
		}

		public virtual void Reset()
		{
		}

		public void Dispose()
		{
			// Blocks the calling thread until DisposeAsync completes and rethrows its errors
			// wrapped in an AggregateException.
			DisposeAsync().AsTask().Wait();
		}

		public async ValueTask DisposeAsync()
		{
			// CloseCoreAsync returns the task of the close itself; the first wait bounds starting
			// the close and the second bounds its completion, each by ShutdownTimeout, so disposal
			// can take up to twice that timeout.
			var closeTask = await CloseCoreAsync().WaitAsync(m_settings.ShutdownTimeout).ConfigureAwait(false);
			await closeTask.WaitAsync(m_settings.ShutdownTimeout).ConfigureAwait(false);
		}

		/// <summary>
		/// Sends close_notify alert if the connection is open and the handshake is completed.
		/// </summary>
		protected virtual async Task SendCloseNotifyAsync(TlsCompletion<int> completion)
		{
			// Captured before the try so the catch can fail the shutdown completion too.
			var shutdownCompletion = m_state.ShutdownCompletion;
			try
			{
				// No alert is sent when the channel is closed or the handshake is not done; both
				// completions get -1 so waiters in ShutdownAsync are released.
				if (!m_state.IsOpen || !m_state.Handshake.IsCompleted)
				{
					completion.TrySetResult(-1);
					shutdownCompletion.TrySetResult(-1);
					return;
				}

				// The close_notify alert is passed to ProcessSendFlowAsync as a failure result
				// rather than as a value, together with a send flow built from the prebuilt
				// CloseNotifyMessage.
				var closeNotifyFailure = CreateCloseNotifyFailure();
				var sendFlow = CreateSendDataFlow(CloseNotifyMessage, TlsOptional<TlsBufferLease>.None, completion, CancellationToken.None);
				var handle = m_dataFlowGenerator(sendFlow);
				AddActiveDataFlow(sendFlow);
				if (IsOperationAwaitable)
				{
					await ProcessSendFlowAsync(closeNotifyFailure, handle).ConfigureAwait(false);
				}
				else
				{
					// Without awaitable flows the send is not awaited and the caller's completion
					// is set to -1 right away.
					TlsTaskHelper.Forget(ProcessSendFlowAsync(closeNotifyFailure, handle));
					completion.SetResult(-1);
				}
			}
			catch (Exception ex)
			{
				completion.TrySetException(ex);
				shutdownCompletion.TrySetException(ex);
			}
		}

		protected TlsResult<TlsSendDataFlow> CreateCloseNotifyFailure()
		{
			return TlsResult.FromFailure<TlsSendDataFlow>(new TlsFailure(CreateCloseNotifyAlert()));
		}

		/// <summary>
		/// Called when a receive data flow is completed.
		/// </summary>
		protected virtual Task OnReceiveCompletedAsync()
		{
			IsReceiving = false;
			return TlsUtility.EmptyCompletedTask;
		}

		/// <summary>
		/// This overload completes through the operation's own completion; the next one lets the
		/// caller supply the completion, as ShutdownAsync does.
		/// </summary>
		protected virtual Task<int> EnqueueActionAsync(Func<Task> action, TlsOperationMode mode)
		{
			var operation = new TlsDelegateOperation(action);
			return EnqueueOperationAsync(operation, operation.Completion, mode);
		}

		protected virtual Task<int> EnqueueActionAsync(Func<Task> action, TlsCompletion<int> completion, TlsOperationMode mode)
		{
			return EnqueueOperationAsync(new TlsDelegateOperation(action), completion, mode);
		}

		/// <summary>
		/// Logs the exception, invalidates the channel and fails the completion.
		/// </summary>
		protected Task HandleExceptionAsync(Exception error, TlsCompletion<int>? completion, TlsDataFlowHandle? handle = null)
		{
			// Starts as the raw error so the finally block still has an exception to set if
			// wrapping throws.
			Exception exception = error;
			try
			{
				TlsLogHelper.Write(Logger, TlsLogLevel.Debug, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", error);
				exception = Tls13Exception.WrapAsTls13Exception(error);
				// The failure handler receives the original error, while the completion in the
				// finally block receives the wrapped Tls13Exception.
				return InvalidateAsync(error, handle);
			}
			finally
			{
				// Runs even when invalidation throws, so a waiting caller is never left pending.
				if (completion != null)
					completion.TrySetException(exception);
			}
		}

		/// <summary>
		/// Returns all unconsumed received data to the pool.
		/// </summary>
		protected void ReturnUnhandledData()
		{
			// Returns the original segment of the partly read data and then every queued segment,
			// in queue order.
			TlsMemoryPool.Return(m_unreadDataOriginal);
			while (m_unhandledDataQueue.Count > 0)
			{
				TlsMemoryPool.Return(m_unhandledDataQueue.Dequeue());
			}
		}

		/// <summary>
		/// Invalidates the channel and passes the error to the failure handler.
		/// </summary>
		protected Task InvalidateAsync(Exception error, TlsDataFlowHandle? handle)
		{
			try
			{
				// Failures of invalidation or cancellation are only logged; the finally block
				// still records the error and closes the state before the failure handler runs.
				m_state.Invalidate();
				CancelDataFlows();
			}
			catch (Exception ex)
			{
				TlsLogHelper.Write(Logger, TlsLogLevel.Debug, "TLS", "TlsDataFlowChannel - Exception while invalidating channel: {0}", ex);
			}
			finally
			{
				m_state.Error = (TlsOptional<Exception>)error;
				m_state.MarkClosed();
			}

			// A missing handle is replaced by EmptyDataFlowHandle.Instance so the handler always
			// receives a handle.
			return FailureHandler((TlsFailure)error, handle ?? EmptyDataFlowHandle.Instance);
		}

		/// <summary>
		/// Cancels all active data flows.
		/// </summary>
		protected virtual void CancelDataFlows()
		{
			// Cancelling the shared source cancels every flow that was created with it, such as
			// idle flows.
			TlsCtsInput.Cancel();
			if (m_activeDataFlows.Count > 0)
			{
				// ToArray snapshots the list because Concat is lazy and the list is cleared on the
				// next line; without the copy the abandoned sequence would appear empty.
				m_abandonedDataFlows = m_abandonedDataFlows.Concat<TlsDataFlow>(m_activeDataFlows.ToArray());
			}
			m_activeDataFlows.Clear();
		}

		/// <summary>
		/// Actual number of unhandled data bytes.
		/// </summary>
		protected int GetUnhandledDataSize()
		{
			// For example, a partly read segment with 3 bytes left and queued segments of 5 and 8
			// bytes give 16.
			return m_unhandledDataQueue.Sum(segment => segment.Size) + m_unreadData.Size;
		}

		protected virtual void AddActiveDataFlow(TlsOperationDataFlow dataFlow)
		{
			m_activeDataFlows.Add(dataFlow);
		}

		protected virtual void RemoveActiveDataFlow(TlsOperationDataFlow dataFlow)
		{
			m_activeDataFlows.Remove(dataFlow);
		}

		protected virtual TlsIdleDataFlow CreateIdleDataFlow()
		{
			// Idle flows carry no buffer, the channel index, the next sequence number and the
			// shared TlsCtsInput.
			return new TlsIdleDataFlow(default(TlsMemorySegment<byte>), Index, NextSequenceNumber(), TlsCtsInput);
		}

		protected virtual long NextSequenceNumber()
		{
			// Pre-increment: starting from -1 the first number is 0, then 1, 2 and so on.
			return ++m_sequenceNumber;
		}

		protected virtual void EnqueueUnhandledData(TlsMemorySegment<byte> data)
		{
			m_unhandledDataQueue.Enqueue(data);
		}

		protected bool HasUnhandledData()
		{
			return !m_unreadData.IsEmpty || m_unhandledDataQueue.Count > 0;
		}

		protected virtual Task RunOperationAsync(TlsOperation operation, TlsDataFlowHandle handle)
		{
			try
			{
				// Only a synchronous throw from RunAsync is wrapped in a general Tls13Exception; a
				// fault of the returned task reaches the awaiter unchanged.
				return operation.RunAsync(this);
			}
			catch (Exception ex)
			{
				throw Tls13Exception.CreateGeneralTls13Exception(ex);
			}
		}

		/// <summary>
		/// Copies unconsumed received data and the newly received data into the target buffer.
		/// </summary>
		protected virtual int CopyReceivedData(TlsMemorySegment<byte> target, TlsMemorySegment<byte> received)
		{
			int copied = 0;
			// New data becomes the current unread segment only when nothing is buffered; otherwise
			// it goes to the back of the queue so older bytes are read first.
			bool hasData = HasUnhandledData();
			if (!received.IsEmpty)
			{
				if (!hasData)
				{
					m_unreadData = m_unreadDataOriginal = received;
					hasData = true;
				}
				else
				{
					EnqueueUnhandledData(received);
				}
			}

			int requested = target.Length;
			// The loop ends when the target is full or no buffered data remains, and a segment is
			// dequeued only after the previous one is used up.
			for (; hasData; hasData = HasUnhandledData())
			{
				if (m_unreadData.IsEmpty)
				{
					m_unreadData = m_unreadDataOriginal = m_unhandledDataQueue.Dequeue();
				}

				// Example: a 10-byte target, 4 unread bytes and an 8-byte queued segment copy 4,
				// return the first segment to the pool, dequeue the 8-byte one, copy 6 of it,
				// leave 2 unread and return 10.
				int count = Math.Min(target.Size, m_unreadData.Size);
				m_unreadData.Slice(0, count).CopyTo(target);
				copied += count;
				m_unreadData = m_unreadData.Slice(count);
				if (m_unreadData.IsEmpty)
				{
					// The whole original segment goes back to the pool only after its last byte is
					// copied; a partly read segment stays rented.
					TlsMemoryPool.Return(m_unreadDataOriginal);
					m_unreadDataOriginal = TlsMemorySegment<byte>.Empty;
				}

				if (requested == copied)
					return copied;

				target = target.Slice(count);
			}

			return copied;
		}

		protected static CtsContainer CreateCancellation(CancellationToken cancellationToken, CancellationTokenSource dataFlowCts)
		{
			// When the caller's token cannot be cancelled, no linked source is created and both
			// fields of the container refer to the data flow source.
			CancellationTokenSource linkedCts = dataFlowCts;
			if (cancellationToken.CanBeCanceled)
			{
				linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, dataFlowCts.Token);
			}
			return new CtsContainer(dataFlowCts, linkedCts);
		}

		/// <summary>
		/// Calls to this method are removed from builds where DEBUG is not defined.
		/// </summary>
		[Conditional("DEBUG")]
		protected void AssertNotDisposed()
		{
			m_state.CheckNotDisposed<TlsDataFlowChannel>(s_disposedMessage);
		}

		protected void CheckUsable()
		{
			m_state.CheckUsable(Tls13ExceptionCreator);
		}

		protected void CheckReadable()
		{
			// Buffered data can still be read after the state stops being readable, so the state
			// check is skipped while any data is buffered.
			if (HasUnhandledData())
				return;

			m_state.CheckReadable(Tls13ExceptionCreator);
		}

		protected virtual void CheckAccess()
		{
		}

		/// <summary>
		/// Runs the operation of a data flow or handles its failure.
		/// </summary>
		protected async Task ProcessOperationResultAsync(TlsResult<TlsOperation> result, TlsDataFlowHandle handle)
		{
			// A handle whose flow is not a TlsOperationDataFlow gives null here, and dataFlow is
			// used without a null check below.
			var dataFlow = handle.DataFlow as TlsOperationDataFlow;
			Exception? pendingException = null;
			try
			{
				// A flow that is no longer pending and already completed is skipped, so a late
				// result cannot complete it twice.
				if (!handle.IsPending && dataFlow.IsCompleted)
					return;

				if (result.IsFailure)
				{
					await HandleFailureAsync(result.Failure, dataFlow, handle).ConfigureAwait(false);
				}
				else
				{
					// A successful operation runs and then marks the handle processed; a failed
					// result goes to HandleFailureAsync instead.
					await RunOperationAsync(result.Value, handle).ConfigureAwait(false);
					handle.MarkProcessed();
				}

				RemoveActiveDataFlow(dataFlow);
			}
			catch (Exception ex)
			{
				pendingException = ex;
			}
			finally
			{
				// Cleared whatever the outcome, so SetSharedBufferAsync does not defer a buffer
				// release to a send that has ended.
				if (m_currentSendFlow != null && m_currentSendFlow.Id == dataFlow.Id)
					m_currentSendFlow = null;
			}

			try
			{
				if (pendingException != null)
				{
					await HandleExceptionAsync(pendingException, dataFlow.Completion).ConfigureAwait(false);
					dataFlow.Finish(pendingException);
				}
			}
			finally
			{
				// Only per-flow sources, such as linked ones from CreateCancellation, are
				// disposed; the channel's shared sources stay usable for other flows.
				if (dataFlow.CancellationTokenSource != TlsCtsInput && dataFlow.CancellationTokenSource != DfchTokenSource)
					dataFlow.CancellationTokenSource.Dispose();
			}
		}

		/// <summary>
		/// Handles a failure reported for a data flow.
		/// </summary>
		protected virtual async Task HandleFailureAsync(TlsFailure failure, TlsOperationDataFlow dataFlow, TlsDataFlowHandle handle)
		{
			Exception? pendingException = null;
			try
			{
				TlsLogHelper.Write(Logger, TlsLogLevel.Debug, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", failure);
				// Cases are checked in order: closed while idle, downgrade required, ignorable,
				// handled or closed, and anything else invalidates the channel.
				var exception = TlsFailureClassifier.GetException(failure, dataFlow);
				bool connectionClosed = TlsFailureClassifier.IsConnectionClosed(failure);
				if (IsClosedWhileIdle(dataFlow, connectionClosed))
				{
					// A close seen by an idle flow only closes the receive side and completes the
					// flow with -1, without invalidating the channel.
					m_state.CloseReceive(null);
					dataFlow.Complete(-1);
					return;
				}

				if (TlsFailureClassifier.IsDowngradeRequired(failure))
				{
					// For a downgrade the error is recorded, the handshake is cancelled, the last
					// write task is attached to the exception and the flow completes with -3.
					m_state.Error = failure.Error;
					m_state.Handshake.Cancel();
					((Tls13DowngradeRequiredException)exception).Tls13Completion = (Task)WriteTask;
					dataFlow.Complete(-3);
					return;
				}

				if (TlsFailureClassifier.IsIgnorable(failure))
				{
					dataFlow.Complete(0);
					return;
				}

				// The non-short-circuit | makes IsHandled run even when the connection is already
				// known to be closed.
				if (TlsFailureClassifier.IsHandled(failure, dataFlow) | connectionClosed)
				{
					if (dataFlow.State == TlsDataFlowState.Receiving)
					{
						if (connectionClosed)
						{
							// When the peer closed the connection during a receive, the receive
							// side is marked closed, close_notify is sent back only if no shutdown
							// has started yet, and the read completes with 0.
							m_state.MarkReceiveClosed();
							var completion = new TlsCompletion<int>();
							if (m_state.TryStartShutdown())
							{
								await SendCloseNotifyAsync(completion).ConfigureAwait(false);
							}
							dataFlow.Complete(0);
						}
						else
						{
							await OnReceiveCompletedAsync().ConfigureAwait(false);
						}
					}
				}
				else
				{
					await HandleExceptionAsync(exception, dataFlow.Completion, handle).ConfigureAwait(false);
				}

				// Reached on the handled and the invalidating paths, after any Complete call
				// above.
				dataFlow.Finish(exception);
			}
			catch (Exception ex)
			{
				pendingException = ex;
			}
			finally
			{
				// Clears the receiving flag for a receiving flow even when handling threw, so a
				// new receive can start.
				if (dataFlow.State == TlsDataFlowState.Receiving)
					IsReceiving = false;
			}

			if (pendingException != null)
			{
				await HandleExceptionAsync(pendingException, dataFlow.Completion).ConfigureAwait(false);
				dataFlow.Finish(pendingException);
			}
		}

		/// <summary>
		/// Starts a receive operation, serving already received data if possible.
		/// </summary>
		protected virtual ReceiveStartResult StartReceive(TlsMemorySegment<byte> buffer, TlsOptional<TlsBufferLease> sharedBuffer, TlsCompletion<int> completion, CancellationToken cancellationToken, TimeSpan timeout)
		{
			// May throw when the state is not readable and nothing is buffered.
			CheckReadable();
			// A non-empty buffer with buffered data is served at once: the completion gets the
			// byte count and no data flow is created.
			if (!buffer.IsEmpty && HasUnhandledData())
			{
				int copied = CopyReceivedData(buffer, TlsMemorySegment<byte>.Empty);
				if (completion != null)
					completion.TrySetResult(copied);
				return new ReceiveStartResult { DataFlow = null, Result = copied };
			}

			// A wait-only request checks the state directly, skipping the buffered-data shortcut
			// in CheckReadable, unless the channel is closing.
			if (buffer.IsEmpty && !State.IsClosing)
				m_state.CheckReadable(Tls13ExceptionCreator);

			// Wait-only with buffered data returns -255 without consuming anything.
			if (buffer.IsEmpty && HasUnhandledData())
			{
				if (completion != null)
					completion.TrySetResult(-255);
				return new ReceiveStartResult { DataFlow = null, Result = -255 };
			}

			var receiveFlow = CreateReceiveDataFlow(buffer, sharedBuffer, completion, cancellationToken, timeout, m_earlyData);
			var handle = m_dataFlowGenerator(receiveFlow);
			AddActiveDataFlow(receiveFlow);
			// Result -1 together with a flow means the caller must process the flow to get the
			// data.
			IsReceiving = true;
			return new ReceiveStartResult { Result = -1, DataFlow = receiveFlow, Handle = handle };
		}

		/// <summary>
		/// Starts a send operation.
		/// </summary>
		protected virtual SendStartResult StartSend(MessageToSend sendDataInfo, TlsOptional<TlsBufferLease> sharedBuffer, TlsCompletion<int> completion, CancellationToken cancellationToken)
		{
			CheckUsable();
			if (sendDataInfo == null)
				throw new ArgumentNullException(nameof(sendDataInfo));

			var data = sendDataInfo.Data;
			if (data.IsEmpty)
			{
				// Empty application data is allowed, but an empty handshake message or alert is
				// refused before any flow is created.
				if (sendDataInfo.ContentType == TlsContentType.Handshake || sendDataInfo.ContentType == TlsContentType.Alert)
					throw new Tls13Exception(EmptyHandshakeDataMessage);
			}

			var sendFlow = CreateSendDataFlow(sendDataInfo, sharedBuffer, completion, cancellationToken);
			// Stored before the flow is registered so SetSharedBufferAsync can defer releasing the
			// buffer to this send.
			m_currentSendFlow = sendFlow;
			TlsResult.FromValue<TlsSendDataFlow>(sendFlow);
			var handle = m_dataFlowGenerator(sendFlow);
			AddActiveDataFlow(sendFlow);
			return new SendStartResult { DataFlow = sendFlow, Handle = handle };
		}

		/// <summary>
		/// Cancels all active data flows from the operation queue.
		/// </summary>
		protected async Task CancelDataFlowsAsync()
		{
			// Queued so the cancellation runs in order with other operations instead of in the
			// middle of one.
			await EnqueueActionAsync(CancelDataFlowsCore, TlsOperationMode.Queued).ConfigureAwait(false);
		}

		private static bool IsClosedWhileIdle(TlsDataFlow dataFlow, bool connectionClosed)
		{
			return connectionClosed && dataFlow.State == TlsDataFlowState.Idle;
		}

		private bool ShouldQueueReceivedData(TlsDataFlow dataFlow, int returnedDataSize, TlsMemorySegment<byte> data)
		{
			// At its one call site returnedDataSize is 0, so only the wait-only flag and the
			// presence of data decide.
			return dataFlow.IsWaitOnly && returnedDataSize == 0 && (!data.IsEmpty || HasUnhandledData());
		}

		private static MessageToSend CreateCloseNotifyMessage()
		{
			var serializer = new TlsAlertSerializer();
			// The writer is disposed in the finally block whether or not serialization succeeds.
			var writer = TlsBufferWriterPool.Shared.Rent();
			TlsAlert alert;
			MessageToSend message;
			try
			{
				alert = CreateCloseNotifyAlert();
				serializer.Serialize(alert, writer);
				// The message keeps the alert object together with its serialized bytes and the
				// Alert content type.
				message = new MessageToSend((TlsMemorySegment<byte>)writer.ToMemorySegment(), TlsContentType.Alert, alert);
			}
			finally
			{
				if (writer != null)
					((IDisposable)writer).Dispose();
			}
			return message;
		}

		private static bool NeedsMoreData(TlsDataFlow dataFlow)
		{
			// Any flow that is not wait-only expects bytes, so a record without application data
			// does not finish it.
			return !dataFlow.IsWaitOnly;
		}

		private static TlsAlert CreateCloseNotifyAlert()
		{
			// close_notify is sent with warning level.
			return new TlsAlert(TlsAlertLevel.Warning, TlsAlertDescription.CloseNotify);
		}

		private Task CancelDataFlowsCore()
		{
			CancelDataFlows();
			return TlsUtility.EmptyCompletedTask;
		}

		/// <summary>
		/// Cancellation token source of the data flows and the one linked with a caller's token.
		/// </summary>
		protected struct CtsContainer
		{
			private CancellationTokenSource m_dataFlowCts;
			private CancellationTokenSource m_linkedCts;

			/// <summary>
			/// Creates the container.
			/// </summary>
			/// <param name="dataFlowCts">CTS of the data flows.</param>
			/// <param name="linkedCts">CTS linked with a caller's token.</param>
			/// <exception cref="ArgumentNullException">CTS of the data flows is null.</exception>
			public CtsContainer(CancellationTokenSource dataFlowCts, CancellationTokenSource linkedCts)
			{
				// Assigning default first lets the constructor set the auto-property-like members
				// through their setters in a struct.
				this = default(CtsContainer);
				if (dataFlowCts == null)
					throw new ArgumentNullException(nameof(dataFlowCts));

				LinkedCts = linkedCts;
				DataFlowCts = dataFlowCts;
			}

			/// <summary>
			/// CancellationTokenSource of the data flows.
			/// </summary>
			public CancellationTokenSource DataFlowCts
			{
				readonly get { return m_dataFlowCts; }
				private set { m_dataFlowCts = value; }
			}

			/// <summary>
			/// CancellationTokenSource linked with a caller's token.
			/// </summary>
			public CancellationTokenSource LinkedCts
			{
				readonly get { return m_linkedCts; }
				private set { m_linkedCts = value; }
			}
		}

		/// <summary>
		/// Result of starting a receive operation.
		/// </summary>
		protected struct ReceiveStartResult
		{
			/// <summary>
			/// Null when the receive was served from buffered data; then Result holds the copied
			/// count or -255, and Result is -1 when a flow was started.
			/// </summary>
			public TlsReceiveDataFlow? DataFlow;
			public int Result;
			public TlsDataFlowHandle? Handle;
		}

		/// <summary>
		/// Result of starting a send operation.
		/// </summary>
		protected struct SendStartResult
		{
			public TlsSendDataFlow DataFlow;
			public TlsDataFlowHandle Handle;
		}
	}
}
