/*
 * Builds a TLS 1.3 handshake session for each call by wiring a transport reader, record parser,
 * record gate, handshake parser, state machine, validators, dispatcher and writers into a
 * HandshakePipeline that is attached to a new HandshakeConnection. The record protector, parsers
 * and buffer pools are created once in the constructor and are shared by every session this
 * instance creates. State that belongs to one session lives in the handler closures and in one
 * HandshakeProcessingState. Inbound bytes pass through the reader, parser and gate, and are then
 * routed by content type; handshake messages are validated, run through the state machine,
 * validated again, dispatched and turned into a channel message. Outbound records are protected
 * and then written to the transport, and after DisposeAsync any further CreateSession call throws.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net.Tls13.Handshake
{
	// TLS 1.3 [RFC 8446]
	/// <summary>
	/// Represents a handshake core connection and performs a handshake over an underlying transport connection.
	/// </summary>
	internal class Tls13HandshakeCoreConnection : IHandshakeCoreConnection, IValueTaskDisposable
	{
		/// <summary>
		/// Capacity of the per-session ObjectPool that supplies channels for purposes other than
		/// Handshake and Control.
		/// </summary>
		private const int ChannelPoolSize = 5;

		/// <summary>
		/// Kind value passed to Initialize for channels rented from the pool, as opposed to the
		/// unpooled handshake and control channels.
		/// </summary>
		private const int PooledChannelKind = 1;

		private readonly AlertDecoder _alertDecoder;
		private readonly MessageSerializer _messageSerializer;
		private readonly IHandshakeConnectionStateFactory _handshakeConnectionStateFactory;
		private readonly IHandshakeMessageParser _handshakeMessageParser;
		private readonly RecordParser _recordParser;
		private readonly RecordProtector _recordProtector;
		private bool _disposed;
		private readonly IHandshakeHashFactory _hashFactory;
		private readonly BufferPool _recordBufferPool;
		private readonly BufferPool _messageBufferPool;

		/// <summary>
		/// Static, so the pools of all sessions share one factory delegate.
		/// </summary>
		private static readonly Factory<TlsChannel> s_channelFactory = TlsChannel.Create;

		/// <summary>
		/// Notification handler that does nothing, passed to the channel manager and to every
		/// ChannelWriter built here.
		/// </summary>
		private static readonly Handler<ChannelNotification, IChannel, ValueTask> s_ignoreNotification = (notification, context) => ValueTaskHelper.CompletedTask;

		// singleton for simplicity only
		private static readonly IHandshakeCoreConnection s_instance = new Tls13HandshakeCoreConnection(new HandshakeConnectionStateFactory());

		/// <summary>
		/// The factory is disposed by DisposeAsyncCore, so this instance takes ownership of it.
		/// Records and handshake messages get separate buffer pools.
		/// </summary>
		public Tls13HandshakeCoreConnection(IHandshakeConnectionStateFactory handshakeConnectionStateFactory)
		{
			if (handshakeConnectionStateFactory == null)
			{
				throw new ArgumentNullException(nameof(handshakeConnectionStateFactory));
			}

			_recordProtector = new RecordProtector(new CipherFactory());
			_recordBufferPool = CreateBufferPool();
			_recordParser = new RecordParser(_recordBufferPool);
			_handshakeConnectionStateFactory = handshakeConnectionStateFactory;
			_messageBufferPool = CreateBufferPool();
			_handshakeMessageParser = CreateHandshakeMessageParser(_messageBufferPool);
			_alertDecoder = new AlertDecoder();
			_messageSerializer = new MessageSerializer();
			_hashFactory = new HandshakeHashFactory();
		}

		public static IHandshakeCoreConnection Instance => s_instance;

		/// <summary>
		/// Channel used for the Handshake and Control purposes. It does not come from the pool, so
		/// Recycle only updates diagnostics and returns nothing to a pool.
		/// </summary>
		private class TlsHandshakeChannel : TlsChannel
		{
			public TlsHandshakeChannel(int nextLayerId, string protocol, ChannelDescriptor descriptor, bool secured, LogWriter log) : base(nextLayerId, protocol, descriptor, secured, log)
			{
			}

			protected override void Recycle()
			{
				ChannelDiagnostics.ReleaseUnpooled();
			}
		}

		public HandshakeSession CreateSession(IConnectionChannel lowerLayerChannel, int nextLayerChannelId, LogWriter log, IConnectionChannelSettings channelSettings)
		{
			ThrowIfDisposed();

			if (lowerLayerChannel is null)
			{
				throw new ArgumentNullException(nameof(lowerLayerChannel));
			}

			if (log is null)
			{
				throw new ArgumentNullException(nameof(log));
			}

			if (channelSettings == null)
			{
				throw new ArgumentNullException(nameof(channelSettings));
			}

			// One channel pool per session. The handshake and control channels are captured by the
			// lambda below and are created on the first request only.
			var channelPool = new ObjectPool<TlsChannel>(ChannelPoolSize, s_channelFactory);
			TlsChannel handshakeChannel = null;
			TlsChannel controlChannel = null;

			// The first Handshake or Control request creates that channel, and later requests for
			// the same purpose return the same instance. Every other purpose rents a fresh channel
			// from the pool and initializes it as unsecured.
			Projection<ChannelDescriptor, IChannel> channelFactory = descriptor =>
			{
				switch (descriptor.Purpose)
				{
					case ChannelPurpose.Handshake:
						handshakeChannel = handshakeChannel ?? CreateHandshakeChannel(nextLayerChannelId, log, descriptor);
						return handshakeChannel;
					case ChannelPurpose.Control:
						controlChannel = controlChannel ?? CreateHandshakeChannel(nextLayerChannelId, log, descriptor);
						return controlChannel;
					default:
						var channel = ((IObjectPool<TlsChannel>)channelPool).Rent();
						channel.Initialize(nextLayerChannelId, "TLS 1.3", descriptor, false, log, PooledChannelKind, channelPool);
						return channel;
				}
			};

			HandshakeConnectionState connectionState;
			// Any role other than Server, not only Client, gets the client state.
			if (channelSettings.Role != TlsRole.Server)
			{
				connectionState = _handshakeConnectionStateFactory.CreateClientState(nextLayerChannelId, channelSettings.Parameters, log);
			}
			else
			{
				connectionState = _handshakeConnectionStateFactory.CreateServerState(nextLayerChannelId, channelSettings.Parameters, log);
			}

			var readTransport = TransportReader.Create(lowerLayerChannel);
			var writeTransport = TransportWriter.Create(lowerLayerChannel, log);
			var protectRecord = RecordProtection.Create(_recordProtector, channelSettings, log);
			var parseRecords = RecordReader.Create(_recordParser, log);

			var channelManager = new ChannelManager(nextLayerChannelId, () => ValueTaskHelper.CompletedTask, channelFactory, s_ignoreNotification, channelSettings, log);
			var connection = new HandshakeConnection(channelManager);

			var processHandshakeMessage = HandshakeStateMachine.Create(connectionState, _handshakeConnectionStateFactory, _hashFactory);
			var rules = HandshakeRules.ForRole(channelSettings.Role);
			var validateInbound = HandshakeValidation.CreateInbound(rules);
			var validateOutbound = HandshakeValidation.CreateOutbound(rules);

			// Writes the new store into the caller's settings, so the settings object is changed
			// and later sessions built from the same settings reuse this store.
			if (channelSettings.Parameters.SessionStore.IsNone)
			{
				channelSettings.Parameters.SessionStore = new MemorySessionStore();
			}

			var controller = new HandshakeController(
				connection,
				channelManager.Options.Timeouts,
				connection.SendHandshakeMessageAsync,
				channelSettings.Role,
				channelSettings.Parameters.SessionStore.GetValue(),
				true);

			var decodeAlert = AlertReader.Create(_alertDecoder, log);
			var writeAlert = ChannelWriter.Create<AlertMessage>(connection, s_ignoreNotification, _messageSerializer, log);
			var recordToOutput = ChannelMessages.FromRecord(false);
			var parseHandshakeMessages = HandshakeReader.Create(_handshakeMessageParser, log);
			var dispatchHandshakeOutput = HandshakeDispatcher.Create(connection);
			var alertToOutput = ChannelMessages.FromAlert(false);
			var handshakeOutputToOutput = ChannelMessages.FromHandshakeOutput();
			// The lambda reads controller.Completion each time the gate runs, so it sees the
			// controller built above rather than a value copied at wiring time.
			var gateRecords = RecordGate.Create(() => controller.Completion);
			// Two separate writers: writeRecordOutput reports outbound failures and writeOutput
			// reports failures from inbound processing.
			var writeRecordOutput = ChannelWriter.Create<ChannelMessage>(connection, s_ignoreNotification, _messageSerializer, log);
			var writeOutput = ChannelWriter.Create<ChannelMessage>(connection, s_ignoreNotification, _messageSerializer, log);
			var processingState = new HandshakeProcessingState();

			var pipeline = new HandshakePipeline(
				log,
				readTransport,
				parseRecords,
				gateRecords,
				parseHandshakeMessages,
				processHandshakeMessage,
				dispatchHandshakeOutput,
				writeOutput,
				decodeAlert,
				writeAlert,
				alertToOutput,
				handshakeOutputToOutput,
				recordToOutput,
				validateInbound,
				validateOutbound,
				processingState);

			// The handlers close over the pipeline and its single processing state, so inbound
			// records and directly submitted handshake messages both update the same connection
			// and dispatch state.
			var inboundHandler = CreateInboundHandler(pipeline);
			var outboundHandler = CreateOutboundHandler(log, protectRecord, writeTransport, writeRecordOutput);
			var handshakeHandler = CreateHandshakeMessageHandler(pipeline);

			var handlers = new HandshakeConnection.Handlers(controller, inboundHandler, outboundHandler, handshakeHandler);
			connection.Attach(handlers);

			return new HandshakeSession(connection, connection, controller, processingState);
		}

		private static TlsHandshakeChannel CreateHandshakeChannel(int nextLayerChannelId, LogWriter log, ChannelDescriptor descriptor)
		{
			return new TlsHandshakeChannel(nextLayerChannelId, "TLS 1.3", descriptor, false, log);
		}

		/// <summary>
		/// The transport, record and gate states are captured by the closure, so they carry over
		/// from one invocation to the next for the life of the session.
		/// </summary>
		private static Handler<Result<TransportData>, IChannel, ValueTask<Result<ChannelMessage>>> CreateInboundHandler(HandshakePipeline pipeline)
		{
			var transportState = default(TransportReader.State);
			RecordReader.State recordState = null;
			Record gateState = null;
			var state = pipeline.State;

			return async (input, context) =>
			{
				// Clears the result left by the previous invocation, so a stale message is not
				// returned again.
				state.HasResult = false;
				state.Result = null;

				try
				{
					var processed = (Result<HandshakeProcessingState>)state;
					// Keeps reading until a step produces a result or fails. For example, a
					// ChangeCipherSpec record leaves processed as a success with HasResult false,
					// so the loop reads the next record.
					do
					{
						var transportRead = await pipeline.ReadTransport.Invoke(input.Value, transportState, context).ConfigureAwait(false);
						transportState = transportRead.State;
						if (transportRead.Output.IsFailure)
						{
							// Failures from reading, record parsing and gating are returned
							// directly, without being reported through WriteOutput as processing
							// failures are below.
							return (Result<ChannelMessage>)transportRead.Output.Error;
						}

						var recordRead = pipeline.ParseRecords.Invoke(transportRead.Output.Value, recordState, context);
						if (recordRead.Output.IsFailure)
						{
							return (Result<ChannelMessage>)recordRead.Output.Error;
						}
						recordState = recordRead.State;

						var gated = pipeline.GateRecords.Invoke(recordRead.Output, gateState, context);
						gateState = gated.State;
						if (gated.Output.IsFailure)
						{
							return (Result<ChannelMessage>)gated.Output.Error;
						}

						var record = gated.Output.Value;
						switch (record.ContentType)
						{
							case RecordContentType.ApplicationData:
								// Application data ends the loop: it either becomes the result or
								// becomes the failure.
								var output = pipeline.RecordToOutput.Invoke(record, Unit.Value, context).Output;
								if (output.IsFailure)
								{
									processed = Results.Failure<HandshakeProcessingState>(output.Error);
									break;
								}
								state.HasResult = true;
								state.Result = output.Value;
								break;

							case RecordContentType.ChangeCipherSpec:
								state.HasResult = false;
								break;

							case RecordContentType.Alert:
								processed = await ProcessAlertRecordAsync(context, (Result<Record>)record, pipeline).ConfigureAwait(false);
								break;

							case RecordContentType.Handshake:
								processed = await ProcessHandshakeRecordAsync(context, record, pipeline).ConfigureAwait(false);
								break;

							default:
								// Thrown inside the try, so an unknown content type becomes a
								// failure through the catch below.
								throw new ArgumentOutOfRangeException();
						}
					}
					while (processed.IsSuccess && !processed.Value.HasResult);

					// A processing failure is reported through WriteOutput and also returned to
					// the caller.
					if (processed.IsFailure)
					{
						var failure = new Result<ChannelMessage>(processed.Error);
						await pipeline.WriteOutput.Invoke(failure, Unit.Value, context).ConfigureAwait(false);
						return failure;
					}

					return Results.Success<ChannelMessage>(processed.Value.Result);
				}
				catch (Exception ex)
				{
					// Converts any exception, including one rethrown after the pending dispatch
					// tasks are awaited, into a failure that is built from the input and logged,
					// then reports it through WriteOutput.
					var failure = ErrorHandling.ToFailure<ChannelMessage>(ex, input.Value, pipeline.Log);
					await pipeline.WriteOutput.Invoke(failure, Unit.Value, context).ConfigureAwait(false);
					return failure;
				}
			};
		}

		/// <summary>
		/// The fragment state is kept in the shared processing state, so a handshake message split
		/// across records is completed by a later call. Messages are processed in order, and the
		/// method stops at the first failure or at the first message that produces a result.
		/// </summary>
		private static async ValueTask<Result<HandshakeProcessingState>> ProcessHandshakeRecordAsync(IChannel context, Record record, HandshakePipeline pipeline)
		{
			var state = pipeline.State;
			var parsed = pipeline.ParseHandshakeMessages.Invoke(record, state.FragmentState, context);
			state.FragmentState = parsed.State;

			foreach (var message in parsed.Outputs)
			{
				if (message.IsFailure)
				{
					return (Result<HandshakeProcessingState>)message.Error;
				}

				if (message.IsSuccess && message.Value.Header.Type == HandshakeType.HelloRequest)
				{
					// A HelloRequest returns success with no result, so the inbound loop reads
					// another record, and any messages after it in this record are not processed.
					state.HasResult = false;
					return (Result<HandshakeProcessingState>)state;
				}

				var result = await ProcessHandshakeMessageAsync(message, context, pipeline).ConfigureAwait(false);
				if (result.IsFailure || result.Value.HasResult)
				{
					return result;
				}
			}

			// Reached when every parsed message, possibly none, was processed without producing a
			// result. The inbound handler's catch turns the exception into a failure.
			throw new Tls13Exception("TLS 1.3 - Unexpected error.");
		}

		/// <summary>
		/// HasResult is set first, so a successful alert ends the inbound loop. A failure ends it
		/// as well, through the failure result.
		/// </summary>
		private static async ValueTask<Result<HandshakeProcessingState>> ProcessAlertRecordAsync(IChannel context, Result<Record> record, HandshakePipeline pipeline)
		{
			var state = pipeline.State;
			state.HasResult = true;

			var written = await pipeline.WriteAlert.Invoke(pipeline.DecodeAlert.Invoke(record), Unit.Value, context).ConfigureAwait(false);
			if (written.Output.IsFailure)
			{
				return (Result<HandshakeProcessingState>)written.Output.Error;
			}

			var output = pipeline.AlertToOutput.Invoke(written.Output.Value, Unit.Value, context).Output;
			if (output.IsFailure)
			{
				return (Result<HandshakeProcessingState>)output.Error;
			}

			state.Result = output.Value;
			return (Result<HandshakeProcessingState>)state;
		}

		/// <summary>
		/// Runs the same processing as inbound records for a handshake message supplied directly,
		/// sharing the pipeline's state.
		/// </summary>
		private static Handler<Result<HandshakeMessage>, IChannel, ValueTask<Result<HandshakeProcessingState>>> CreateHandshakeMessageHandler(HandshakePipeline pipeline)
		{
			return (message, context) => ProcessHandshakeMessageAsync(message, context, pipeline);
		}

		private static async ValueTask<Result<HandshakeProcessingState>> ProcessHandshakeMessageAsync(Result<HandshakeMessage> message, IChannel context, HandshakePipeline pipeline)
		{
			var state = pipeline.State;

			// Bind runs the state machine only when inbound validation succeeds, and passes it the
			// current connection state.
			var processed = Results.Bind(
				pipeline.ValidateInbound.Invoke(message, Unit.Value, context).Output,
				pipeline.ProcessHandshakeMessage,
				state.ConnectionState);
			if (!processed.IsSuccess)
			{
				return (Result<HandshakeProcessingState>)processed.Error;
			}
			// The new connection state is stored before the output is checked, so the transition
			// is kept even when the state machine's output is a failure.
			state.ConnectionState = processed.Value.State;

			var handshakeOutput = processed.Value.Output;
			if (handshakeOutput.IsFailure)
			{
				return (Result<HandshakeProcessingState>)handshakeOutput.Error;
			}

			var validated = pipeline.ValidateOutbound.Invoke(handshakeOutput, Unit.Value, context);
			// Outbound validation comes before dispatch. The dispatch state is stored only when
			// both the dispatch and its output succeed.
			var dispatched = Results.Bind(validated.Output, pipeline.DispatchHandshakeOutput, state.DispatchState);
			if (dispatched.IsFailure)
			{
				return (Result<HandshakeProcessingState>)dispatched.Error;
			}
			if (dispatched.Value.Output.IsFailure)
			{
				return (Result<HandshakeProcessingState>)dispatched.Value.Output.Error;
			}

			state.DispatchState = dispatched.Value.State;
			// Waits for the sends the dispatcher started. An exception is reported and then
			// rethrown to the caller.
			if (state.DispatchState.PendingTasks.Count > 0)
			{
				try
				{
					await ValueTaskHelper.WhenAll(state.DispatchState.PendingTasks).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					ErrorHelper.Report(ex);
					throw;
				}
			}

			// The result is changed only when the conversion succeeds and yields a successful
			// output. A null message sets HasResult to false, and in every other case the earlier
			// values stay.
			var output = Results.Bind(dispatched.Value.Output, pipeline.HandshakeOutputToOutput, Unit.Value, context);
			if (output.IsSuccess && output.Value.HasOutput && output.Value.Output.IsSuccess)
			{
				var result = output.Value.Output.Value;
				state.HasResult = result != null;
				state.Result = result;
			}

			return (Result<HandshakeProcessingState>)state;
		}

		/// <summary>
		/// The transport state is captured per handler and advances with each record written. A
		/// failed input record or a failed protection is reported through writeOutput and returned
		/// as a failure, and nothing is written to the transport.
		/// </summary>
		private Handler<Result<OutboundRecord>, IChannel, ValueTask<Result<ChannelMessage>>> CreateOutboundHandler(
			LogWriter log,
			Transformer<OutboundRecord, Result<OutboundRecord>> protectRecord,
			Stage<OutboundRecord, TransportWriter.State, IChannel, ValueTask<StepResult<TransportWriter.State, ChannelMessage>>> writeTransport,
			Stage<Result<ChannelMessage>, Unit, IChannel, ValueTask<StepResult<Unit, Result<ChannelMessage>>>> writeOutput)
		{
			var transportState = default(TransportWriter.State);

			return async (record, context) =>
			{
				try
				{
					if (record.IsFailure)
					{
						await writeOutput.Invoke((Result<ChannelMessage>)record.Error, Unit.Value, context).ConfigureAwait(false);
						return Results.Failure<ChannelMessage>(record.Error);
					}

					var protectedRecord = protectRecord.Invoke(record.Value);
					if (protectedRecord.IsFailure)
					{
						await writeOutput.Invoke((Result<ChannelMessage>)protectedRecord.Error, Unit.Value, context).ConfigureAwait(false);
						return Results.Failure<ChannelMessage>(protectedRecord.Error);
					}

					// Only protected records reach the transport, and the writer's returned state
					// is kept for the next record.
					var written = await writeTransport.Invoke(protectedRecord.Value, transportState, context).ConfigureAwait(false);
					transportState = written.State;
					return Results.Success<ChannelMessage>(written.Output);
				}
				catch (Exception ex)
				{
					var failure = ErrorHandling.ToFailure<ChannelMessage>(ex, record.Value, log);
					await writeOutput.Invoke(failure, Unit.Value, context).ConfigureAwait(false);
					return failure;
				}
			};
		}

		/// <summary>
		/// _disposed is set only after the core disposal completes, so if disposal throws,
		/// CreateSession still accepts calls.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			await DisposeAsyncCore().ConfigureAwait(false);
			_disposed = true;
		}

		/// <summary>
		/// Disposes the resources shared by all sessions, including the injected state factory, so
		/// sessions created earlier lose them as well.
		/// </summary>
		protected virtual ValueTask DisposeAsyncCore()
		{
			_recordProtector.Dispose();
			_recordBufferPool.Dispose();
			_messageBufferPool.Dispose();
			_handshakeConnectionStateFactory.Dispose();
			return ValueTaskHelper.CompletedTask;
		}

		protected void ThrowIfDisposed()
		{
			if (_disposed)
			{
				ErrorHelper.ThrowObjectDisposed(GetType());
			}
		}

		/// <summary>
		/// Maps each handshake type to its own parser, and all of these parsers share one
		/// ExtensionsParser and the message buffer pool.
		/// </summary>
		private static IHandshakeMessageParser CreateHandshakeMessageParser(BufferPool bufferPool)
		{
			var extensionsParser = new ExtensionsParser();
			return new HandshakeMessageParser(
				new Dictionary<HandshakeType, IHandshakeMessageParser>
				{
					{ HandshakeType.Certificate, new CertificateParser(extensionsParser, bufferPool) },
					{ HandshakeType.CertificateRequest, new CertificateRequestParser(extensionsParser, bufferPool) },
					{ HandshakeType.CertificateVerify, new CertificateVerifyParser(extensionsParser, bufferPool) },
					{ HandshakeType.ClientHello, new ClientHelloParser(extensionsParser, bufferPool) },
					{ HandshakeType.ServerHello, new ServerHelloParser(extensionsParser, bufferPool) },
					{ HandshakeType.EncryptedExtensions, new EncryptedExtensionsParser(extensionsParser, bufferPool) },
					{ HandshakeType.EndOfEarlyData, new EndOfEarlyDataParser(extensionsParser, bufferPool) },
					{ HandshakeType.Finished, new FinishedParser(extensionsParser, bufferPool) },
					{ HandshakeType.KeyUpdate, new KeyUpdateParser(extensionsParser, bufferPool) },
					{ HandshakeType.NewSessionTicket, new NewSessionTicketParser(extensionsParser, bufferPool) },
				},
				extensionsParser,
				bufferPool);
		}

		/// <summary>
		/// Uses a shared buffer pool when the platform supports shared buffers, and otherwise falls
		/// back to a simple pool.
		/// </summary>
		private static BufferPool CreateBufferPool()
		{
			if (!Platform.SupportsSharedBuffers)
			{
				return new SimpleBufferPool();
			}

			return new SharedBufferPool();
		}
	}
}
