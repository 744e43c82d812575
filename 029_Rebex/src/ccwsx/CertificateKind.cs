/*
 * Certificate formats; None is zero, so an unset field means no certificate.
 */
namespace ccwsx
{
	internal enum CertificateKind : int { None = 0, X509 = 1, RawPublicKey = 2, OpenPgp = 3 }
}
