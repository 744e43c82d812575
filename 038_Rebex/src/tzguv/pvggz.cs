/*
 * Converts DSA parameters to and from the variable-size DSA blob, where the group size is taken
 * from Q. The header records the key length, the hash algorithm chosen from the group size, a
 * constant 1, the seed length and the group size. Validation and magic checks are shared with
 * kdsef through qgnyn.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using tzguv;

namespace tzguv
{
	internal class pvggz : yerdc, lbxco, vnhee
	{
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

		private byte[] WriteKeyBlob(ref DSAParameters parameters, bool isPrivate)
		{
			qgnyn.fafnh(ref parameters, isPrivate);
			if (isPrivate)
			{
				qgnyn.vjilb(ref parameters);
			}

			int groupSize = parameters.Q.Length;
			int keyLength = parameters.P.Length;
			// When there is no seed or counter, the seed region is sized as groupSize. The
			// trailing keyLength covers Y, or the region that oqnxq fills in the private form.
			// Example: a 32-byte Q and a 256-byte P give header+32+32+256+256+256, plus X when
			// private.
			int blobLength = Marshal.SizeOf(typeof (nrwbd.decda)) + (parameters.Seed != null && parameters.Counter > 0 ? parameters.Seed.Length : groupSize) + groupSize + parameters.P.Length + parameters.G.Length + keyLength;
			if (isPrivate)
			{
				blobLength += parameters.X.Length;
			}

			byte[] keyBlob = new byte[blobLength];
			cjsck writer = new cjsck(keyBlob);
			int magic = isPrivate ? 844517444 : 843206724;
			writer.synjj(magic);
			writer.synjj(keyLength);
			// ahkwr.gjnyn accepts only group sizes of 20, 32 or 64 and throws for anything else,
			// so export fails for other Q lengths.
			nrwbd.imgpy hashAlgorithm = ahkwr.gjnyn(groupSize);
			writer.synjj((int) hashAlgorithm);
			writer.synjj(1);
			// Without a seed, the seed length is recorded as groupSize, and groupSize+4 bytes of
			// 0xFF stand in for the counter and seed. A reader therefore skips exactly that many
			// bytes.
			if (parameters.Counter <= 0 || parameters.Seed == null)
			{
				writer.synjj(groupSize);
				writer.synjj(groupSize);
				writer.hrixj(255, groupSize + 4);
			}
			else
			{
				writer.synjj(parameters.Seed.Length);
				writer.synjj(groupSize);
				writer.ugawj(parameters.Counter);
				writer.lguvi(parameters.Seed);
			}

			writer.lguvi(parameters.Q);
			writer.lguvi(parameters.P);
			writer.lguvi(parameters.G);
			if (isPrivate)
			{
				writer.oqnxq(keyLength);
				writer.lguvi(parameters.X);
				return keyBlob;
			}

			writer.lguvi(parameters.Y);
			return keyBlob;
		}

		/// <summary>
		/// The two integers after the key length are the hash-algorithm value and the constant
		/// written on export. They are read only to advance the reader. X is read at the group
		/// size.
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
			reader.kwaxx();
			reader.kwaxx();
			int seedLength = reader.kwaxx();
			int groupSize = reader.kwaxx();
			int counter = reader.nycln();
			byte[] seed = reader.gvjwk(seedLength);
			byte[] q = reader.gvjwk(groupSize);
			byte[] p = reader.gvjwk(keyLength);
			byte[] g = reader.gvjwk(keyLength);
			byte[] y = reader.gvjwk(keyLength);
			byte[] x = isPrivate ? reader.gvjwk(groupSize) : null;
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
