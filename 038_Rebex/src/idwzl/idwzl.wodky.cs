/*
 * Hashes a byte array in one pass with a BCrypt hash algorithm handle. It sizes and allocates an
 * unmanaged hash object, creates a hash over that object, feeds in the data, reads the digest
 * length and finishes into an array of that length.
 */
using System;
using System.Runtime.InteropServices;

namespace idwzl
{
	internal class wodky : IDisposable
	{
		private readonly cbxtz hashAlgorithmHandle;

		public wodky(cbxtz p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("hashAlgHandle");
			}
			hashAlgorithmHandle = p0;
		}

		/// <summary>
		/// Does nothing, so the algorithm handle stays owned by the caller.
		/// </summary>
		public void Dispose()
		{
		}

		public byte[] buqpa(byte[] p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("inputData");
			}
			int objectLength = jnpmx.mawrw("ObjectLength", (myzmk.uyyiu)hashAlgorithmHandle);
			using (myzmk.pksbx hashObject = new myzmk.pksbx(Marshal.AllocHGlobal(objectLength)))
			{
				uint createStatus = myzmk.BCryptCreateHash((myzmk.uyyiu)hashAlgorithmHandle, out var hashHandle, hashObject, objectLength, null, 0, 0u);
				myzmk.bfdoi(createStatus);
				using myzmk.ogumm ownedHashHandle = hashHandle;
				uint hashStatus = myzmk.BCryptHashData(hashHandle, p0, p0.Length, 0u);
				myzmk.bfdoi(hashStatus);
				byte[] lengthBuffer = new byte[4];
				int resultLength = 0;
				// The digest length is read from the hash handle itself; an empty input is
				// accepted and still yields a full-length digest.
				uint propertyStatus = myzmk.BCryptGetProperty((SafeHandle)hashHandle, "HashDigestLength", lengthBuffer, lengthBuffer.Length, ref resultLength, 0);
				myzmk.bfdoi(propertyStatus);
				int digestLength = BitConverter.ToInt32(lengthBuffer, 0);
				byte[] digest = new byte[digestLength];
				uint finishStatus = myzmk.BCryptFinishHash(hashHandle, digest, digestLength, 0u);
				myzmk.bfdoi(finishStatus);
				return digest;
			}
		}
	}
}
