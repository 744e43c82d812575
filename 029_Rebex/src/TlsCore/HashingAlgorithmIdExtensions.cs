namespace TlsCore {
	using System;
	using Rebex;
	using System.Collections.Concurrent;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Extension methods for the <see cref="HashingAlgorithmId"/> enum.
	/// </summary>
	internal static class HashingAlgorithmIdExtensions
	{
		/// <summary>
		/// Zero hashes are cached per algorithm and shared by all callers, so a returned segment
		/// must not be written to.
		/// </summary>
		private static readonly ConcurrentCache<HashingAlgorithmId, ArrayView<byte>> zeroHashes = new ConcurrentCache<HashingAlgorithmId, ArrayView<byte>>();
		private static readonly System.Func<HashingAlgorithmId, ArrayView<byte>> zeroHashFactory = CreateZeroArrayFromHashingAlgorithmId;

		/// <summary>
		/// Encapsulates a <see cref="HashingAlgorithmId"/> value in a <see cref="PseudoKnownHashingAlgorithm"/>.
		/// </summary>
		/// <param name="hashingAlgorithmId">The <see cref="HashingAlgorithmId"/> value to encapsulate.</param>
		/// <returns>An instance of a <see cref="PseudoKnownHashingAlgorithm"/>.</returns>
		public static PseudoKnownHashingAlgorithm ToPseudoKnownHashingAlgorithm(this HashingAlgorithmId hashingAlgorithmId)
		{
			// Wraps the hash length given in bits. This throws when the identifier has no known
			// length, because Value is read without a check.
			return new PseudoKnownHashingAlgorithm(HashingAlgorithm.GetHashLengthBitSize(hashingAlgorithmId).Value);
		}

		/// <summary>
		/// Gets the byte array representation of a zero hash for a corresponding <see cref="HashingAlgorithmId" />.
		/// </summary>
		/// <param name="hashingAlgorithmId">The hashing algorithm.</param>
		/// <returns>A zero hash initialized array.</returns>
		public static ArrayView<byte> GetZeroHash(this HashingAlgorithmId hashingAlgorithmId)
		{
			return zeroHashes.GetOrAddObsolete(hashingAlgorithmId, zeroHashFactory);
		}

		private static ArrayView<byte> CreateZeroArrayFromHashingAlgorithmId(HashingAlgorithmId x)
		{
			// The array length is taken from the int conversion of the wrapped value.
			return (ArrayView<byte>)new byte[(int)x.ToPseudoKnownHashingAlgorithm()];
		}
	}
}
