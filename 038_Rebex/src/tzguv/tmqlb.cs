// Written from its callers (the managed algorithms): the FIPS-only policy, random bytes, and the key/IV check before a
// transform. A managed implementation that is not FIPS-validated refuses to be created while the system allows FIPS
// algorithms only.
using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal static class tmqlb
	{
		internal static bool lcrtd => CryptoConfig.AllowOnlyFipsAlgorithms;

		internal static void rfycp(string name)
		{
			if (lcrtd)
			{
				throw new InvalidOperationException(string.Format("{0} is not part of the FIPS-validated algorithms.", name));
			}
		}

		internal static byte[] nlwfr(int n)
		{
			return RandomNumberGenerator.GetBytes(n);
		}

		// Checks the key and IV before a symmetric transform is made. keySize is the algorithm's own KeySize: the
		// key passed in decides, as its length is what is checked. ECB uses no IV, so a missing one is zeros.
		internal static void rnuba(ref byte[] key, ref byte[] iv, int keySize, int blockSize, CipherMode mode, KeySizes[] legalKeySizes)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			int bits = key.Length * 8;
			bool legal = false;
			foreach (KeySizes sizes in legalKeySizes)
			{
				if (bits >= sizes.MinSize && bits <= sizes.MaxSize
					&& (sizes.SkipSize == 0 ? bits == sizes.MinSize : (bits - sizes.MinSize) % sizes.SkipSize == 0))
				{
					legal = true;
					break;
				}
			}
			if (!legal)
			{
				throw new CryptographicException(string.Format("Specified key size ({0} bits) is not valid for this algorithm.", bits));
			}
			int blockBytes = blockSize >> 3;
			if (iv == null)
			{
				if (mode != CipherMode.ECB)
				{
					throw new ArgumentNullException("iv");
				}
				iv = new byte[blockBytes];
			}
			else if (iv.Length != blockBytes)
			{
				throw new CryptographicException("Specified initialization vector (IV) does not match the block size for this algorithm.");
			}
		}
	}
}
