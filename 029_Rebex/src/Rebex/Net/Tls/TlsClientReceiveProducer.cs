/*
 * Deserializes handshake messages from the bytes a client connection has received. GetReceiver
 * returns a step function that joins leftover bytes from the previous DeserializationState with
 * newly received data. It reads complete messages, and returns them with the new state. If bytes
 * remain, the step asks the connection for more data. Reading stops after a message that carries a
 * key change, leaving any later bytes in Remaining for a following step. IsFinished decides when
 * receiving ends.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net.Tls
{
   internal static class TlsClientReceiveProducer
   {
      #region Methods

      public static Func<TlsClientConnectionState, DeserializationState<HandshakeMessage>, HandshakeContext, StepResult<DeserializationState<HandshakeMessage>, Result<HandshakeMessage>>> GetReceiver(HandshakeDeserializer deserializer, ILogWriter log)
      {
         if (deserializer == null)
         {
            throw new ArgumentNullException(nameof(deserializer));
         }

         if (log == null)
         {
            throw new ArgumentNullException(nameof(log));
         }

         return (state, previous, context) =>
         {
            var received = ReadMessages(deserializer, previous, state, context, log);
            var deserializationState = received.State;

            // Unconsumed bytes, for example those left after the loop stopped at a key change,
            // make the connection request more data.
            if (!deserializationState.Remaining.IsEmpty)
            {
               state.RequestMoreData();
            }

            return StepResult.FromMany(deserializationState, received.Messages);
         };
      }

      public static bool IsFinished(Result<TlsClientConnectionState> result, HandshakeContext context)
      {
         // An error ends receiving; otherwise it ends only once the connection is established and
         // the last record was application data.
         return result.Match(
            error => true,
            state => state.Phase == ConnectionPhase.Established && state.LastContentType == ContentType.ApplicationData);
      }

      private static ReceivedMessages ReadMessages(HandshakeDeserializer deserializer, DeserializationState<HandshakeMessage> previous, TlsClientConnectionState state, HandshakeContext context, ILogWriter log)
      {
         var messages = new List<Result<HandshakeMessage>>();
         var current = previous;
         // Leftover bytes from the previous step come first so a split message continues in order.
         var input = GetInput(state, current);
         bool keyChange = false;

         do
         {
            // A message started in an earlier step is resumed from its partial state instead of
            // being parsed from scratch.
            current = current.Partial.HasValue
               ? deserializer.Resume(input, current.Partial.GetValue())
               : deserializer.Deserialize(input);

            bool received = false;

            if (current.Message.HasValue)
            {
               var message = current.Message.GetValue();
               LogReceivedMessage(log, message);
               messages.Add(message);
               // Only the latest message decides; the loop condition ends reading right after a
               // message with a key change.
               keyChange = message.GetKeyChange().HasValue;
               // The partial state is dropped after a complete message, so the next iteration
               // calls Deserialize rather than Resume.
               current = new DeserializationState<HandshakeMessage>(Optional<PartialMessage>.None, current.Remaining);
               received = true;
            }

            input = current.Remaining;

            // With no complete message the partial state is kept in current for the next step;
            // with no bytes left there is nothing more to read.
            if (!received || input.IsEmpty)
            {
               break;
            }
         } while (!keyChange);

         // An empty read still yields one NoMessage result; extra messages in one read count as
         // coalesced, so three messages add 2.
         if (messages.Count == 0)
         {
            messages.Add(HandshakeMessageMarkers.NoMessage);
         }
         else if (messages.Count > 1)
         {
            context.Statistics.AddCoalescedMessages(messages.Count - 1);
         }

         return new ReceivedMessages(messages, current);
      }

      private static void LogReceivedMessage(ILogWriter log, HandshakeMessage message)
      {
         // The short line naming the type is gated on Debug, while the full message text is
         // written at Verbose level.
         if (LogHelper.IsEnabled(log, LogLevel.Debug))
         {
            LogHelper.Write(log, LogLevel.Debug, "TLS", "HandshakeMessage:{0} was received.", message.GetMessageType());
         }

         LogHelper.Write(log, LogLevel.Verbose, "TLS", "Received {0}.", message);
      }

      private static Sequence<byte> GetInput(TlsClientConnectionState state, DeserializationState<HandshakeMessage> current)
      {
         // Skips the concat when nothing was left over.
         if (current.Remaining.IsEmpty)
         {
            return state.ReceivedData;
         }

         return SequenceUtils.Concat(current.Remaining, state.ReceivedData);
      }

      private struct ReceivedMessages
      {
         public ReceivedMessages(IEnumerable<Result<HandshakeMessage>> messages, DeserializationState<HandshakeMessage> state)
            : this()
         {
            Messages = messages;
            State = state;
         }

         public IEnumerable<Result<HandshakeMessage>> Messages { get; private set; }

         public DeserializationState<HandshakeMessage> State { get; private set; }
      }

      #endregion
   }
}
