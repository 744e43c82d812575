// Written from its callers (bbaen): the ASN.1 RSAPrivateKey (PKCS #1), version, n, e, d, p, q, dp, dq and the q inverse.
using System.IO;
using System.Numerics;
using System.Security.Cryptography;

namespace przdo
{
	internal class aamda : xhzls
	{
		private readonly henaf version;
		private readonly henaf modulus;
		private readonly henaf exponent;
		private readonly henaf d;
		private readonly henaf p;
		private readonly henaf q;
		private readonly henaf dp;
		private readonly henaf dq;
		private readonly henaf inverseQ;
		private bool complete;

		public aamda()
		{
			version = new henaf();
			modulus = new henaf();
			exponent = new henaf();
			d = new henaf();
			p = new henaf();
			q = new henaf();
			dp = new henaf();
			dq = new henaf();
			inverseQ = new henaf();
		}

		/// <summary>
		/// DP and DQ are computed from D, P and Q where they are missing.
		/// </summary>
		public aamda(RSAParameters parameters)
			: this(parameters.Modulus, parameters.Exponent, parameters.D, parameters.P, parameters.Q, parameters.DP, parameters.DQ, parameters.InverseQ)
		{
		}

		/// <summary>
		/// Reads PuTTY's blobs: the public one holds the key type, e and n; the private one d, p, q
		/// and the q inverse. DP and DQ are computed.
		/// </summary>
		internal aamda(BinaryReader publicReader, BinaryReader privateReader)
		{
			byte[] header = bbaen.wlthv(publicReader);
			if (qhzro.evpra.GetString(header, 0, header.Length) != bg.ck(7681))
				throw new CryptographicException("Invalid RSA private key.");
			byte[] e = bbaen.wlthv(publicReader);
			byte[] n = bbaen.wlthv(publicReader);
			byte[] privateExponent = bbaen.wlthv(privateReader);
			byte[] prime1 = bbaen.wlthv(privateReader);
			byte[] prime2 = bbaen.wlthv(privateReader);
			byte[] coefficient = bbaen.wlthv(privateReader);
			version = new henaf(0);
			modulus = new henaf(n, false);
			exponent = new henaf(e, false);
			d = new henaf(privateExponent, false);
			p = new henaf(prime1, false);
			q = new henaf(prime2, false);
			dp = new henaf(Reduce(privateExponent, prime1), false);
			dq = new henaf(Reduce(privateExponent, prime2), false);
			inverseQ = new henaf(coefficient, false);
		}

		private aamda(byte[] n, byte[] e, byte[] privateExponent, byte[] prime1, byte[] prime2, byte[] exponent1, byte[] exponent2, byte[] coefficient)
		{
			version = new henaf(0);
			modulus = new henaf(n, false);
			exponent = new henaf(e, false);
			d = new henaf(privateExponent, false);
			p = new henaf(prime1, false);
			q = new henaf(prime2, false);
			if (exponent1 == null || exponent2 == null)
			{
				exponent1 = Reduce(privateExponent, prime1);
				exponent2 = Reduce(privateExponent, prime2);
			}
			dp = new henaf(exponent1, false);
			dq = new henaf(exponent2, false);
			inverseQ = new henaf(coefficient, false);
		}

		/// <summary>
		/// d mod (prime - 1), unsigned big-endian.
		/// </summary>
		private static byte[] Reduce(byte[] privateExponent, byte[] prime)
		{
			BigInteger value = new BigInteger(privateExponent, true, true);
			BigInteger modulus = new BigInteger(prime, true, true) - 1;
			return (value % modulus).ToByteArray(true, true);
		}

		/// <summary>
		/// Returns the key; D is sized to the modulus, the CRT values to half of it.
		/// </summary>
		public RSAParameters epyqs()
		{
			RSAParameters parameters = new RSAParameters();
			parameters.Modulus = henaf.khres(modulus.ihtaf);
			int size = parameters.Modulus.Length;
			parameters.Exponent = henaf.khres(exponent.ihtaf);
			parameters.D = henaf.vbslb(d.ihtaf, size, size + 1);
			size = (size + 1) >> 1;
			parameters.P = henaf.vbslb(p.ihtaf, size, size + 1);
			parameters.Q = henaf.vbslb(q.ihtaf, size, size + 1);
			parameters.DP = henaf.vbslb(dp.ihtaf, size, size + 1);
			parameters.DQ = henaf.vbslb(dq.ihtaf, size, size + 1);
			parameters.InverseQ = henaf.vbslb(inverseQ.ihtaf, size, size + 1);
			return parameters;
		}

		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}

		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0:
					return version;
				case 1:
					return modulus;
				case 2:
					return exponent;
				case 3:
					return d;
				case 4:
					return p;
				case 5:
					return q;
				case 6:
					return dp;
				case 7:
					return dq;
				case 8:
					complete = true;
					return inverseQ;
				default:
					// otherPrimeInfos (multi-prime keys) is not read
					return null;
			}
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
			if (!complete)
				throw new CryptographicException("Invalid RSA private key.");
		}

		void xhzls.xshbp(qiytt writer)
		{
			writer.upmga(new xhzls[] { version, modulus, exponent, d, p, q, dp, dq, inverseQ });
		}
	}
}
