/*
 * Computes MD5 and SHA-1 over the same input side by side and returns their digests joined into
 * one 36-byte value, MD5 first. Each HashCore call feeds both inner hashes, and HashFinal closes
 * both and copies 16 then 20 bytes.
 */
using System;
using System.Security.Cryptography;
using innwl = przdo.kudfu;

namespace tzguv
{
	[Obsolete("This class has been deprecated and should no longer be used.", false)]
	public class MD5SHA1 : HashAlgorithm
	{
		private HashAlgorithm md5;

		private HashAlgorithm sha1;

		public MD5SHA1()
		{
			// 36 bytes times 8 gives 288 bits, matching the array HashFinal returns.
			HashSizeValue = 288;
			md5 = innwl.adepe(Rebex.Security.Cryptography.HashingAlgorithmId.MD5, true);
			sha1 = innwl.adepe(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, false);
		}

		public static MD5SHA1 Create()
		{
			return new MD5SHA1();
		}

		public override void Initialize()
		{
			md5.Initialize();
			sha1.Initialize();
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			// The input buffer is also given as the output at the same offset, so TransformBlock
			// writes the bytes back where they already are.
			md5.TransformBlock(array, ibStart, cbSize, array, ibStart);
			sha1.TransformBlock(array, ibStart, cbSize, array, ibStart);
		}

		public HashAlgorithm MD5
		{
			get
			{
				return md5;
			}
		}

		public HashAlgorithm SHA1
		{
			get
			{
				return sha1;
			}
		}

		protected override byte[] HashFinal()
		{
			byte[] array = new byte[36];
			// Zero-length final blocks only close each hash so its Hash property can be read; the
			// freshly allocated array is overwritten by the two copies next.
			md5.TransformFinalBlock(array, 0, 0);
			sha1.TransformFinalBlock(array, 0, 0);
			Array.Copy(md5.Hash, 0, array, 0, 16);
			Array.Copy(sha1.Hash, 0, array, 16, 20);
			return array;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				md5.Clear();
				sha1.Clear();
			}
		}
	}
}
