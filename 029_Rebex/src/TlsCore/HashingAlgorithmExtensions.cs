namespace TlsCore {
	using System;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Extensions for the <see cref="HashingAlgorithm"/> class.
	/// </summary>
	internal static class HashingAlgorithmExtensions
	{
		/// <summary>
		/// Gets the pseudo-known instance of a <see cref="PseudoKnownHashingAlgorithm"/>.
		/// </summary>
		/// <param name="hashingAlgorithm">The hash algorithm.</param>
		/// <returns>
		/// An instance of a <see cref="PseudoKnownHashingAlgorithm"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="hashingAlgorithm"/> is <c>null</c>.</exception>
		public static PseudoKnownHashingAlgorithm ToPseudoKnownHashingAlgorithm(this HashingAlgorithm hashingAlgorithm)
		{
			// A null argument fails here before the member access below.
			if (hashingAlgorithm == null)
			{
				throw new ArgumentNullException(nameof(hashingAlgorithm));
			}

			// Delegates to the conversion based on the algorithm identifier.
			return hashingAlgorithm.Algorithm.ToPseudoKnownHashingAlgorithm();
		}
	}
}
