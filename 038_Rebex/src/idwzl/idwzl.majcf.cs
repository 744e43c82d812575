/*
 * Converts DSA keys with a fixed 20-byte Q, seed and private value between
 * PrivateKeyInfo/PublicKeyInfo and key blobs. Writing checks the parameters through uufwz and then
 * emits the magic, key length, counter and seed (or 0xFF filler), Q, P and G, followed by either a
 * key-length slot and X, or Y. Reading walks the same layout.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl
{
	internal class majcf : fopru, ojmua, xyhdp
	{
		private const int SeedLength = 20;

		private const int SubgroupLength = 20;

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
			int keyLength = parameters.P.Length;
			// Size is the myzmk.dijdt header, plus P, plus G, plus one key-length slot (Y, or the
			// slot written before X), plus 20 bytes when private, so only 20 bytes are reserved
			// for X.
			int blobLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(myzmk.dijdt)) + parameters.P.Length + parameters.G.Length + keyLength;
			if (includePrivate)
			{
				blobLength += 20;
			}
			byte[] blob = new byte[blobLength];
			hhquf writer = new hhquf(blob);
			int magic = ((!includePrivate) ? 1112560452 : 1448104772);
			writer.vpwlk(magic);
			writer.vpwlk(parameters.P.Length);
			// Without a positive counter and a seed, the 24 bytes that would hold the counter and
			// the 20-byte seed are filled with 0xFF.
			if (parameters.Counter <= 0 || parameters.Seed == null)
			{
				writer.xgcri(byte.MaxValue, 24);
			}
			else
			{
				writer.wppfx(parameters.Counter);
				writer.agczq(parameters.Seed);
			}
			writer.agczq(parameters.Q);
			writer.agczq(parameters.P);
			writer.agczq(parameters.G);
			if (includePrivate)
			{
				// Private blobs still reserve the key-length slot where public blobs carry Y, and
				// ReadKeyBlob reads that slot into Y either way.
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
			int counter = reader.tgshv();
			byte[] seed = reader.gtait(20);
			byte[] q = reader.gtait(20);
			byte[] p = reader.gtait(keyLength);
			byte[] g = reader.gtait(keyLength);
			byte[] y = reader.gtait(keyLength);
			// X is read as 20 bytes only for private blobs; Counter and Seed are returned as read,
			// including a seed filled with 0xFF.
			byte[] x = ((!includePrivate) ? null : reader.gtait(20));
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
