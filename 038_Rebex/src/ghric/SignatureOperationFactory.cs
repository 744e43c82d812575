namespace ghric
{
	using Rebex.Security.Cryptography.Pkcs;

	/// <summary>
	/// Creates <see cref="ssiwu.xqahy"/> instances to provide asymmetric signature generation.
	/// </summary>
	internal interface SignatureOperationFactory
	{
		/// <summary>
		/// Generates new key pair and creates a <see cref="ssiwu.xqahy"/>.
		/// </summary>
		/// <returns>A pending operation object.</returns>
		rrqvs GenerateKeyPair();

		/// <summary>
		/// Creates a <see cref="ssiwu.xqahy"/> using a private key.
		/// </summary>
		/// <param name="privateKey">A private key to set up the operation.</param>
		/// <returns>A pending operation object.</returns>
		rrqvs CreateFromPrivateKey(PrivateKeyInfo privateKey);

		/// <summary>
		/// Creates a <see cref="ssiwu.xqahy"/> using a public key.
		/// </summary>
		/// <param name="publicKey">A public key to set up the operation.</param>
		/// <returns>A pending operation object.</returns>
		rrqvs CreateFromPublicKey(PublicKeyInfo publicKey);
	}
}
