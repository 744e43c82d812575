/*
 * Caches one zero-filled byte block per hashing algorithm, sized to that algorithm's output length
 * as reported by HashingAlgorithm.ykzsb, and exposes both the length and the cached block as
 * extension methods.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Rebex.Security.Cryptography;

namespace axqwa;

internal static class puwjm
{
	/// <summary>
	/// The ConcurrentDictionary lets threads share this cache; once a block is stored for an
	/// algorithm, later calls get that same stored value.
	/// </summary>
	private static readonly ConcurrentDictionary<HashingAlgorithmId, cvgth<byte>> zeroBlocks = new ConcurrentDictionary<HashingAlgorithmId, cvgth<byte>>();

	private static readonly Func<HashingAlgorithmId, cvgth<byte>> createZeroBlock = algorithm => new byte[(int)algorithm.bwnlf()];

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static tpvms bwnlf(this HashingAlgorithmId algorithm)
	{
		return new tpvms((int)HashingAlgorithm.ykzsb(algorithm).Value);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static cvgth<byte> clkvc(this HashingAlgorithmId algorithm)
	{
		return zeroBlocks.GetOrAdd(algorithm, createZeroBlock);
	}
}
