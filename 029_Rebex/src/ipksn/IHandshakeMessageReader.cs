using System;
using Rebex.Net;
using Rebex.Net.Tls13;
namespace ipksn {
/// <summary>
/// Handshake message reader that exposes the type and length of the current message.
/// </summary>
internal interface IHandshakeMessageReader : phxok {
    /// <summary>
    /// Reading Handshake Type.
    /// </summary>
    acndl HandshakeType { get; }
    /// <summary>
    /// Length of the message body in bytes, as read from the handshake header.
    /// </summary>
    int MessageLength { get; }
}
}
