/*
 * Adds extension shortcuts for a certificate's handle and raw issuer name, plus a helper that
 * rewraps one kind of platform error as a new CryptographicException.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;

namespace srzqn
{
	internal static class CryptoHelpers
	{
		public static IntPtr GetHandle(this X509Certificate certificate) => certificate.Handle;
        public static byte[] GetIssuerNameRawData(this X509Certificate2 certificate) => certificate.IssuerName.RawData;
		internal static bool TryTranslatePlatformError(CryptographicException error, out Exception translated)
		{
			PlatformNotSupportedException inner = error.InnerException as PlatformNotSupportedException;
			// Translation happens only when both fbehr flags are in the required state and the
			// inner exception is a PlatformNotSupportedException that has a message. The new
			// exception keeps that inner exception. In every other case translated is null and
			// false is returned.
			if (fbehr.qddbq && !fbehr.ugnky && inner != null && inner.Message != null)
			{
				if (inner.Message.Contains(az.br(367), StringComparison.Ordinal) ||
					inner.Message.EndsWith(az.br(361), StringComparison.Ordinal))
				{
					translated = new CryptographicException(az.br(371), error.InnerException);
					return true;
				}
			}

			translated = null;
			return false;
		}
	}
}
