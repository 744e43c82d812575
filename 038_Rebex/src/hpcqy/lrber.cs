/*
 * Represents an RSA public key as a modulus (element 0) and an exponent (element 1), built by
 * parsing or from RSAParameters and turned back into RSAParameters by fdknp.
 */
using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace hpcqy
{
	internal class lrber : dlydf
	{
		private bool exponentRead;

		private readonly dmaim modulus = new dmaim();

		private readonly dmaim exponent = new dmaim();

		public lrber()
		{
		}

		public lrber(RSAParameters rp)
		{
			modulus = new dmaim(rp.Modulus, writeReadOnly: false);
			exponent = new dmaim(rp.Exponent, writeReadOnly: false);
		}

		public RSAParameters fdknp()
		{
			return new RSAParameters
			{
				Modulus = dmaim.vtqbh(modulus.jkmyi),
				Exponent = dmaim.vtqbh(exponent.jkmyi)
			};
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
				return modulus;
			case 1:
				exponentRead = true;
				return exponent;
			default:
				return null;
			}
		}

		void dlydf.nsbhq(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// The exponent must have been reached; a structure that ends after the modulus throws.
		/// </summary>
		void dlydf.fjdts()
		{
			if (!exponentRead)
			{
				throw new CryptographicException(ay.bs(1020));
			}
		}

		/// <summary>
		/// Writes the modulus before the exponent, matching tags 0 and 1 in tjeyz.
		/// </summary>
		public void tnvvm(udand w)
		{
			w.xpwku(modulus, exponent);
		}
	}
}
