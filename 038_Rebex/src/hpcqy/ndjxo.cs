/*
 * Represents a DSA private key as six integers (version, p, q, g, y, x), filled by parsing, from
 * DSAParameters, or from two readers of length-prefixed blocks. It converts back to DSAParameters
 * and can also give its parts separately. zfbud yields x alone wrapped in an eawff. bzzut yields
 * an identifier under ay.bs(10024) whose parameters are jbavj(p, q, g) serialized by udand.tkdof.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace hpcqy
{
	internal class ndjxo : dlydf
	{
		private bool privateKeyRead;

		private readonly dmaim version = new dmaim();

		private readonly dmaim p = new dmaim();

		private readonly dmaim q = new dmaim();

		private readonly dmaim g = new dmaim();

		private readonly dmaim y = new dmaim();

		private readonly dmaim x = new dmaim();

		public ndjxo()
		{
		}

		/// <summary>
		/// Each block is a 4-byte big-endian length followed by that many bytes. On little-endian
		/// machines the length bytes are reversed first, so 00 00 00 07 reads as 7.
		/// </summary>
		private static byte[] ReadBlock(BinaryReader inreader)
		{
			byte[] lengthBytes = inreader.ReadBytes(4);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(lengthBytes, 0, lengthBytes.Length);
			}
			int count = BitConverter.ToInt32(lengthBytes, 0);
			return inreader.ReadBytes(count);
		}

		internal ndjxo(BinaryReader publicKey, BinaryReader privateKey)
		{
			byte[] keyType = ReadBlock(publicKey);
			// The first public block must be 7 bytes equal to ay.bs(12236). Then p, q, g and y
			// come from the public reader, and only x from the private one.
			if (keyType.Length != 7 || dyxcl.sbpba.GetString(keyType, 0, keyType.Length) != ay.bs(12236))
			{
				throw new CryptographicException(ay.bs(3722));
			}
			byte[] pValue = ReadBlock(publicKey);
			byte[] qValue = ReadBlock(publicKey);
			byte[] gValue = ReadBlock(publicKey);
			byte[] yValue = ReadBlock(publicKey);
			byte[] xValue = ReadBlock(privateKey);
			// Version is always 0 for keys built from readers or DSAParameters.
			version = new dmaim(0);
			p = new dmaim(pValue, writeReadOnly: false);
			q = new dmaim(qValue, writeReadOnly: false);
			g = new dmaim(gValue, writeReadOnly: false);
			y = new dmaim(yValue, writeReadOnly: false);
			x = new dmaim(xValue, writeReadOnly: false);
		}

		internal ndjxo(DSAParameters dp)
		{
			version = new dmaim(0);
			p = new dmaim(dp.P, writeReadOnly: false);
			q = new dmaim(dp.Q, writeReadOnly: false);
			g = new dmaim(dp.G, writeReadOnly: false);
			y = new dmaim(dp.Y, writeReadOnly: false);
			x = new dmaim(dp.X, writeReadOnly: false);
		}

		public eawff zfbud()
		{
			return new eawff(x.gtiul());
		}

		public xipka bzzut()
		{
			return new xipka(new urdfu(ay.bs(10024)), udand.tkdof(new jbavj(p, q, g)));
		}

		public DSAParameters akbmv()
		{
			return new DSAParameters
			{
				P = dmaim.vtqbh(p.jkmyi),
				Q = dmaim.vtqbh(q.jkmyi),
				G = dmaim.vtqbh(g.jkmyi),
				Y = dmaim.vtqbh(y.jkmyi),
				X = dmaim.vtqbh(x.jkmyi)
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
				return version;
			case 1:
				return p;
			case 2:
				return q;
			case 3:
				return g;
			case 4:
				return y;
			case 5:
				privateKeyRead = true;
				return x;
			default:
				return null;
			}
		}

		void dlydf.nsbhq(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// x is the last element, at tag 5; if parsing never reaches it, the key is rejected.
		/// </summary>
		void dlydf.fjdts()
		{
			if (!privateKeyRead)
			{
				throw new CryptographicException(ay.bs(3761));
			}
		}

		public void tnvvm(udand w)
		{
			w.xpwku(version, p, q, g, y, x);
		}
	}
}
