/*
 * Handles certificates for the handshake: it encodes a chain into entries to send and decodes
 * received entries back into a chain. It signs data with one of the offered signature schemes and
 * verifies a peer's signature over data. It also finds a chain from acceptable issuer names,
 * selects one from candidates given the allowed handshake and certificate schemes, and validates a
 * chain. It is disposable, so its owner must dispose it.
 */
using System.Collections.Generic;

namespace njybm {
	internal interface ICertificateHandler : System.IDisposable {
		uvyyl<hmhbl> EncodeChain(Rebex.Security.Certificates.CertificateChain chain, vcvio options);
		uvyyl<hmhbl> EncodeChain(Rebex.Security.Certificates.CertificateChain chain);
		pnbbr Sign(Rebex.Security.Certificates.Certificate certificate, System.Collections.Generic.IEnumerable<mxsod> schemes, uvyyl<System.Byte> data, oqwpm context);
		zmsvz<Rebex.Security.Certificates.CertificateChain> DecodeChain(uvyyl<hmhbl> entries);
		bool VerifySignature(Rebex.Security.Certificates.Certificate certificate, uvyyl<System.Byte> data, mxsod scheme, uvyyl<System.Byte> signature, oqwpm context);
		zmsvz<Rebex.Security.Certificates.CertificateChain> FindCertificate(uvyyl<Rebex.Security.Certificates.DistinguishedName> issuers);
		zmsvz<Rebex.Security.Certificates.CertificateChain> SelectCertificate(uvyyl<Rebex.Security.Certificates.CertificateChain> chains, uvyyl<mxsod> schemes, uvyyl<mxsod> certificateSchemes);
		Rebex.Net.TlsCertificateAcceptance ValidateCertificate(Rebex.Security.Certificates.CertificateChain chain, zppsa context);
		bool IsSignatureSchemeSupported(mxsod scheme);
		bool SupportsSignatureScheme(Rebex.Security.Certificates.CertificateChain chain, mxsod scheme);
	}
}
