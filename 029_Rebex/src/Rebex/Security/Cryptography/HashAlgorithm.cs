using Rebex.Net;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// The explicit values 0 and 1 must stay fixed if these members are stored or compared as
	/// numbers.
	/// </summary>
	internal enum HashAlgorithm
	{
		/// <summary>
		/// SHA-1 algorithm
		/// </summary>
		SHA1 = 0,
		/// <summary>
		/// SHA-2 algorithm with 256 bit digest length
		/// </summary>
		SHA256 = 1,
	}
}
