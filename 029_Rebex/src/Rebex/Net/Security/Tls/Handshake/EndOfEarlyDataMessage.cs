/*
 * Represents the EndOfEarlyData handshake message, which has an empty body, so its content length
 * is always zero. A parsed header is accepted only if its type matches. A null header lets the
 * base class build one from type and length.
 */
using System;

namespace Rebex.Net.Security.Tls.Handshake;

/// <summary>
/// Represents an EndOfEarlyData message.
/// </summary>
internal class EndOfEarlyDataMessage : HandshakeMessage {

    public EndOfEarlyDataMessage(MessageHeader header) : base(header) {
        if (header != null && header.MessageType != HandshakeMessageType.EndOfEarlyData) {
            throw new ArgumentException("Invalid message type in header.");
        }
    }

    public EndOfEarlyDataMessage() : this((MessageHeader)null) {
    }

    public override string GetName() {
        AssertNotDisposed();
        return "EndOfEarlyData";
    }

    protected override int GetContentLength() => 0;

    protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.EndOfEarlyData;

    protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process(this);
}
