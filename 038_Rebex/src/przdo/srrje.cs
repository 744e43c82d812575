/*
 * Factory for RSA keys backed by aaeco. ishgx accepts only RSA names with sizes from 512 to 4096
 * bits in steps of 64, fgemb turns ltojo key data into an aaeco, and the other creation members
 * throw NotSupportedException.
 */
using System;
using System.Runtime.Versioning;
using Rebex.Security.Cryptography;

namespace przdo
{
	[SupportedOSPlatform("windows")]
	internal class srrje : itggd
	{
		private srrje() { }

		public static itggd ishgx(string algorithm)
		{
			AsymmetricKeyAlgorithmId algorithmId;
			int keySize;
			bool parsed = jhege.vjutg(algorithm, out algorithmId, out keySize);
			if (!parsed)
			{
				// Invalid algorithm name
				return null;
			}

			if (algorithmId != AsymmetricKeyAlgorithmId.RSA)
			{
				return null;
			}

			// For example, 1000 & 63 is 40, so it is rejected, while 2048 & 63 is 0 and passes.
			if ((keySize & 63) != 0 || keySize < 512 || keySize > 4096)
			{
				return null;
			}

			return new srrje();
		}

		public ehhym fnzri()
		{
			throw new NotSupportedException();
		}

		public ehhym beycr(bbaen keyData)
		{
			throw new NotSupportedException();
		}

		public ehhym fgemb(ltojo keyData)
		{
			if (keyData == null)
				throw new ArgumentNullException(bg.ck(9709));

			if (keyData.esrhh.ejffg() != 0)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(8710));
			}
			return aaeco.dmyfe(keyData);
		}
	}
}
