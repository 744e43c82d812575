/*
 * Extension helpers for certificates that return the native handle or the encoded issuer name
 * bytes, and that turn certain platform-unsupported failures into a new CryptographicException.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace krqyc
{
    internal static class dwdvn
    {
        public static IntPtr xftxa(this X509Certificate certificate)
        {
            return certificate.Handle;
        }

        public static byte[] twhov(this X509Certificate2 certificate)
        {
            return certificate.IssuerName.RawData;
        }

        /// <summary>
        /// Returns true only when iofyc.wszlu is set, iofyc.sdnkx is not, and the inner
        /// PlatformNotSupportedException message contains or ends with one of two fixed texts; the
        /// new error keeps that inner exception. Otherwise error is null.
        /// </summary>
        internal static bool gkhwf(CryptographicException exception, out Exception error)
        {
            PlatformNotSupportedException ex = exception.InnerException as PlatformNotSupportedException;
            if (iofyc.wszlu && !iofyc.sdnkx)
            {
                if (ex != null && ex.Message != null && (ex.Message.Contains(aw.bq(733), StringComparison.Ordinal) || ex.Message.EndsWith(aw.bq(727), StringComparison.Ordinal)))
                {
                    error = new CryptographicException(aw.bq(721), exception.InnerException);
                    return true;
                }
            }
            error = null;
            return false;
        }
    }
}
