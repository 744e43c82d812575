/*
 * Extension helpers that expose an X509 certificate's native handle and the encoded bytes of its
 * issuer distinguished name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
namespace ysbfw
{
	internal static class CertificateExtensions
	{
		[SecuritySafeCritical]
		public static IntPtr GetHandle(this X509Certificate certificate)
		{
			return certificate.Handle;
		}
		public static byte[] GetIssuerRawData(this X509Certificate2 certificate)
		{
			return certificate.IssuerName.RawData;
		}
	}
}
