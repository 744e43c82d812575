/*
 * Certificate roles; Any equals the Client and Server bits combined.
 */
namespace swhhl {
internal enum CertificateUsage {
	None = 0,
	Client = 1,
	Server = 2,
	Any = 3,
}
}
