/*
 * Contract for certificate work in a handshake. It encodes a chain to rthcj entries and decodes it
 * back, creates and verifies signatures over byte data with a qncvh context, finds or selects a
 * chain by issuer names or signature schemes, checks scheme support, and validates a chain into a
 * TlsCertificateAcceptance.
 */
namespace swhhl {
internal interface ICertificateHandler : System.IDisposable {
	/// <summary>
	/// This overload also takes a CertificateUsage; the one on the next line leaves it out.
	/// </summary>
	urpyx<rthcj> EncodeChain(Rebex.Security.Certificates.CertificateChain chain, CertificateUsage usage);
	urpyx<rthcj> EncodeChain(Rebex.Security.Certificates.CertificateChain chain);
	bedwt CreateSignature(Rebex.Security.Certificates.Certificate certificate, System.Collections.Generic.IEnumerable<rjmyj> schemes, urpyx<byte> data, qncvh context);
	vmlce<Rebex.Security.Certificates.CertificateChain> DecodeChain(urpyx<rthcj> entries);
	bool VerifySignature(Rebex.Security.Certificates.Certificate certificate, urpyx<byte> data, rjmyj scheme, urpyx<byte> signature, qncvh context);
	vmlce<Rebex.Security.Certificates.CertificateChain> FindChain(urpyx<Rebex.Security.Certificates.DistinguishedName> issuers);
	/// <summary>
	/// The selection takes two scheme lists: the handshake signature schemes and the schemes
	/// allowed for certificates.
	/// </summary>
	vmlce<Rebex.Security.Certificates.CertificateChain> SelectChain(urpyx<Rebex.Security.Certificates.CertificateChain> chains, urpyx<rjmyj> schemes, urpyx<rjmyj> certificateSchemes);
	Rebex.Net.TlsCertificateAcceptance Validate(Rebex.Security.Certificates.CertificateChain chain, akusl options);
	bool IsSupported(rjmyj scheme);
	bool IsSupported(Rebex.Security.Certificates.CertificateChain chain, rjmyj scheme);
}
}
