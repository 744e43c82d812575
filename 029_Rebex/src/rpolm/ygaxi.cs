/*
 * Certificate chain services over Rebex CertificateChain, Certificate and DistinguishedName types.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace rpolm
{
    internal interface ygaxi : IDisposable
    {
        /// <summary>
        /// yymzp and xhuow both map a chain to rhvpr; yymzp also takes a qalhd mode.
        /// </summary>
        iqizc<rhvpr> yymzp(CertificateChain p0, qalhd p1);
        iqizc<rhvpr> xhuow(CertificateChain p0);
        /// <summary>
        /// zgpww and wsdss both take a certificate, ivpal, bytes and lcova; zgpww returns ornvp and
        /// wsdss returns bool.
        /// </summary>
        ornvp zgpww(Certificate p0, IEnumerable<ivpal> p1, iqizc<byte> p2, lcova p3);
        /// <summary>
        /// Several members return paukb&lt;CertificateChain&gt; from rhvpr items, names or
        /// candidate chains.
        /// </summary>
        paukb<CertificateChain> njbbl(iqizc<rhvpr> p0);
        bool wsdss(Certificate p0, iqizc<byte> p1, ivpal p2, iqizc<byte> p3, lcova p4);
        paukb<CertificateChain> praya(iqizc<DistinguishedName> p0);
        paukb<CertificateChain> gvhgb(iqizc<CertificateChain> p0, iqizc<ivpal> p1, iqizc<ivpal> p2);
        /// <summary>
        /// Returns TlsCertificateAcceptance for a chain and a vqlba.
        /// </summary>
        TlsCertificateAcceptance ttzzi(CertificateChain p0, vqlba p1);
        bool nuzki(ivpal p0);
        bool lutca(CertificateChain p0, ivpal p1);
    }
}
