/*
 * Error codes reported when a certificate URI is parsed or a certificate is loaded. None is zero
 * and means success, and callers test for zero or None to detect failure.
 */
namespace Rebex.Security.Certificates
{
	public enum CertificateError
	{
		None = 0,

		Other = 1,

		UnparsableUri = 2,

		InvalidStoreLocation = 3,

		UriContainsNotAllowedParameters = 4,

		UriContainsDuplicateParameters = 5,

		CertificateNotFound = 6,

		KeyNotFound = 7,

		EmptyChain = 8,

		CerificateLoadFailed = 9,

		KeyLoadFailed = 10,

		NoPrivateKey = 11,

		CannotOpenStore = 12,

		CannotSearchInStore = 13,

		CannotBuildChain = 14,

		CertificateCorruptedOrUnsupported = 15,
	}
}
