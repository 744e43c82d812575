/*
 * Maps a hashing algorithm id to its output size, and hands out one cached buffer of that many
 * bytes per algorithm id. That zero-filled buffer serves as HKDF input where a stage has no key
 * material.
 */
using System.Collections.Concurrent;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Internal.Crypto
{
	internal static class HashingAlgorithmIdExtensions
	{
		private static readonly ConcurrentDictionary<HashingAlgorithmId, ArrayView<byte>> ArrayCache =
			new ConcurrentDictionary<HashingAlgorithmId, ArrayView<byte>>();

		private static readonly System.Func<HashingAlgorithmId, ArrayView<byte>> valueFactory = h => (ArrayView<byte>)new byte[(int)h.HashedMessageSize()];

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static HashedMessageSize HashedMessageSize(this HashingAlgorithmId hashingAlgorithmId) =>
			new HashedMessageSize(HashInfo.GetOutputSize(hashingAlgorithmId).Value);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static ArrayView<byte> NullArrayPool(this HashingAlgorithmId hashingAlgorithmId)
		{
			// GetOrAdd may run the factory more than once under a race, but only one array is
			// kept. Every caller shares that array, so writing into it changes what later callers
			// receive.
			return ArrayCache.GetOrAdd(hashingAlgorithmId, valueFactory);
		}
	}
}
