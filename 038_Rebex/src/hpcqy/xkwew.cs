/*
 * Pairs two algorithm identifiers: key derivation (element 0, exposed as nhanx) and encryption
 * (element 1, exposed as ewoau). bmmah builds this pair when encrypting and reads it back in
 * plssi.
 */
using System.Security.Cryptography;
using hqnnz;

namespace hpcqy
{
	internal class xkwew : dlydf
	{
		private xipka keyDerivation;

		private xipka encryption;

		public xipka nhanx => keyDerivation;

		public xipka ewoau => encryption;

		public xkwew()
		{
		}

		public xkwew(xipka keyDerivationAlgorithm, xipka encryptionAlgorithm)
		{
			keyDerivation = keyDerivationAlgorithm;
			encryption = encryptionAlgorithm;
		}

		void dlydf.poftn(cewxo tagClass, bool primitive, int tag)
		{
			abptb.pfphs(cewxo.ebsdi, tagClass, primitive);
		}

		dlydf dlydf.tjeyz(cewxo tagClass, bool primitive, int tag)
		{
			switch (tag)
			{
			case 0:
				keyDerivation = new xipka();
				return keyDerivation;
			case 1:
				encryption = new xipka();
				return encryption;
			default:
				return null;
			}
		}

		void dlydf.nsbhq(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Both identifiers are required after parsing; either one missing throws
		/// CryptographicException.
		/// </summary>
		void dlydf.fjdts()
		{
			if (keyDerivation == null)
			{
				throw new CryptographicException(ay.bs(850));
			}
			if (encryption == null)
			{
				throw new CryptographicException(ay.bs(923));
			}
		}

		void dlydf.tnvvm(udand w)
		{
			// Writes key derivation before encryption, matching tags 0 and 1.
			w.xpwku(keyDerivation, encryption);
		}
	}
}
