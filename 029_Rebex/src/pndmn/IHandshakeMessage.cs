/*
 * A handshake message presented as a header, body, extensions, raw bytes and a fragment list, plus
 * an encrypted flag. It is also an IMessageSink.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    using System.Collections.Generic;
    internal interface IHandshakeMessage : pndmn.IMessageSink {
        pndmn.wgivw Header { get;}
        pndmn.uvwdy Body { get;}
        pndmn.idyqc Extensions { get;}
        bool IsEncrypted { get;}
        pndmn.atwaw<byte> RawData { get;}
        System.Collections.Generic.List<pndmn.nnoyo> Fragments { get;}
    }
}
