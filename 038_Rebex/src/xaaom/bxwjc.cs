using System.Security.Cryptography;
using Rebex.Security.Cryptography;
namespace xaaom
{
	/// <summary>
	/// Variant of <see cref="rwkzr"/> based on SHA-256.
	/// </summary>
	internal class bxwjc : rwkzr
	{
		/// <summary>
		/// Creates an instance of <see cref="bxwjc"/> class.
		/// </summary>
		public bxwjc() : base(HashingAlgorithmId.SHA256, false)
		{
		}

		/// <summary>
		/// Factory method that creates an instance of <see cref="bxwjc"/> class.
		/// </summary>
		/// <returns>
		/// An instance of <see cref="bxwjc"/> class.
		/// </returns>
		public static bxwjc lihxp()
		{
			// Builds a separate instance on every call; nothing is shared or cached between
			// callers.
			return new bxwjc();
		}
	}
}
