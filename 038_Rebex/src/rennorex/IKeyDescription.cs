using Rebex.Security.Cryptography;

namespace rennorex {
	/// <summary>
	/// Describes a key by name, algorithm and size.
	/// </summary>
	internal interface IKeyDescription {

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the algorithm.
		/// </summary>
		AsymmetricKeyAlgorithmId Algorithm { get; }

		/// <summary>
		/// Gets the key size, in bits.
		/// </summary>
		int KeySize { get; }
}
}
