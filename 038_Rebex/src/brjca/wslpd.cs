/*
 * Offers certificate extension helpers and a check that rewraps a platform-unsupported
 * CryptographicException.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace brjca
{
	internal static class wslpd
	{
		public static IntPtr dekly(this X509Certificate certificate)
		{
			return certificate.Handle;
		}

		public static byte[] zwskq(this X509Certificate2 certificate)
		{
			return certificate.IssuerName.RawData;
		}

		/// <summary>
		/// Returns true only when moguv.qfzyt is set, moguv.ziamc is not, and the inner
		/// PlatformNotSupportedException message passes one of the two text checks. The result is
		/// then a new exception that keeps that inner one. Otherwise the result is null and the
		/// return is false.
		/// </summary>
		internal static bool ejfaw(CryptographicException error, out Exception result)
		{
			PlatformNotSupportedException inner = error.InnerException as PlatformNotSupportedException;
			if (moguv.qfzyt && !moguv.ziamc && inner != null && inner.Message != null)
			{
				if (inner.Message.Contains(ay.bs(3527), StringComparison.Ordinal) || inner.Message.EndsWith(ay.bs(3529), StringComparison.Ordinal))
				{
					result = new CryptographicException(ay.bs(3379), error.InnerException);
					return true;
				}
			}
			result = null;
			return false;
		}
	}
}
