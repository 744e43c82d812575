/*
 * Checks a btcor chain against a common name and options, returning the outcome.
 */
namespace ollck;

public interface ICertificateVerifier
{
	CertificateVerificationResult Verify(btcor chain, string commonName, fhmgb options);
}
