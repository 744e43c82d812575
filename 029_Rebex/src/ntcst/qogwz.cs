/*
 * Public interface returning a TlsCertificateAcceptance from an abelj source, a name string and an
 * rdvpu.
 */
using System;
using System.Security;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
#nullable enable

namespace ntcst {
public interface qogwz 
{
global::Rebex.Net.TlsCertificateAcceptance nbhlu(global::ntcst.abelj source, System.String name, global::ntcst.rdvpu value);
}

}
