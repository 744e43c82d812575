// Written from its callers (vvfjp, nlgdm, uktdr): a certificate's keys, taken from the .NET certificate it was loaded with.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;

namespace przdo
{
	internal static partial class rdzlg
	{
		/// <summary>
		/// Returns the private key that goes with the certificate; with none, null, or an exception
		/// when throwIfMissing is set.
		/// </summary>
		internal static ltfaq oxqtz(vvfjp certificate, bool detach, bool throwIfMissing)
		{
			ltfaq key = FindPrivateKey(certificate);
			if (key == null && throwIfMissing)
			{
				throw new CryptographicException("The certificate has no private key.");
			}
			return key;
		}

		internal static ltfaq nlzpe(vvfjp certificate, bool searchStores, bool throwIfMissing, out bool found)
		{
			ltfaq key = oxqtz(certificate, false, throwIfMissing);
			found = key != null;
			return key;
		}

		/// <summary>
		/// Returns the certificate's public key.
		/// </summary>
		internal static ltfaq ubfwb(vvfjp certificate)
		{
			ltfaq key = new ltfaq();
			key.agwce(certificate.deegy());
			return key;
		}

		/// <summary>
		/// PFX export of a key in a CryptoAPI container (only where oadlc.zsaro holds, which it never
		/// does here).
		/// </summary>
		internal static byte[] xelyi(vvfjp certificate, CspParameters parameters, string password)
		{
			throw new PlatformNotSupportedException();
		}

		/// <summary>
		/// PFX export through the CryptoAPI store (only where oadlc.zsaro holds, which it never does
		/// here).
		/// </summary>
		internal static byte[] jxqkj(vvfjp certificate, bbaen privateKey, string password)
		{
			throw new PlatformNotSupportedException();
		}

		/// <summary>
		/// Binds a private key to the certificate in the CryptoAPI store (only where oadlc.zsaro
		/// holds, which it never does here).
		/// </summary>
		internal static void hdkkk(vvfjp certificate, bbaen privateKey, bool firstFlag, bool secondFlag, bool thirdFlag)
		{
			throw new PlatformNotSupportedException();
		}

		private static ltfaq FindPrivateKey(vvfjp certificate)
		{
			X509Certificate2 native = certificate.xplbr();
			if (native == null || !native.HasPrivateKey)
			{
				return null;
			}
			AsymmetricAlgorithm algorithm;
			switch (certificate.voalp)
			{
				case KeyAlgorithm.RSA:
					algorithm = native.GetRSAPrivateKey();
					break;
				case KeyAlgorithm.DSA:
					algorithm = native.GetDSAPrivateKey();
					break;
				case KeyAlgorithm.ECDsa:
					algorithm = native.GetECDsaPrivateKey();
					break;
				default:
					return null;
			}
			return algorithm == null ? null : ltfaq.onyyy(algorithm, true);
		}
	}
}
