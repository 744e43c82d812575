/*
 * TLS session options for a connection: versions, ciphers, server name, session id, record size
 * and timeout, together with the current session and the checks for resuming it.
 */
namespace pndmn {
    using Rebex.Net;
    internal interface ITlsSessionOptions {
        pndmn.etdyi<pndmn.vlyyx> Versions { get; set; }
        pndmn.etdyi<Rebex.Net.TlsCipher>Ciphers { get; set; }
        pndmn.bkmsh<pndmn.nqzbp> Sessions { get;}
        pndmn.nqzbp CurrentSession { get; set; }
        bool IsResumed { get;}
        string ServerName { get; set; }
        pndmn.atwaw<byte> SessionId { get; set; }
        int RecordSize { get; set; }
        int? Timeout { get; set; }
        bool CanResume();
        bool HasSession();
    }
}
