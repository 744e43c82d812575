/*
 * Describes a disposable certificate service over Rebex types. It converts between
 * CertificateChain and lxcxn sequences, finds chains from distinguished names or from candidate
 * chains with two mthjv lists, checks signatures that are keyed by an mthjv, and decides a
 * TlsCertificateAcceptance for a chain.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal interface lwskb : global::System.IDisposable
    {

        zuogi<lxcxn> uewlm(global::Rebex.Security.Certificates.CertificateChain p0, ryncn p1);
        zuogi<lxcxn> aeyxe(global::Rebex.Security.Certificates.CertificateChain p0);

        nynfm xhotu(global::Rebex.Security.Certificates.Certificate p0, global::System.Collections.Generic.IEnumerable<mthjv> p1, zuogi<global::System.Byte> p2, azlqt p3);

        ueabr<global::Rebex.Security.Certificates.CertificateChain> hobil(zuogi<lxcxn> p0);
        
        /// <summary>
        /// Returns only a Boolean, so a caller learns the outcome but gets no reason for it.
        /// </summary>
        global::System.Boolean ciiuo(global::Rebex.Security.Certificates.Certificate salient, zuogi<global::System.Byte> p1, mthjv p2, zuogi<global::System.Byte> signature, azlqt params1);

        ueabr<global::Rebex.Security.Certificates.CertificateChain> gjeyq(zuogi<global::Rebex.Security.Certificates.DistinguishedName> p0);

        ueabr<global::Rebex.Security.Certificates.CertificateChain> ffqxe(zuogi<global::Rebex.Security.Certificates.CertificateChain> p0, zuogi<mthjv> p1, zuogi<mthjv> p2);

        /// <summary>
        /// This is where a chain and an itzun yield the library's own TlsCertificateAcceptance
        /// value rather than a local type.
        /// </summary>
        global::Rebex.Net.TlsCertificateAcceptance uojkg(global::Rebex.Security.Certificates.CertificateChain p0, itzun p1);
        global::System.Boolean hytju(mthjv p0);
        global::System.Boolean yruiu(global::Rebex.Security.Certificates.CertificateChain p0, mthjv p1);
    }
}
