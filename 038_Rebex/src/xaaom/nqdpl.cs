using System.Security.Cryptography;
using Rebex.Security.Cryptography;
namespace xaaom
{
	/// <summary>
	/// Variant of <see cref="rwkzr"/> based on SHA-384.
	/// </summary>
	internal class nqdpl : rwkzr
	{
		/// <summary>
		/// Creates an instance of <see cref="nqdpl"/> class.
		/// </summary>
		public nqdpl() : base(HashingAlgorithmId.SHA384, false)
		{
		}

		/// <summary>
		/// Factory method that creates an instance of <see cref="nqdpl"/> class.
		/// </summary>
		/// <returns>
		/// An instance of <see cref="nqdpl"/> class.
		/// </returns>
		public static nqdpl vhfih()
		{
			// Builds a separate instance on every call; nothing is shared or cached between
			// callers.
			return new nqdpl();
		}
	}
}
