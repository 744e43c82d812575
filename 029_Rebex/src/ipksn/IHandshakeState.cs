/*
 * Mutable handshake state: negotiated protocol, cipher, sessions and current session, server name,
 * session ID, record size and nullable early-data limits, plus CanResume and IsValid checks.
 */
namespace ipksn {
internal interface IHandshakeState {
    amlje<plaiu> NegotiatedProtocol { get; set; }
    amlje<Rebex.Net.TlsCipher> Cipher { get; set; }
    pjqwc<jndbj> Sessions { get; }
    jndbj CurrentSession { get; set; }
    bool IsResumption { get; }
    string ServerName { get; set; }
    fouyj<byte> SessionId { get; set; }
    int RecordSizeLimit { get; set; }
    int? MaxEarlyDataSize { get; set; }
    bool CanResume();
    bool IsValid();
}
}
