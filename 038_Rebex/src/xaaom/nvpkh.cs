using System.Security.Cryptography;
using Rebex.Security.Cryptography;
namespace xaaom
{
	/// <summary>
	/// Variant of <see cref="rwkzr"/> based on SHA-512.
	/// </summary>
	internal class nvpkh : rwkzr
	{
		/// <summary>
		/// Creates an instance of <see cref="nvpkh"/> class.
		/// </summary>
		public nvpkh() : base(HashingAlgorithmId.SHA512, false)
		{
		}

		/// <summary>
		/// Factory method that creates an instance of <see cref="nvpkh"/> class.
		/// </summary>
		/// <returns>
		/// An instance of <see cref="nvpkh"/> class.
		/// </returns>
		public static nvpkh whved()
		{
			// Builds a separate instance on every call; nothing is shared or cached between
			// callers.
			return new nvpkh();
		}
	}
}
