/*
 * Extension and helper methods around framework certificate types. They cover handle and
 * issuer-bytes accessors, a mapping of one platform error to a clearer exception, and a chain
 * build. For certain key algorithms, that build returns null instead of throwing when a known
 * platform-specific failure occurs.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Rebex.Security.Certificates;

namespace tzguv
{
	internal static class wrumr
	{
		public static nint jgyem(this X509Certificate certificate)
		{
			return certificate.Handle;
		}

		public static byte[] uukbh(this X509Certificate2 certificate)
		{
			return certificate.IssuerName.RawData;
		}

		internal static bool aniej(CryptographicException error, out Exception exception)
		{
			// Applies only when rdqlq is set and gquab is not, and when the inner
			// PlatformNotSupportedException message names RC2 as shown; the original inner
			// exception is kept.
			if (ucicw.rdqlq && !ucicw.gquab && error.InnerException is PlatformNotSupportedException { Message: var message } && message != null && (message.Contains("'RC2'", StringComparison.Ordinal) || message.EndsWith(", RC2", StringComparison.Ordinal)))
			{
				exception = new CryptographicException("LoadPfx does not support RC2 encryption on Android.", error.InnerException);
				return true;
			}
			exception = null;
			return false;
		}

		private static bool HasAlgorithm(nlvws certificate, KeyAlgorithm algorithm)
		{
			// True when either ctpuu or gqhhh() reports the algorithm.
			if (certificate.ctpuu != algorithm)
			{
				return certificate.gqhhh() == algorithm;
			}
			return true;
		}

		internal static bool? uwiyb(X509Chain chain, nlvws certificate)
		{
			try
			{
				try
				{
					return chain.Build(certificate.zqfzw());
				}
				catch (NullReferenceException)
				{
					if (!ucicw.vqrbc)
					{
						throw;
					}
					// Only when vqrbc is set: opens and closes the current-user
					// CertificateAuthority store, then retries the build once; a failure of the
					// retry reaches the outer handler.
					X509Store x509Store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
					try
					{
						x509Store.Open(OpenFlags.ReadWrite);
					}
					finally
					{
						x509Store.Close();
					}
					return chain.Build(certificate.zqfzw());
				}
			}
			catch (Exception ex)
			{
				// The branches are exclusive, so only the first platform flag that is set decides
				// which failures yield null; anything else is rethrown unchanged.
				if (ucicw.vqrbc)
				{
					if ((HasAlgorithm(certificate, KeyAlgorithm.ECDsa) || HasAlgorithm(certificate, KeyAlgorithm.MLDsa) || HasAlgorithm(certificate, KeyAlgorithm.ED25519)) && (ex is NotSupportedException || ex.Message.Contains("MonoBtlsX509.GetPublicKeyParameters", StringComparison.Ordinal) || ex is ArgumentException))
					{
						return null;
					}
				}
				else if (ucicw.iqzfg)
				{
					if (HasAlgorithm(certificate, KeyAlgorithm.ECDsa) || HasAlgorithm(certificate, KeyAlgorithm.MLDsa) || HasAlgorithm(certificate, KeyAlgorithm.ED25519))
					{
						int num = sokcc.wwlan(ex);
						if (num == -2146893816 || num == -2146233087)
						{
							return null;
						}
					}
				}
				else if (ucicw.pqyae())
				{
					if (ex is CryptographicException)
					{
						return null;
					}
				}
				else if (ucicw.phozm && ucicw.dwhav)
				{
					// DSA is checked only through ctpuu, and matches for any exception type.
					if (certificate.ctpuu == KeyAlgorithm.DSA)
					{
						return null;
					}
					if (HasAlgorithm(certificate, KeyAlgorithm.MLDsa) && ex is CryptographicException)
					{
						return null;
					}
				}
				throw;
			}
		}
	}
}
