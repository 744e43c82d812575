using System;
using System.Buffers;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Rebex.Utils;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Implements the wrapper over HKDF functions (i.e. Extract and Expand).
	/// Please see RFC 5869 for more details.
	/// </summary>
	internal static class HkdfFunctionsCore
	{
		/// <summary>
		/// Implements the HKDF-Extract algorithm.
		/// </summary>
		/// <param name="salt">Optional salt. If empty, zero bytes of length equal to <paramref name="hashSizeInBytes"/> will be used as salt.</param>
		/// <param name="ikm">Input keying material.</param>
		/// <param name="hashSizeInBytes">Size of the hash in bytes.</param>
		/// <param name="hashingAlgorithmId">Hashing algorithm that will be used for computing the PRK.</param>
		public static PseudoRandomKey Extract(ArrayView<byte> salt, InputKeyingMaterial ikm, int hashSizeInBytes, HashingAlgorithmId hashingAlgorithmId)
		{
			// A non-positive size is rejected before any hashing object is created, since it would
			// leave no substitute salt to rent or slice.
			if (hashSizeInBytes <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(hashSizeInBytes));
			}

			if (ikm.Key.IsEmpty)
			{
				throw new ArgumentException(nameof(ikm));
			}

			// Captured once so the same decision controls both renting the substitute salt and
			// returning it to the pool.
			bool useZerosAsSalt = salt.IsEmpty;

			using (var hashingFunction = new HashingAlgorithm(hashingAlgorithmId))
			{
				// Use zeros as salt if no was passed.
				ArrayView<byte> actualSalt;
				if (useZerosAsSalt)
				{
					// The rented array may be longer than requested, so only its first
					// hashSizeInBytes bytes become the HMAC key.
					actualSalt = ArrayPool<byte>.Shared.Rent(hashSizeInBytes).Slice(0, hashSizeInBytes);
					Array.Clear(actualSalt.Array, 0, hashSizeInBytes);
				}
				else
				{
					actualSalt = salt;
				}

				// In HKDF-Extract the salt is the HMAC key and the IKM is the message.
				hashingFunction.KeyMode = HashingAlgorithmKeyMode.HMAC;
				hashingFunction.SetKey(actualSalt.AsArray());
				byte[] hash = hashingFunction.ComputeHash(ikm.Key.AsArray());

				if (useZerosAsSalt)
				{
					// The array goes back to the pool only when it was rented here; a salt
					// supplied by the caller is never handed to the pool.
					ArrayPool<byte>.Shared.Return(actualSalt.Array, false);
				}

				return new PseudoRandomKey(hash);
			}
		}

		/// <summary>
		/// Implements the HKDF-Expand algorithm.
		/// This method uses the HMAC as a hashing algorithm.
		/// </summary>
		/// <param name="key">Key of length at least <paramref name="hashSize"/>.</param>
		/// <param name="info">Optional context and application specific information.</param>
		/// <param name="hashSize">The size of the hash produced by the hashing algorithm as the number of bytes.</param>
		/// <param name="requiredOutputLength">Required output length as the number of bytes.</param>
		/// <param name="hashingAlgorithmId">The hashing algorithm that will be used as for the HMAC.</param>
		/// <returns>The OKM of length <paramref name="requiredOutputLength"/>.</returns>
		public static OutputKeyingMaterial Expand(PseudoRandomKey key, ArrayView<byte> info, int hashSize, int requiredOutputLength, HashingAlgorithmId hashingAlgorithmId)
		{
			if (key.Key.IsEmpty)
			{
				throw new ArgumentException(nameof(key));
			}

			if (requiredOutputLength <= 0)
			{
				throw new ArgumentOutOfRangeException(paramName: nameof(requiredOutputLength));
			}

			if (hashSize <= 0)
			{
				throw new ArgumentOutOfRangeException(paramName: nameof(hashSize));
			}

			// Verify pseudo-random key length.
			if (key.Key.Count < hashSize)
			{
				throw new ArgumentException(nameof(key));
			}

			// Read info (or empty array if info is empty).
			var infoArray = (info.IsEmpty ? CommonConstants.EMPTY_ARRAY : (ArrayView<byte>)info).Array;
			var infoOffset = info.IsEmpty ? 0 : info.Offset;
			var infoCount = info.Length;

			// Calculate maximum possible size for OKM
			int realHashSizeBytes = HashingAlgorithm.GetHashByteSize(hashingAlgorithmId).Value;
			// The limit uses the algorithm's real digest size, not the caller's hashSize. For
			// example, a 32-byte digest gives 255 * 32 = 8160 bytes.
			int maxSize = CalculateMaxAllowedOutputKeyMaterialSize(realHashSizeBytes);

			if (requiredOutputLength > maxSize)
			{
				throw new ArgumentOutOfRangeException(paramName: nameof(requiredOutputLength));
			}

			var output = new byte[requiredOutputLength];

			// Do not allocate block if not required.
			// t[0] = Empty array.
			var block = CommonConstants.EMPTY_ARRAY;
			// Reused for every block's counter byte, so nothing is allocated per iteration.
			var oneByte = new byte[1];

			int outputOffset = 0;

			using (var hashingFunction = new HashingAlgorithm(hashingAlgorithmId))
			{
				hashingFunction.KeyMode = HashingAlgorithmKeyMode.HMAC;
				hashingFunction.SetKey(key.Key.AsArray());

				using (var hashingFuncitonTransform = hashingFunction.CreateTransform())
				{
					// The counter starts at 1. Output is capped at 255 blocks, so the counter
					// never exceeds 255 and the byte cast does not wrap.
					int blockCounter = 1;
					while (outputOffset < requiredOutputLength)
					{
						// Each block is T(n) = HMAC(PRK, T(n-1) | info | n). The first pass hashes
						// the empty T(0).
						hashingFuncitonTransform.Reset();
						hashingFuncitonTransform.Process(block, 0, block.Length);
						hashingFuncitonTransform.Process(infoArray, infoOffset, infoCount);

						oneByte[0] = (byte)blockCounter;
						hashingFuncitonTransform.Process(oneByte, 0, 1);

						block = hashingFuncitonTransform.GetHash();
						// The last block may be partial. For example, 80 bytes from a 32-byte
						// digest takes three blocks that copy 32, 32 and 16 bytes.
						int bytesToCopy = Math.Min(realHashSizeBytes, requiredOutputLength - outputOffset);
						Array.Copy(block, 0, output, outputOffset, bytesToCopy);
						outputOffset += bytesToCopy;
						blockCounter++;
					}
				}
			}

			return new OutputKeyingMaterial(output);
		}

		/// <summary>
		/// Calculates the maximum allowed OKM size as the number of bytes.
		/// </summary>
		/// <param name="hashSizeInBytes">The number of bytes produced by the hash function.</param>
		/// <returns>The maximum allowed OKM size as the number of bytes.</returns>
		/// <remarks>
		/// RFC 5869 section 2.3 states: "Length of output keying material (in bytes).
		/// This value must be less than or equal to 255 * HashLength"
		/// </remarks>
		public static int CalculateMaxAllowedOutputKeyMaterialSize(int hashSizeInBytes)
		{
			// For example, a 64-byte hash gives 255 * 64 = 16320 bytes.
			return 255 * hashSizeInBytes;
		}
	}
}
