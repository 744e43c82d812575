/*
 * Handles a handshake message that has not fully arrived. CanAcceptHandshakeMessageFunc lets
 * through only results holding the empty pseudo-message type. The transform then reuses the
 * context's current receive request: it sets the minimum byte count from the header's content
 * length and returns that same request as a TLS 1.3 result, paired with a Unit output.
 */
using System;
using Rebex.Net.DataFlow;
using Rebex.Net.Misc;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
  /// <summary>
  /// This node receives an incomplete handshake message.
  /// It sets the number of bytes the message still requires and enqueues new request to receive more data.
  /// </summary>
  internal static class ReceiveMoreDataNode
  {
    public static Func<HandshakeMessageBase, Unit, IDataFlowContext, TransformFuncResultPair<Unit, Tls13Result<ReceiveDataRequest>>> 
      InitReceiveMoreDataForHandshakeFunc()
    {
      return (message, _, context) =>
             {
               // Relies on the context's current request being a ReceiveDataRequest; that object
               // is updated and returned rather than a new one being built.
               var receiveDataRequest = context.Request as ReceiveDataRequest;
               UInt24 reqBytes = message.Header.ContentLength;
               // For example, a header content length of 300 sets MinRequiredBytes to 300.
               receiveDataRequest.MinRequiredBytes = (int) reqBytes;
               return enqueueRequest(receiveDataRequest, context);
             };
    }

    /// <summary>
    /// Rejects results without a value and any message type other than the empty pseudo-message.
    /// </summary>
    public static bool CanAcceptHandshakeMessageFunc(Tls13Result<HandshakeMessageBase> tls13Result,
                                                     IDataFlowContext dataFlowContext)
    {
      return tls13Result.HasValue && isEmptyHandshakeMessage(tls13Result.Value);
    }

    private static TransformFuncResultPair<Unit, Tls13Result<ReceiveDataRequest>> enqueueRequest(ReceiveDataRequest receiveDataRequest, IDataFlowContext context)
    {
      // The first item of the pair is Unit, so only the wrapped request carries data onward.
      Tls13Result<ReceiveDataRequest> actualResult = receiveDataRequest.ToTls13Result();
      return TransformFuncResultPair.MakeResult(Unit.Default, actualResult);
    }
   
    private static bool isEmptyHandshakeMessage(HandshakeMessageBase message)
    {
      return message.Header.MessageType == HandshakeMessageType.EmptyPseudoMessage;
    }
  }
}
