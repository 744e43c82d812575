/*
 * Handshake driver: Start begins the handshake, ProcessMessage takes each message together with a
 * pndmn.vbsae context, GetState reports a HandshakeState, and Completion exposes the overall
 * result.
 */
namespace pndmn {
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;
    using Rebex.Net.Tls13;
    using Rebex.Net;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Rebex;
    internal interface IHandshakeDriver : pndmn.ntjwh , System.IDisposable   {
        pndmn.ghamn Completion { get;}
        pndmn.cyqgu<pndmn.HandshakeState> GetState();
        /// <summary>
        /// ITlsConnection declares this member with an identical signature.
        /// </summary>
        pndmn.cyqgu<pndmn.ddykj<Rebex.Net.TlsVersion>>NegotiateVersion( pndmn.gsxgi hello);
        pndmn.ghamn ProcessMessage( pndmn.ddykj<pndmn.IHandshakeMessage>message, pndmn.vbsae context);
        pndmn.ghamn Start();
    }
}
