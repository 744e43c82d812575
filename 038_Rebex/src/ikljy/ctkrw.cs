/*
 * Extension helpers over .NET certificate types, plus two platform workarounds driven by pfpzm
 * flags. vvjwf replaces one kind of CryptographicException with another message. lcovx builds an
 * X509Chain and turns some platform-specific failures into a null result instead of an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ikljy
{
	internal static class ctkrw
	{
		public static IntPtr szbkb(this X509Certificate certificate)
		{
			return certificate.Handle;
		}

		public static byte[] xxtxa(this X509Certificate2 certificate)
		{
			return certificate.IssuerName.RawData;
		}

		internal static bool vvjwf(CryptographicException error, out Exception translated)
		{
			PlatformNotSupportedException inner = error.InnerException as PlatformNotSupportedException;
			// Matches only when the first pfpzm flag is set, the second is not, and the inner
			// PlatformNotSupportedException message contains or ends with one of two fixed texts;
			// the inner exception is kept on the replacement.
			if (pfpzm.dziqs && !pfpzm.nzgij && inner != null && inner.Message != null
				&& (inner.Message.Contains(bc.cg(1006), StringComparison.Ordinal) || inner.Message.EndsWith(bc.cg(996), StringComparison.Ordinal)))
			{
				translated = new CryptographicException(bc.cg(994), error.InnerException);
				return true;
			}
			translated = null;
			return false;
		}

		private static bool HasKeyAlgorithm(sjqwy certificate, Rebex.Security.Certificates.KeyAlgorithm algorithm)
		{
			return certificate.iltmf == algorithm || certificate.qqssi() == algorithm;
		}

		internal static bool? lcovx(X509Chain chain, sjqwy certificate)
		{
			try
			{
				try
				{
					return chain.Build(certificate.mdhpg());
				}
				catch (NullReferenceException)
				{
					if (!pfpzm.kcumr)
					{
						throw;
					}
					X509Store x509Store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
					try
					{
						x509Store.Open(OpenFlags.ReadWrite);
					}
					finally
					{
						x509Store.Close();
					}
					return chain.Build(certificate.mdhpg());
				}
			}
			catch (Exception ex)
			{
				if (pfpzm.kcumr)
				{
					if (!ikljy.ctkrw.HasKeyAlgorithm(certificate, Rebex.Security.Certificates.KeyAlgorithm.ECDsa) && !ikljy.ctkrw.HasKeyAlgorithm(certificate, Rebex.Security.Certificates.KeyAlgorithm.ED25519))
					{
						throw;
					}
					if (!(ex is NotSupportedException) && !ex.Message.Contains(bc.cg(942), StringComparison.Ordinal) && !(ex is ArgumentException))
					{
						throw;
					}
					return null;
				}
				if (pfpzm.jalzu)
				{
					if (!ikljy.ctkrw.HasKeyAlgorithm(certificate, Rebex.Security.Certificates.KeyAlgorithm.ECDsa) && !ikljy.ctkrw.HasKeyAlgorithm(certificate, Rebex.Security.Certificates.KeyAlgorithm.ED25519))
					{
						throw;
					}
					int hresult = yqfcw.nmfld(ex);
					if (hresult != -2146893816 && hresult != -2146233087)
					{
						throw;
					}
					return null;
				}
				if (pfpzm.hzzap())
				{
					if (!(ex is CryptographicException))
					{
						throw;
					}
					return null;
				}
				if (!pfpzm.ktprr || !pfpzm.wnuic || certificate.iltmf != Rebex.Security.Certificates.KeyAlgorithm.DSA)
				{
					throw;
				}
				return null;
			}
		}
	}
}
