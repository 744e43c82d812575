/*
 * Certificate format kinds as integers; X509 is zero and thus the default.
 */
using xaaom;

namespace xaaom
{
	internal enum CertificateType : int
	{
		X509 = 0,
		OpenPgp = 1,
		RawPublicKey = 2,
		Ieee1609Dot2 = 3,
	}
}
