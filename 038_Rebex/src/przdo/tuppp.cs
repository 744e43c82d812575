/*
 * Converts DSA keys between DSAParameters and a blob whose seed, Q and private X are fixed at 20
 * bytes. The layout is magic, P length, counter, seed, Q, P, G, then Y for a public key or X for a
 * private one. ubtsl reads this layout and ccvrm writes it, and both check the key kind through
 * dpovd.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;

namespace przdo
{
	internal class tuppp : ffsok, gtrue, agcex
	{
		private const int SeedLength = 20;

		private const int GroupLength = 20;

		public ltojo ojlfv(byte[] blob)
		{
			return new ltojo(ubtsl(blob, isPrivateKey: false));
		}

		public byte[] ppuhj(ltojo key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(bg.ck(64855));
			}

			DSAParameters parameters = key.pgvxu();

			return ccvrm(ref parameters, isPrivateKey: false);
		}

		public bbaen znuuv(byte[] blob)
		{
			return new bbaen(ubtsl(blob, isPrivateKey: true));
		}

		public byte[] rlfio(bbaen key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(bg.ck(64676));
			}

			DSAParameters parameters = key.zztey();

			return ccvrm(ref parameters, isPrivateKey: true);
		}

		/// <summary>
		/// Validation comes first, so a missing P, Q or G, a missing Y on public export or a
		/// missing X on private export throws before any buffer is allocated.
		/// </summary>
		private byte[] ccvrm(ref DSAParameters parameters, bool isPrivateKey)
		{
			dpovd.fljbe(ref parameters, isPrivateKey);

			if (isPrivateKey)
			{
				dpovd.dhmhs(ref parameters);
			}

			int keyLength = parameters.P.Length;

			// keyLength equals P's length. For a 128-byte P and G, a public blob is the header
			// size plus 384 bytes, and a private blob adds 20 bytes for X.
			int blobLength = Marshal.SizeOf<ubmwx.gkspq>() + parameters.P.Length + parameters.G.Length + keyLength;

			if (isPrivateKey)
			{
				blobLength += 20;
			}

			byte[] result = new byte[blobLength];

			snwfy writer = new snwfy(result);

			int magic = (isPrivateKey ? 1448104772 : 1112560452);

			writer.kmhxh(magic);

			writer.kmhxh(parameters.P.Length);

			// Counter and seed are written only when both are usable; otherwise 24 bytes of 0xFF
			// fill their place.
			if (parameters.Counter > 0 && parameters.Seed != null)
			{
				writer.qxhoj(parameters.Counter);

				writer.rokfw(parameters.Seed);
			}
			else
			{
				writer.cqfni(byte.MaxValue, 24);
			}

			writer.rokfw(parameters.Q);

			writer.rokfw(parameters.P);

			writer.rokfw(parameters.G);

			if (isPrivateKey)
			{
				// For a private key, slvlk receives keyLength at the point where a public key
				// writes Y, and X follows.
				writer.slvlk(keyLength);

				writer.rokfw(parameters.X);
			}
			else
			{
				writer.rokfw(parameters.Y);
			}

			return result;
		}

		private DSAParameters ubtsl(byte[] blob, bool isPrivateKey)
		{
			if (blob == null)
			{
				throw new ArgumentNullException(bg.ck(65453));
			}

			DSAParameters result;

			snwfy reader = new snwfy(blob);

			dpovd.geqka(reader, isPrivateKey);

			int keyLength = reader.cjfvo();

			int counter = reader.ickvd();

			// Seed and Q are always read as 20 bytes and P, G and Y as the key length. X, also 20
			// bytes, is read only from a private blob.
			byte[] seed = reader.naoop(20);

			byte[] q = reader.naoop(20);

			byte[] p = reader.naoop(keyLength);

			byte[] g = reader.naoop(keyLength);

			byte[] y = reader.naoop(keyLength);

			byte[] x = (isPrivateKey ? reader.naoop(20) : null);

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
