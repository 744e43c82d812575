/*
 * A TLS connection with the same six base interfaces as ISecureStream plus pndmn.vzocl. It adds
 * record size, the inner stream, handshake state, version negotiation and renegotiation.
 */
namespace pndmn {
    using Rebex.Net;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;
    using Rebex.Net.Tls13;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Rebex;
    internal interface ITlsConnection : pndmn.veczw , pndmn.kekcu , pndmn.rfgpv , System.IDisposable ,pndmn.ntjwh , pndmn.dkxis ,pndmn.vzocl   {
        int RecordSize { get;}
        pndmn.veczw InnerStream { get;}
        pndmn.ghamn Completion { get;}
        pndmn.cyqgu<pndmn.HandshakeState> State { get;}
        pndmn.cyqgu<pndmn.ddykj<Rebex.Net.TlsVersion>>NegotiateVersion( pndmn.gsxgi hello);
        pndmn.ghamn Renegotiate();
    }
}
