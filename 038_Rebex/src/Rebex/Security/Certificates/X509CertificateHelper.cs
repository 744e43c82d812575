/*
 * Extension methods that expose an X509Certificate's native handle and an X509Certificate2's
 * issuer name as raw encoded bytes.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
	internal static class X509CertificateHelper
	{
		[SecuritySafeCritical]
		public static IntPtr GetHandle(this X509Certificate certificate)
		{
			return certificate.Handle;
		}

		public static byte[] GetRawIssuer(this X509Certificate2 certificate)
		{
			return certificate.IssuerName.RawData;
		}
	}
}
