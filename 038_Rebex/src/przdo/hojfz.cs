// Written from its callers (vvfjp, ltojo): the ASN.1 RSAPublicKey, a sequence of the modulus and the public exponent.
using System.Security.Cryptography;

namespace przdo
{
	internal class hojfz : xhzls
	{
		private henaf modulus;

		private henaf exponent;

		public hojfz()
		{
		}

		public hojfz(RSAParameters parameters)
		{
			modulus = new henaf(parameters.Modulus, false);
			exponent = new henaf(parameters.Exponent, false);
		}

		/// <summary>
		/// Returns the public key (unsigned big-endian modulus and exponent).
		/// </summary>
		public RSAParameters qjmkj()
		{
			return new RSAParameters
			{
				Modulus = henaf.khres(modulus.ihtaf),
				Exponent = henaf.khres(exponent.ihtaf)
			};
		}

		void xhzls.egoam(ydwri type, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, type, isConstructed);
		}

		xhzls xhzls.rledk(ydwri type, bool isConstructed, int index)
		{
			switch (index)
			{
				case 0:
					modulus = new henaf();
					return modulus;
				case 1:
					exponent = new henaf();
					return exponent;
				default:
					return null;
			}
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
		}

		void xhzls.xshbp(qiytt writer)
		{
			writer.upmga(new xhzls[] { modulus, exponent });
		}
	}
}
