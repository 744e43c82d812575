/*
 * Computes a one-shot digest with a BCrypt hash algorithm handle supplied by the caller. Each call
 * allocates its own hash object, creates a hash, feeds the whole input, reads the digest length
 * and finishes. Dispose does nothing, so the algorithm handle stays the caller's to release.
 */
using System;
using System.Runtime.InteropServices;
using tzguv;

namespace tzguv
{
	internal class yfisi : IDisposable
	{
		private readonly llxxx hashAlgorithmHandle;

		public yfisi(llxxx hashAlgHandle)
		{
			if (hashAlgHandle == null)
			{
				throw new ArgumentNullException(@"hashAlgHandle");
			}

			this.hashAlgorithmHandle = hashAlgHandle;
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Empty input is accepted and yields the digest of zero bytes.
		/// </summary>
		public byte[] qawud(byte[] inputData)
		{
			if (inputData == null)
			{
				throw new ArgumentNullException(@"inputData");
			}

			int objectLength = ahkwr.srmcn("ObjectLength", (nrwbd.tqmnm) this.hashAlgorithmHandle);
			// The hash object buffer must outlive the hash handle. The nested using blocks dispose
			// the hash handle before the buffer is freed.
			using (nrwbd.rbaqq hashObject = new nrwbd.rbaqq(Marshal.AllocHGlobal(objectLength)))
			{
				nrwbd.dxfzs(nrwbd.BCryptCreateHash((nrwbd.tqmnm) this.hashAlgorithmHandle, out nrwbd.zlffp hashHandle, hashObject, objectLength, null, 0, 0));
				using (hashHandle)
				{
					nrwbd.dxfzs(nrwbd.BCryptHashData(hashHandle, inputData, inputData.Length, 0));
					byte[] lengthBuffer = new byte[4];
					int resultLength = 0;
					// The digest length is read from the hash handle rather than the algorithm
					// handle, and it sizes the output array passed to BCryptFinishHash.
					nrwbd.dxfzs(nrwbd.BCryptGetProperty((SafeHandle) hashHandle, "HashDigestLength", lengthBuffer, lengthBuffer.Length, ref resultLength, 0));
					int digestLength = BitConverter.ToInt32(lengthBuffer, 0);
					byte[] digest = new byte[digestLength];
					nrwbd.dxfzs(nrwbd.BCryptFinishHash(hashHandle, digest, digestLength, 0));
					return digest;
				}
			}
		}
	}
}
