using System.Security.Cryptography;

namespace idwzl
{
	internal class qhnqv : Rebex.Security.Cryptography.HMAC
	{
		/// <summary>
		/// HMAC fixed to SHA-1 with the given key.
		/// </summary>
		public qhnqv(byte[] key)
			: base(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, key)
		{
		}
	}
}
