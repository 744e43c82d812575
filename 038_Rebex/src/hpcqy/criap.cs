/*
 * Represents an RSA private key as nine integer fields, plus otherPrimes when parsing reaches
 * element 9. The fields are filled by parsing through tjeyz, from RSAParameters, or from two
 * readers of length-prefixed blocks holding the public and private parts. The constructors that
 * take RSAParameters or readers can compute exponent1 and exponent2 from D, P and Q. nybjz turns
 * the fields back into RSAParameters with lengths tied to the modulus size. tnvvm writes them in
 * element order, adding otherPrimes only when it was parsed.
 */
using System.IO;
using System.Security.Cryptography;
using hqnnz;

namespace hpcqy
{
	internal class criap : dlydf
	{
		private readonly dmaim version;

		private readonly dmaim modulus;

		private readonly dmaim publicExponent;

		private readonly dmaim privateExponent;

		private readonly dmaim prime1;

		private readonly dmaim prime2;

		private readonly dmaim exponent1;

		private readonly dmaim exponent2;

		private readonly dmaim coefficient;

		private hzqdh otherPrimes;

		private bool coefficientRead;

		public criap()
		{
			version = new dmaim();
			modulus = new dmaim();
			publicExponent = new dmaim();
			privateExponent = new dmaim();
			prime1 = new dmaim();
			prime2 = new dmaim();
			exponent1 = new dmaim();
			exponent2 = new dmaim();
			coefficient = new dmaim();
		}

		public criap(RSAParameters rp)
		{
			version = new dmaim(0);
			modulus = new dmaim(rp.Modulus, writeReadOnly: false);
			publicExponent = new dmaim(rp.Exponent, writeReadOnly: false);
			privateExponent = new dmaim(rp.D, writeReadOnly: false);
			prime1 = new dmaim(rp.P, writeReadOnly: false);
			prime2 = new dmaim(rp.Q, writeReadOnly: false);
			// When DP or DQ is missing, both are derived from D with yapke against P−1 and Q−1,
			// then turned back into bytes by olxyx. InverseQ is always taken as given.
			if (rp.DP == null || rp.DQ == null)
			{
				slflm pMinusOne = slflm.mpixm(rp.P) - (slflm)1;
				slflm qMinusOne = slflm.mpixm(rp.Q) - (slflm)1;
				slflm d = slflm.mpixm(rp.D);
				slflm dp = d.yapke(pMinusOne);
				slflm dq = d.yapke(qMinusOne);
				exponent1 = new dmaim(dp.olxyx(reverse: false), writeReadOnly: false);
				exponent2 = new dmaim(dq.olxyx(reverse: false), writeReadOnly: false);
			}
			else
			{
				exponent1 = new dmaim(rp.DP, writeReadOnly: false);
				exponent2 = new dmaim(rp.DQ, writeReadOnly: false);
			}
			coefficient = new dmaim(rp.InverseQ, writeReadOnly: false);
		}

		internal criap(BinaryReader publicKey, BinaryReader privateKey)
		{
			// The public reader must start with a 7-byte key-type block equal to ay.bs(12244);
			// anything else throws before further reads.
			byte[] keyType = sajkv.uyrro(publicKey);
			if (keyType.Length != 7 || dyxcl.sbpba.GetString(keyType, 0, keyType.Length) != ay.bs(12244))
			{
				throw new CryptographicException(ay.bs(940));
			}
			// The block order is fixed: exponent then modulus from the public reader, then D, P, Q
			// and InverseQ from the private reader.
			byte[] exponentValue = sajkv.uyrro(publicKey);
			byte[] modulusValue = sajkv.uyrro(publicKey);
			byte[] dValue = sajkv.uyrro(privateKey);
			byte[] pValue = sajkv.uyrro(privateKey);
			byte[] qValue = sajkv.uyrro(privateKey);
			byte[] inverseQValue = sajkv.uyrro(privateKey);
			version = new dmaim(0);
			modulus = new dmaim(modulusValue, writeReadOnly: false);
			publicExponent = new dmaim(exponentValue, writeReadOnly: false);
			privateExponent = new dmaim(dValue, writeReadOnly: false);
			prime1 = new dmaim(pValue, writeReadOnly: false);
			prime2 = new dmaim(qValue, writeReadOnly: false);
			coefficient = new dmaim(inverseQValue, writeReadOnly: false);
			// These readers carry no DP or DQ, so both are always computed here, the same way as
			// in the RSAParameters constructor.
			slflm pMinusOne = slflm.mpixm(pValue) - (slflm)1;
			slflm qMinusOne = slflm.mpixm(qValue) - (slflm)1;
			slflm d = slflm.mpixm(dValue);
			slflm dp = d.yapke(pMinusOne);
			slflm dq = d.yapke(qMinusOne);
			exponent1 = new dmaim(dp.olxyx(reverse: false), writeReadOnly: false);
			exponent2 = new dmaim(dq.olxyx(reverse: false), writeReadOnly: false);
		}

		public RSAParameters nybjz()
		{
			// Modulus and exponent go through dmaim.vtqbh. The other values get size arguments
			// based on the modulus byte length via dmaim.jtneg.
			byte[] modulusBytes = dmaim.vtqbh(modulus.jkmyi);
			int modulusLength = modulusBytes.Length;
			RSAParameters result;
			result.Modulus = modulusBytes;
			result.Exponent = dmaim.vtqbh(publicExponent.jkmyi);
			// D gets the full modulus length and the other five get half. For a 256-byte modulus,
			// D is passed 256 and 257, while P, Q, DP, DQ and InverseQ are passed 128 and 129.
			int length = modulusLength;
			result.D = dmaim.jtneg(privateExponent.jkmyi, length, length + 1);
			length /= 2;
			result.P = dmaim.jtneg(prime1.jkmyi, length, length + 1);
			result.Q = dmaim.jtneg(prime2.jkmyi, length, length + 1);
			result.DP = dmaim.jtneg(exponent1.jkmyi, length, length + 1);
			result.DQ = dmaim.jtneg(exponent2.jkmyi, length, length + 1);
			result.InverseQ = dmaim.jtneg(coefficient.jkmyi, length, length + 1);
			return result;
		}

		void dlydf.poftn(cewxo tagClass, bool primitive, int tag)
		{
			abptb.pfphs(cewxo.ebsdi, tagClass, primitive);
		}

		dlydf dlydf.tjeyz(cewxo tagClass, bool primitive, int tag)
		{
			// Tags 0-8 map to the fields in declaration order. Tag 9 creates otherPrimes, and its
			// presence changes what tnvvm writes.
			switch (tag)
			{
			case 0:
				return version;
			case 1:
				return modulus;
			case 2:
				return publicExponent;
			case 3:
				return privateExponent;
			case 4:
				return prime1;
			case 5:
				return prime2;
			case 6:
				return exponent1;
			case 7:
				return exponent2;
			case 8:
				coefficientRead = true;
				return coefficient;
			case 9:
				otherPrimes = new hzqdh();
				return otherPrimes;
			default:
				return null;
			}
		}

		void dlydf.nsbhq(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Parsing must reach the coefficient at tag 8; otherwise the key is rejected as
		/// incomplete.
		/// </summary>
		void dlydf.fjdts()
		{
			if (!coefficientRead)
			{
				throw new CryptographicException(ay.bs(971));
			}
		}

		public void tnvvm(udand w)
		{
			if (otherPrimes == null)
			{
				w.xpwku(version, modulus, publicExponent, privateExponent, prime1, prime2, exponent1, exponent2, coefficient);
			}
			else
			{
				w.xpwku(version, modulus, publicExponent, privateExponent, prime1, prime2, exponent1, exponent2, coefficient, otherPrimes);
			}
		}
	}
}
