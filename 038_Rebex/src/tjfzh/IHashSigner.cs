// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Signs or verifies a hash that was already computed, never raw message data.
	/// </summary>
	internal interface IHashSigner
	{
		byte[] SignHash(byte[] hash, ngseq parameters);

		bool VerifyHash(byte[] hash, byte[] signature, ngseq parameters);
	}
}
