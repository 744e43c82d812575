/*
 * Wraps X509Chain.Build for a Rebex certificate and uses the platform flags in jxcpi to decide
 * which build failures become a null result instead of an exception. On a NullReferenceException,
 * TryBuildChain may retry once after touching the current user's intermediate CA store. Some
 * errors are then tolerated, but only for ECDSA, ML-DSA and Ed25519 keys.
 */
namespace swhhl
{
	using System;
	using System.Security;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.Permissions;

	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;

	[nrxir]
	internal static class CertificateChainHelper {
		[nrxir]
		[SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
		public static nint GetHandle(X509Certificate certificate) => certificate.Handle;

		[nrxir]
		public static byte[] GetIssuerRawData(X509Certificate2 certificate) => certificate.IssuerName.RawData;
		/// <summary>
		/// True if either the certificate's KeyAlgorithm or the value from ddoqy equals the given
		/// algorithm.
		/// </summary>
		private static bool UsesKeyAlgorithm(Certificate certificate, KeyAlgorithm algorithm) => (
				((certificate.KeyAlgorithm == algorithm)
				||
				(certificate.ddoqy() == algorithm)));

		/// <summary>
		/// Returns Build's result, or null when the failure is one that the current platform branch
		/// accepts; any other exception is rethrown.
		/// </summary>
		internal static bool? TryBuildChain(X509Chain chain, Certificate certificate)
		{
			try {
				try {
					return chain.Build(certificate.qxrrk());
				} catch (NullReferenceException) {
					if (jxcpi.cfhjp) {
						var store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
						try {
							// The store is opened and closed before the second Build attempt; if
							// that attempt fails, the outer handler receives its exception.
							store.Open(OpenFlags.ReadWrite);
						}
						finally {
							store.Close();
						}
						return chain.Build(certificate.qxrrk());
					}
					else {
						throw;
					}
				}
			} catch (Exception ex) {
				if (jxcpi.cfhjp) {
					if (UsesKeyAlgorithm(certificate, KeyAlgorithm.ECDsa)
						|| UsesKeyAlgorithm(certificate, KeyAlgorithm.MLDsa)
						|| UsesKeyAlgorithm(certificate, KeyAlgorithm.ED25519)) {
						if ((ex is NotSupportedException)
							|| (ex.Message == "MonoBtlsX509.GetPublicKeyParameters")
							|| (ex is ArgumentException)) {
							return null;
						}
					}
				}
				else if (jxcpi.fwffx) {
					if (UsesKeyAlgorithm(certificate, KeyAlgorithm.ECDsa)
						|| UsesKeyAlgorithm(certificate, KeyAlgorithm.MLDsa)
						|| UsesKeyAlgorithm(certificate, KeyAlgorithm.ED25519)) {
						var lhr = lvwox.bdrkx(ex);
						if ((lhr == -2146893816) || (lhr == -2146233087)) {
							return null;
						}
					}
				}
				else {
					if (jxcpi.cizut()) {
						if (ex is System.Security.Cryptography.CryptographicException) {
							return null;
						}
					}
				}
				throw;
			}
		}
	}
}
