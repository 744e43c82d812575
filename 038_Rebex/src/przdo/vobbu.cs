/*
 * Converts DSA keys between DSAParameters and a blob whose Q length may vary. The header holds the
 * key length, a hash algorithm chosen from the Q length, a constant 1, the seed length, the group
 * length and the counter, followed by seed, Q, P, G and then Y or X. mejue writes this layout and
 * jwhuw reads it, and both check the key kind through dpovd.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;

namespace przdo
{
	internal class vobbu : ffsok, gtrue, agcex
	{
		public ltojo ojlfv(byte[] blob)
		{
			return new ltojo(jwhuw(blob, isPrivateKey: false));
		}

		public byte[] ppuhj(ltojo key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(bg.ck(64855));
			}

			DSAParameters parameters = key.pgvxu();

			return mejue(ref parameters, isPrivateKey: false);
		}

		public bbaen znuuv(byte[] blob)
		{
			return new bbaen(jwhuw(blob, isPrivateKey: true));
		}

		public byte[] rlfio(bbaen key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(bg.ck(64676));
			}

			DSAParameters parameters = key.zztey();

			return mejue(ref parameters, isPrivateKey: true);
		}

		private byte[] mejue(ref DSAParameters parameters, bool isPrivateKey)
		{
			dpovd.fljbe(ref parameters, isPrivateKey);

			if (isPrivateKey)
			{
				dpovd.dhmhs(ref parameters);
			}

			// groupLength, Q's byte length, sets the hash algorithm field, the padding size and
			// the width used to read X back.
			int groupLength = parameters.Q.Length;

			int keyLength = parameters.P.Length;

			// Without a usable seed, the seed slot takes groupLength bytes. A 32-byte Q with
			// 256-byte P and G in a public key gives the header size plus 32 + 32 + 256 + 256 +
			// 256 bytes.
			int blobLength = Marshal.SizeOf<ubmwx.joasp>() + ((parameters.Seed != null && parameters.Counter > 0) ? parameters.Seed.Length : groupLength) + groupLength + parameters.P.Length + parameters.G.Length + keyLength;

			if (isPrivateKey)
			{
				blobLength += parameters.X.Length;
			}

			byte[] result = new byte[blobLength];

			snwfy writer = new snwfy(result);

			int magic = (isPrivateKey ? 844517444 : 843206724);

			writer.kmhxh(magic);

			writer.kmhxh(keyLength);

			ubmwx.seryt hashAlgorithm = vgszy.xsqpo(groupLength);

			writer.kmhxh((int)hashAlgorithm);

			writer.kmhxh(1);

			// Without counter and seed, both length fields hold groupLength and groupLength + 4
			// bytes of 0xFF fill their place, for example 36 bytes for a 32-byte Q.
			if (parameters.Counter > 0 && parameters.Seed != null)
			{
				writer.kmhxh(parameters.Seed.Length);

				writer.kmhxh(groupLength);

				writer.qxhoj(parameters.Counter);

				writer.rokfw(parameters.Seed);
			}
			else
			{
				writer.kmhxh(groupLength);

				writer.kmhxh(groupLength);

				writer.cqfni(byte.MaxValue, groupLength + 4);
			}

			writer.rokfw(parameters.Q);

			writer.rokfw(parameters.P);

			writer.rokfw(parameters.G);

			// As in the fixed-size format, a private key passes keyLength to slvlk instead of
			// writing Y.
			if (isPrivateKey)
			{
				writer.slvlk(keyLength);

				writer.rokfw(parameters.X);
			}
			else
			{
				writer.rokfw(parameters.Y);
			}

			return result;
		}

		private DSAParameters jwhuw(byte[] blob, bool isPrivateKey)
		{
			if (blob == null)
			{
				throw new ArgumentNullException(bg.ck(65453));
			}

			DSAParameters result;

			snwfy reader = new snwfy(blob);

			dpovd.geqka(reader, isPrivateKey);

			int keyLength = reader.cjfvo();

			// These two values sit where mejue writes the hash algorithm and the constant 1, and
			// they are read without being checked.
			reader.cjfvo();

			reader.cjfvo();

			// Seed and Q widths come from the blob itself, and X is read with the Q width.
			int seedLength = reader.cjfvo();

			int groupLength = reader.cjfvo();

			int counter = reader.ickvd();

			byte[] seed = reader.naoop(seedLength);

			byte[] q = reader.naoop(groupLength);

			byte[] p = reader.naoop(keyLength);

			byte[] g = reader.naoop(keyLength);

			byte[] y = reader.naoop(keyLength);

			byte[] x = (isPrivateKey ? reader.naoop(groupLength) : null);

			result = new DSAParameters
			{
				Counter = counter,

				Seed = seed,

				P = p,

				Q = q,

				G = g,

				Y = y
			};

			if (isPrivateKey)
			{
				result.X = x;
			}

			return result;
		}
	}
}
