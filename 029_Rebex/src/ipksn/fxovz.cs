/*
 * Disposable certificate service built on CertificateChain and TlsSignatureScheme. It converts
 * chains to and from fouyj<osowf>, picks chains by distinguished names or by two scheme lists,
 * decides a TlsCertificateAcceptance for a chain, and tests a scheme on its own or together with a
 * chain.
 */
namespace ipksn
{
	internal interface fxovz : System.IDisposable
	{
		fouyj<osowf> hlbpq(Rebex.Security.Certificates.CertificateChain p0, bvolk p1);
		fouyj<osowf> kjoba(Rebex.Security.Certificates.CertificateChain p0);
		/// <summary>
		/// ajatr builds a kubfi from a certificate, candidate schemes, bytes and a qdjac endpoint;
		/// cbqlb takes the same kinds of input but with one fixed scheme and extra bytes, and
		/// returns a bool.
		/// </summary>
		kubfi ajatr(Rebex.Security.Certificates.Certificate p0, System.Collections.Generic.IEnumerable<TlsSignatureScheme> p1, fouyj<byte> p2, qdjac p3);
		amlje<Rebex.Security.Certificates.CertificateChain> vaaby(fouyj<osowf> p0);
		bool cbqlb(Rebex.Security.Certificates.Certificate p0, fouyj<byte> p1, TlsSignatureScheme p2, fouyj<byte> p3, qdjac p4);
		amlje<Rebex.Security.Certificates.CertificateChain> brmxh(fouyj<Rebex.Security.Certificates.DistinguishedName> p0);
		amlje<Rebex.Security.Certificates.CertificateChain> miuer(fouyj<Rebex.Security.Certificates.CertificateChain> p0, fouyj<TlsSignatureScheme> p1, fouyj<TlsSignatureScheme> p2);
		Rebex.Net.TlsCertificateAcceptance hestq(Rebex.Security.Certificates.CertificateChain p0, dwkrj p1);
		bool gkkcp(TlsSignatureScheme p0);
		bool onbwz(Rebex.Security.Certificates.CertificateChain p0, TlsSignatureScheme p1);
	}
}
