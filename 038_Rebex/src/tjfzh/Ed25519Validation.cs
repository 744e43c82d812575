// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Settings for Ed25519 signature validation.
	/// </summary>
	internal enum Ed25519Validation
	{
		/// <summary>
		/// Validate the public key and check the group equation using cofactors.
		/// </summary>
		Strict = 0,

		/// <summary>
		/// Validate the public key and check the group equation without using cofactors.
		/// </summary>
		Standard = 1,

		/// <summary>
		/// Do not validate the public key and check the group equation without using cofactors; these checks are to be performed by the user of the component assuming the signature.
		/// </summary>
		Minimal = 2,
	}
}
