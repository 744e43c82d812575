/*
 * Converts signatures between the caller's SignatureFormat and the layout used for the key's
 * algorithm, chosen by the key's algorithm id. veocb and ogojt handle the same four algorithms
 * with opposite conversions: veocb uses kremx and converts ML-DSA from Pkcs to Native, while ogojt
 * uses ftste and converts from Native to Pkcs. AdjustLength makes RSA signatures exactly the key's
 * byte length.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace tzguv
{
	internal static class ebtac
	{
		public static byte[] veocb(sqmbq key, byte[] sig, SignatureFormat sigFormat)
		{
			// Key bits rounded up to whole bytes, so 2047 bits gives (2047 + 7) / 8 = 256.
			int sigSize = (key.KeySize + 7) / 8;

			switch (key.qafgx)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				{
					sig = AdjustLength(sig, sigSize);
					if (sig == null) throw new CryptographicException("Unexpected signature size.");
					break;
				}
				case AsymmetricKeyAlgorithmId.DSA:
				{
					if (sigFormat != SignatureFormat.Raw)
						sig = lxjcn.kremx(sig, 20, sigFormat);
					break;
				}
				case AsymmetricKeyAlgorithmId.ECDsa:
				{
					if (sigFormat != SignatureFormat.Raw)
						sig = lxjcn.kremx(sig, sigSize, sigFormat);
					break;
				}
				case AsymmetricKeyAlgorithmId.MLDsa:
				{
					if (sigFormat == SignatureFormat.Native)
						sig = pzyft.zijrd(key, sig, SignatureFormat.Pkcs, SignatureFormat.Native);
					break;
				}
			}

			return sig;
		}

		public static byte[] ogojt(sqmbq key, byte[] sig, SignatureFormat sigFormat)
		{
			int sigSize = (key.KeySize + 7) / 8;

			switch (key.qafgx)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				{
					// Unlike veocb, a null from AdjustLength is returned to the caller rather than
					// thrown.
					sig = AdjustLength(sig, sigSize);
					break;
				}
				case AsymmetricKeyAlgorithmId.DSA:
				{
					if (sigFormat != SignatureFormat.Raw)
					{
						try
						{
							sig = lxjcn.ftste(sig, 20, sigFormat);
						}
						catch (CryptographicException)
						{
							// A failed conversion yields null instead of propagating the
							// exception.
							sig = null;
						}
					}
					break;
				}
				case AsymmetricKeyAlgorithmId.ECDsa:
				{
					if (sigFormat != SignatureFormat.Raw)
					{
						try
						{
							sig = lxjcn.ftste(sig, sigSize, sigFormat);
						}
						catch (CryptographicException)
						{
							sig = null;
						}
					}
					break;
				}
				case AsymmetricKeyAlgorithmId.MLDsa:
				{
					if (sigFormat == SignatureFormat.Native)
					{
						try
						{
							sig = pzyft.zijrd(key, sig, SignatureFormat.Native, SignatureFormat.Pkcs);
						}
						catch (CryptographicException)
						{
							sig = null;
						}
					}
					break;
				}
			}

			return sig;
		}

		static byte[] AdjustLength(byte[] sig, int sigSize)
		{
			// A 258-byte input with sigSize 256 gives 2, and both leading bytes must be zero or
			// null is returned.
			int paddingLength = sig.Length - sigSize;

			if (paddingLength > 0)
			{
				// verify that padding is zero and remove it
				for (int i = 0; i < paddingLength; i++)
					if (sig[i] != 0)
						return null;

				byte[] trimmedSig = new byte[sigSize];
				Array.Copy(sig, paddingLength, trimmedSig, 0, trimmedSig.Length);

				return trimmedSig;
			}
			if (paddingLength < 0)
			{
				// add padding
				byte[] paddedSig = new byte[sigSize];
				// A 254-byte input is copied at offset 2, leaving two leading zero bytes.
				Array.Copy(sig, 0, paddedSig, -paddingLength, sig.Length);

				return paddedSig;
			}

			return sig;
		}

		public static byte[] ckobl(byte[] sig, int sigSize, string message)
		{
			sig = AdjustLength(sig, sigSize);
			// Same check as the RSA path of veocb, but with a caller-supplied size and message.
			if (sig == null) throw new CryptographicException(message);
			return sig;
		}

		/// <summary>
		/// True only for the three listed OID strings and the three mldsa names; any other value
		/// gives false.
		/// </summary>
		public static bool urqdf(string hashAlgName) => hashAlgName switch
		{
			"2.16.840.1.101.3.4.3.17" or "2.16.840.1.101.3.4.3.18" or "2.16.840.1.101.3.4.3.19" or "mldsa44" or "mldsa65" or "mldsa87" => true,
			_ => false
		};
	}
}
