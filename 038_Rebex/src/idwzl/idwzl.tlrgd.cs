/*
 * Converts DSA keys whose Q is 20, 32 or 64 bytes between PrivateKeyInfo/PublicKeyInfo and key
 * blobs whose header records a hash algorithm, the seed length and the group size. WriteKeyBlob
 * validates the parameters through uufwz, derives the hash algorithm from Q's length with
 * jnpmx.akjgt, and writes the header, the counter and seed (or 0xFF filler), Q, P and G, then
 * either X after a key-length slot or Y. ReadKeyBlob reads the same layout and sizes the seed, Q
 * and X from the header.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl
{
	internal class tlrgd : fopru, ojmua, xyhdp
	{
		public PrivateKeyInfo lrvkf(byte[] p0)
		{
			System.Security.Cryptography.DSAParameters parameters = ReadKeyBlob(p0, includePrivate: true);
			return new PrivateKeyInfo(parameters);
		}

		public byte[] hmcmg(PrivateKeyInfo p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("privateKeyInfo");
			}
			System.Security.Cryptography.DSAParameters parameters = p0.nqcew();
			return WriteKeyBlob(ref parameters, includePrivate: true);
		}

		public PublicKeyInfo meiis(byte[] p0)
		{
			System.Security.Cryptography.DSAParameters parameters = ReadKeyBlob(p0, includePrivate: false);
			return new PublicKeyInfo(parameters);
		}

		public byte[] gsamd(PublicKeyInfo p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("publicKeyInfo");
			}
			System.Security.Cryptography.DSAParameters parameters = p0.GetDSAParameters();
			return WriteKeyBlob(ref parameters, includePrivate: false);
		}

		private byte[] WriteKeyBlob(ref System.Security.Cryptography.DSAParameters parameters, bool includePrivate)
		{
			uufwz.fblla(ref parameters, includePrivate);
			if (includePrivate)
			{
				uufwz.wzefb(ref parameters);
			}
			int groupSize = parameters.Q.Length;
			int keyLength = parameters.P.Length;
			// Example: a 32-byte Q, 256-byte P and G, no seed and a private 32-byte X give the
			// header plus 32 + 32 + 256 + 256 + 256 + 32 bytes.
			int blobLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(myzmk.xaflm)) + ((parameters.Seed != null && parameters.Counter > 0) ? parameters.Seed.Length : groupSize) + groupSize + parameters.P.Length + parameters.G.Length + keyLength;
			if (includePrivate)
			{
				blobLength += parameters.X.Length;
			}
			byte[] blob = new byte[blobLength];
			hhquf writer = new hhquf(blob);
			int magic = ((!includePrivate) ? 843206724 : 844517444);
			writer.vpwlk(magic);
			writer.vpwlk(keyLength);
			// Throws ArgumentOutOfRangeException if Q is not 20, 32 or 64 bytes, so keys with such
			// a Q cannot be written.
			myzmk.ezntk hashAlgorithm = jnpmx.akjgt(groupSize);
			writer.vpwlk((int)hashAlgorithm);
			writer.vpwlk(1);
			// This test matches the one used to size the blob, so the groupSize + 4 filler bytes
			// fill exactly the counter and seed space reserved above.
			if (parameters.Counter <= 0 || parameters.Seed == null)
			{
				writer.vpwlk(groupSize);
				writer.vpwlk(groupSize);
				writer.xgcri(byte.MaxValue, groupSize + 4);
			}
			else
			{
				writer.vpwlk(parameters.Seed.Length);
				writer.vpwlk(groupSize);
				writer.wppfx(parameters.Counter);
				writer.agczq(parameters.Seed);
			}
			writer.agczq(parameters.Q);
			writer.agczq(parameters.P);
			writer.agczq(parameters.G);
			if (includePrivate)
			{
				writer.zovon(keyLength);
				writer.agczq(parameters.X);
			}
			else
			{
				writer.agczq(parameters.Y);
			}
			return blob;
		}

		private System.Security.Cryptography.DSAParameters ReadKeyBlob(byte[] keyBlob, bool includePrivate)
		{
			if (keyBlob == null)
			{
				throw new ArgumentNullException("keyBlob");
			}
			System.Security.Cryptography.DSAParameters result;
			result = default(System.Security.Cryptography.DSAParameters);
			hhquf reader = new hhquf(keyBlob);
			uufwz.feihk(reader, includePrivate);
			int keyLength = reader.zvbnt();
			// Skips the hash algorithm and the constant written after it; neither is checked.
			reader.zvbnt();
			reader.zvbnt();
			int seedLength = reader.zvbnt();
			int groupSize = reader.zvbnt();
			int counter = reader.tgshv();
			byte[] seed = reader.gtait(seedLength);
			byte[] q = reader.gtait(groupSize);
			byte[] p = reader.gtait(keyLength);
			byte[] g = reader.gtait(keyLength);
			byte[] y = reader.gtait(keyLength);
			byte[] x = ((!includePrivate) ? null : reader.gtait(groupSize));
			result.Counter = counter;
			result.Seed = seed;
			result.P = p;
			result.Q = q;
			result.G = g;
			result.Y = y;
			if (includePrivate)
			{
				result.X = x;
			}
			return result;
		}
	}
}
