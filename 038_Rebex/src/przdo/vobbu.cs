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

		/// <summary>
		/// Writes the extended DSA layout, in which the seed and group lengths are written into the
		/// header instead of being fixed at 20 bytes.
		/// </summary>
		private byte[] mejue(ref DSAParameters parameters, bool isPrivateKey)
		{
			dpovd.fljbe(ref parameters, isPrivateKey);

			if (isPrivateKey)
			{
				dpovd.dhmhs(ref parameters);
			}

			int length = parameters.Q.Length;

			int length2 = parameters.P.Length;

			// The seed slot uses the seed's own length when a seed is kept, and otherwise the
			// length of Q.
			int num = Marshal.SizeOf<ubmwx.joasp>() + ((parameters.Seed != null && parameters.Counter > 0) ? parameters.Seed.Length : length) + length + parameters.P.Length + parameters.G.Length + length2;

			if (isPrivateKey)
			{
				num += parameters.X.Length;
			}

			byte[] result = new byte[num];

			snwfy socket = new snwfy(result);

			int num2 = (isPrivateKey ? 844517444 : 843206724);

			socket.kmhxh(num2);

			socket.kmhxh(length2);

			ubmwx.seryt seryt = vgszy.xsqpo(length);

			socket.kmhxh((int)seryt);

			// The remaining fields are placed at offsets worked out from the lengths written here,
			// so this order must match the reader.
			socket.kmhxh(1);

			if (parameters.Counter > 0 && parameters.Seed != null)
			{
				socket.kmhxh(parameters.Seed.Length);

				socket.kmhxh(length);

				socket.qxhoj(parameters.Counter);

				socket.rokfw(parameters.Seed);
			}
			else
			{
				socket.kmhxh(length);

				socket.kmhxh(length);

				// With no seed, the counter and seed area is filled with 0xFF: 4 bytes for the
				// counter plus one Q-length seed.
				socket.cqfni(byte.MaxValue, length + 4);
			}

			socket.rokfw(parameters.Q);

			socket.rokfw(parameters.P);

			socket.rokfw(parameters.G);

			if (isPrivateKey)
			{
				socket.slvlk(length2);

				socket.rokfw(parameters.X);
			}
			else
			{
				socket.rokfw(parameters.Y);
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

			snwfy socket = new snwfy(blob);

			dpovd.geqka(socket, isPrivateKey);

			// Two of the header values are skipped; only the seed length and group length are used
			// to size the fields that follow.
			int num = socket.cjfvo();

			socket.cjfvo();

			socket.cjfvo();

			int num2 = socket.cjfvo();

			int num3 = socket.cjfvo();

			int counter = socket.ickvd();

			byte[] seed = socket.naoop(num2);

			byte[] q = socket.naoop(num3);

			byte[] p = socket.naoop(num);

			byte[] g = socket.naoop(num);

			byte[] y = socket.naoop(num);

			byte[] x = (isPrivateKey ? socket.naoop(num3) : null);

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
