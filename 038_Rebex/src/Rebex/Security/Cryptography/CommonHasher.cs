/*
 * Computes a one-shot digest through BCrypt for the algorithm given at construction. Each
 * ComputeHash call opens its own algorithm provider and allocates the hash object in unmanaged
 * memory sized by the provider's object length. It then hashes the whole input and finishes into a
 * buffer sized by the digest length property.
 */
using System;
using System.Runtime.InteropServices;

namespace Rebex.Security.Cryptography
{
	[System.Security.SecuritySafeCritical]
	internal class CommonHasher : IDisposable
	{
		private readonly IHashAlgorithm bcryptAlgorithm;

		public CommonHasher(IHashAlgorithm alg)
		{
			if (alg == null)
				throw new ArgumentNullException("alg");
			bcryptAlgorithm = alg;
		}

		public void Dispose()
		{
		}

		public byte[] ComputeHash(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			using (var providerHandle = new CommonAlgorithmProvider(bcryptAlgorithm))
			{
				int hashObjectSize = BCryptUsageHelper.AlgorithmPropertyValue(BCryptNative.BCRYPT_OBJECT_LENGTH, (BCryptNative.SafeAlgorithmProvider)providerHandle);
				// The nested usings release the hash handle before this memory is freed, because
				// the hash object lives in this buffer for the handle's lifetime.
				using (var hashObjectMemory = new BCryptNative.BCryptObjectMemoryBuffer(Marshal.AllocHGlobal(hashObjectSize)))
				{
					BCryptNative.SafeBcryptHashHandle hashHandle;
					BCryptNative.ThrowIfFailed(BCryptNative.BCryptCreateHash((BCryptNative.SafeAlgorithmProvider)providerHandle, out hashHandle, hashObjectMemory, hashObjectSize, null, 0, 0));
					using (hashHandle)
					{
						BCryptNative.ThrowIfFailed(BCryptNative.BCryptHashData(hashHandle, data,
							data.Length, 0));
						byte[] valueBuffer = new byte[sizeof(int)];
						int resultSize = 0;
						// The digest length is read as a 4-byte integer, for example 32 for
						// SHA-256, and the result array is sized from it.
						BCryptNative.ThrowIfFailed(BCryptNative.BCryptGetProperty(hashHandle, "HashDigestLength", valueBuffer, valueBuffer.Length, ref resultSize, 0));
						int resultLength = BitConverter.ToInt32(valueBuffer, 0);
						byte[] result = new byte[resultLength];
						BCryptNative.ThrowIfFailed(BCryptNative.BCryptFinishHash(hashHandle, result, resultLength, 0));
						return result;
					}
				}
			}
		}
	}
}
