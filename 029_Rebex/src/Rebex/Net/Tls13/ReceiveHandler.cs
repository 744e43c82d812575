/*
 * Builds the pipeline step that writes a received TLS record's bytes to the send channel and then
 * logs what was sent. Create checks its arguments and returns a delegate. On its first call that
 * delegate picks either a packet-channel path or a classic path and builds the TlsReceiveContext;
 * later calls go straight to the chosen path. Both paths finish by completing the step with the
 * same state and input.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13
{
    internal static class ReceiveHandler
    {
        /// <summary>
        /// Creates the handler for receive messages.
        /// </summary>
        /// <param name="sendChannel">The send channel for messages in current context.</param>
        /// <param name="logger">The logger for current context.</param>
        /// <returns><see cref="Func{T1,T2,T3,TResult}"/> that processes single input of type <see cref="ReceivedPacket"/> producing output of type <see cref="StepResult{TState,TOutput}"/>.</returns>
        public static Func<ReceivedPacket, TlsReceiveContext, ProcessingContext, Task<StepResult<TlsReceiveContext, ReceiveResult>>> Create(SendChannel sendChannel, ILogWriter logger)
        {
            if (sendChannel == null)
            {
                throw new ArgumentNullException(nameof(sendChannel));
            }

            if (logger == null)
            {
                throw new ArgumentNullException(nameof(logger));
            }

            // The variable is declared as null first so that the lambda assigned to it can replace
            // itself.
            Func<ReceivedPacket, TlsReceiveContext, ProcessingContext, Task<StepResult<TlsReceiveContext, ReceiveResult>>> process = null;
            process = (input, state, context) =>
            {
                IPacketChannel packetChannel = null;
                // A packet channel is looked up only when the feature flag is on. An
                // IPacketChannel exposed by a feature provider is preferred, and otherwise the
                // send channel itself is tried by cast.
                if (TlsFeatures.PacketChannelEnabled)
                {
                    if (sendChannel is IFeatureProvider featureProvider)
                    {
                        packetChannel = featureProvider.GetFeature<IPacketChannel>();
                    }

                    if (packetChannel == null)
                    {
                        packetChannel = sendChannel as IPacketChannel;
                    }
                }

                // Reassigning process makes this selection run once. The delegate returned below
                // reads the variable on each call, so later calls skip this lambda and use the
                // caller's state. The first call instead builds a fresh context from the captured
                // logger and channels and ignores its state argument.
                process = packetChannel != null
                              ? ProcessPacketChannelAsync
                              : ProcessClassicAsync;
                return process(input, new TlsReceiveContext(logger, sendChannel, packetChannel), context);
            };

            // Every call, including the first, goes through WaitAsync with the packet's
            // ReadTimeout and InternalClock.
            return (input, state, context) => process(input, state, context).WaitAsync(input.ReadTimeout, input.InternalClock);
        }

        private static async Task<StepResult<TlsReceiveContext, ReceiveResult>> ProcessClassicAsync(ReceivedPacket input, TlsReceiveContext state, ProcessingContext context)
        {
            Storage<byte> data = input.Data;
            if (data.IsEmpty)
            {
                StepResultHelper.Complete<ReceiveResult, TlsReceiveContext>(state, input);
            }

            // The classic path hands the whole buffer over in a single WriteAsync call and logs
            // only after that write has completed.
            await SendChannelHelper.WriteAsync(state.SendChannel, data).ConfigureAwait(false);

            LogParsedMessage(state.Log, input);
            return StepResultHelper.Complete<ReceiveResult, TlsReceiveContext>(state, input);
        }

        private static async Task<StepResult<TlsReceiveContext, ReceiveResult>> ProcessPacketChannelAsync(ReceivedPacket input, TlsReceiveContext state, ProcessingContext context)
        {
            Storage<byte> data = input.Data;
            if (data.IsEmpty)
            {
                StepResultHelper.Complete<ReceiveResult, TlsReceiveContext>(state, input);
            }

            IPacketChannel packetChannel = state.PacketChannel;
            // SendAsync may accept fewer bytes than offered, so the loop resends the remainder
            // until the last send accepts everything still left.
            int sent = await packetChannel.SendAsync((ArraySegment<byte>)data);
            // Example: with 100 bytes, a first send that accepts 60 leaves a 40-byte slice; if the
            // next send accepts 40, sent equals Count and the loop ends.
            while (sent < data.Count)
            {
                // The remaining data is sliced by the count accepted in the last send.
                data = data.Slice(sent);
                sent = await packetChannel.SendAsync((ArraySegment<byte>)data);
            }

            // Logging happens only after every byte has been accepted.
            LogParsedMessage(state.Log, input);
            return StepResultHelper.Complete<ReceiveResult, TlsReceiveContext>(state, input);
        }

        private static void LogParsedMessage(ILogWriter logger, ReceivedPacket input)
        {
            // Returns before input.Message is read when Debug logging is off.
            if (!LogHelper.IsEnabled(logger, LogSeverity.Debug))
            {
                return;
            }

            switch (input.Kind)
            {
                case ContentKind.ChangeCipherSpec:
                    logger.Write(LogSeverity.Debug, "TLS", "CipherSpec:ChangeCipherSpec was sent.");
                    break;
                case ContentKind.Alert:
                    // Message is optional. When it is absent or not a TlsAlert, a generic alert
                    // line is written instead.
                    TlsAlert alert = input.Message.GetValueOrDefault(null) as TlsAlert;
                    if (alert != null)
                    {
                        if (LogHelper.IsEnabled(logger, LogSeverity.Debug))
                        {
                            LogHelper.Write(logger, LogSeverity.Debug, "TLS", "Alert:{0} was sent.", alert.GetDescription());
                        }
                    }
                    else
                    {
                        logger.Write(LogSeverity.Debug, "TLS", "Alert:Alert was sent.");
                    }
                    break;
                case ContentKind.Handshake:
                    // The same fallback applies to handshakes. When the message is present, its
                    // MessageType is logged.
                    HandshakeMessage message = input.Message.GetValueOrDefault(null) as HandshakeMessage;
                    if (message != null)
                    {
                        if (LogHelper.IsEnabled(logger, LogSeverity.Debug))
                        {
                            LogHelper.Write(logger, LogSeverity.Debug, "TLS", "HandshakeMessage:{0} was sent.", message.MessageType);
                        }
                    }
                    else
                    {
                        logger.Write(LogSeverity.Debug, "TLS", "HandshakeMessage:HandshakeMessage was sent.");
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Holds the state for each step. A null PacketChannel means the classic path was chosen,
        /// while Log and SendChannel must not be null.
        /// </summary>
        internal struct TlsReceiveContext
        {
            public TlsReceiveContext(ILogWriter log, SendChannel sendChannel, IPacketChannel packetChannel)
            {
                if (log is null)
                {
                    throw new ArgumentNullException(nameof(log));
                }

                if (sendChannel is null)
                {
                    throw new ArgumentNullException(nameof(sendChannel));
                }

                Log = log;
                SendChannel = sendChannel;
                PacketChannel = packetChannel;
                IsInitialized = true;
            }

            [ExcludeFromCoverage]
            public ILogWriter Log;

            [ExcludeFromCoverage]
            public SendChannel SendChannel;

            [ExcludeFromCoverage]
            public IPacketChannel PacketChannel;

            /// <summary>
            /// Only the constructor sets this to true; default(TlsReceiveContext) leaves it false.
            /// </summary>
            [ExcludeFromCoverage]
            public bool IsInitialized;
        }
    }
}
