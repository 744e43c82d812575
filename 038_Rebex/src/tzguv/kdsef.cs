/*
 * Converts DSA parameters to and from the fixed-layout DSA key blob, where the seed and Q are
 * always 20 bytes. Import reads the blob into DSAParameters, and export writes DSAParameters into
 * a freshly sized array. Both directions first let qgnyn validate the magic or the parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using tzguv;

namespace tzguv
{
	internal class kdsef : yerdc, lbxco, vnhee
	{
		private const int SeedLength = 20;
		private const int GroupSize = 20;

		public kdffz idczt(byte[] keyBlob)
		{
			return new kdffz(ReadKeyBlob(keyBlob, true));
		}

		public byte[] ijqlt(kdffz privateKeyInfo)
		{
			if (privateKeyInfo == null)
			{
				throw new ArgumentNullException(@"privateKeyInfo");
			}

			DSAParameters parameters = privateKeyInfo.tispb();
			return WriteKeyBlob(ref parameters, true);
		}

		public atias iidzf(byte[] keyBlob)
		{
			return new atias(ReadKeyBlob(keyBlob, false));
		}

		public byte[] lpeyn(atias publicKeyInfo)
		{
			if (publicKeyInfo == null)
			{
				throw new ArgumentNullException(@"publicKeyInfo");
			}

			DSAParameters parameters = publicKeyInfo.sedfa();
			return WriteKeyBlob(ref parameters, false);
		}

		/// <summary>
		/// Blob size is the header struct plus P, G and one more P-length region for the public
		/// value, plus 20 bytes for X in the private form. Example: a 128-byte P gives header+384,
		/// or header+404 when private.
		/// </summary>
		private byte[] WriteKeyBlob(ref DSAParameters parameters, bool isPrivate)
		{
			qgnyn.fafnh(ref parameters, isPrivate);
			if (isPrivate)
			{
				qgnyn.vjilb(ref parameters);
			}

			int publicValueLength = parameters.P.Length;
			int blobLength = Marshal.SizeOf(typeof (nrwbd.chxib)) + parameters.P.Length + parameters.G.Length + publicValueLength;
			if (isPrivate)
			{
				blobLength += 20;
			}

			byte[] keyBlob = new byte[blobLength];
			cjsck writer = new cjsck(keyBlob);
			int magic = isPrivate ? 1448104772 : 1112560452;
			writer.synjj(magic);
			writer.synjj(parameters.P.Length);
			// When there is no counter or seed, 24 bytes of 0xFF take the place of the 4-byte
			// counter and the 20-byte seed, which keeps the offsets of Q, P and G fixed.
			if (parameters.Counter <= 0 || parameters.Seed == null)
			{
				writer.hrixj(255, 24);
			}
			else
			{
				writer.ugawj(parameters.Counter);
				writer.lguvi(parameters.Seed);
			}

			writer.lguvi(parameters.Q);
			writer.lguvi(parameters.P);
			writer.lguvi(parameters.G);
			// The private form fills the public-value region through oqnxq using the P length,
			// then writes X, so Y never goes into a private blob.
			if (isPrivate)
			{
				writer.oqnxq(publicValueLength);
				writer.lguvi(parameters.X);
				return keyBlob;
			}

			writer.lguvi(parameters.Y);
			return keyBlob;
		}

		/// <summary>
		/// Q and the seed are read at a fixed 20 bytes, while P, G and Y use the length field
		/// stored in the blob. X is read only for private blobs, also at 20 bytes.
		/// </summary>
		private DSAParameters ReadKeyBlob(byte[] keyBlob, bool isPrivate)
		{
			if (keyBlob == null)
			{
				throw new ArgumentNullException(@"keyBlob");
			}

			DSAParameters parameters;
			parameters = default(DSAParameters);
			cjsck reader = new cjsck(keyBlob);
			qgnyn.rvmlj(reader, isPrivate);
			int keyLength = reader.kwaxx();
			int counter = reader.nycln();
			byte[] seed = reader.gvjwk(SeedLength);
			byte[] q = reader.gvjwk(GroupSize);
			byte[] p = reader.gvjwk(keyLength);
			byte[] g = reader.gvjwk(keyLength);
			byte[] y = reader.gvjwk(keyLength);
			byte[] x = isPrivate ? reader.gvjwk(GroupSize) : null;
			parameters.Counter = counter;
			parameters.Seed = seed;
			parameters.P = p;
			parameters.Q = q;
			parameters.G = g;
			parameters.Y = y;
			if (isPrivate)
			{
				parameters.X = x;
			}

			return parameters;
		}
	}
}
