using System.Security.Cryptography;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents an implementation of the HMAC-SHA-1 message authentication 
	/// algorithm.
	/// </summary>
	/// <exclude/>
	internal class BMB : Rebex.Security.Cryptography.HMAC
	{
		/// <summary>
		/// HMAC using SHA1Managed as the hash, with A as the key.
		/// </summary>
		public BMB(byte[] A)
			: base(typeof(SHA1Managed), A)
		{
		}
	}
}
