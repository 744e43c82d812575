/*
 * This class supplies two data-flow transforms that watch handshake messages for a required TLS
 * downgrade: one for received messages and one for messages about to be sent. Both feed messages
 * to a DowngradeStateBase. When the state reports a downgrade is required, the transform replaces
 * the flowing result with the Tls13Error the state builds; otherwise the input passes through
 * unchanged with a Unit state. The client state needs a sent ClientHello and a received
 * ServerHello, so both transforms must share one state object.
 */
using System;

using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.Compatibility.DataFlow
{
    internal static class TlsVersionDowngradeNode
    {
        public static Func<Tls13Result<HandshakeMessageBase>, Unit, IDataFlowContext,
            TransformFuncResultPair<Unit, Tls13Result<HandshakeMessageBase>>>
            TlsDowngradeRequiredReceive(DowngradeStateBase state)
        {
            if(state == null)
                throw new ArgumentNullException("state");

            // On a downgrade, the received message is dropped and the error result takes its
            // place.
            return (eitherMessage, _, context) =>
                checkDowngradeRequired(eitherMessage.Value, state)
                    ? makeTls13DowngradeRequiredError<HandshakeMessageBase>(state, context)
                    : TransformFuncResultPair.MakeResult(Unit.Default, eitherMessage);
        }


        public static Func<Tls13Result<HandshakeTransitionResult>, Unit, IDataFlowContext,
            TransformFuncResultPair<Unit, Tls13Result<HandshakeTransitionResult>>>
            TlsDowngradeRequiredSend(DowngradeStateBase state)
        {
            if(state == null)
                throw new ArgumentNullException("state");

            return (tls13Result, unit, context) =>
            {
                // Output messages are checked in order. The first one that makes a downgrade
                // required stops the loop and replaces the whole transition result with the error.
                foreach(var outputMessage in tls13Result.Value.OutputMessages)
                {
                    var handshakeMessage = outputMessage.HandshakeMessage;
                    // Pseudo messages never reach the state and cannot trigger a downgrade.
                    if(handshakeMessage.IsPseudoMessage)
                        continue;

                    if(checkDowngradeRequired(handshakeMessage, state))
                        return makeTls13DowngradeRequiredError<HandshakeTransitionResult>(state, context);
                }

                return TransformFuncResultPair.MakeResult(Unit.Default, tls13Result);
            };
        }

        private static bool checkDowngradeRequired(HandshakeMessageBase handshakeMessage, DowngradeStateBase state)
        {
            // Once the error exists, messages are no longer recorded and no second error is
            // raised.
            if(state.WasDowngradeErrorCreated)
                return false;

            // The message must be recorded before IsTlsDowngradeRequired is read, because the
            // required version is derived from the stored hellos.
            state.ProcessHandshakeMessage(handshakeMessage);
            return state.IsTlsDowngradeRequired;
        }

        private static TransformFuncResultPair<Unit, Tls13Result<TR>> makeTls13DowngradeRequiredError<TR>(
            DowngradeStateBase state, IDataFlowContext context)
        {
            // The state takes the last deserialized record from the request, so only a
            // ReceiveDataRequest can supply it.
            var receiveDataRequest = context.Request as ReceiveDataRequest;
            var tls13Error = state.MakeDoDownloadRequiredError(receiveDataRequest)
                .ToTls13Result<TR>();
            return TransformFuncResultPair.MakeResult(Unit.Default, tls13Error);
        }
    }
}
