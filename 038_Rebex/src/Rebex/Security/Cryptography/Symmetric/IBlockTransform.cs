namespace Rebex.Security.Cryptography.Symmetric
{
	internal interface IBlockTransform
	{
		/// <summary>
		/// Returns the block length
		/// </summary>
		/// <returns>Block length in bytes</returns>
		int BlockLength { get; }

		/// <summary>
		/// Each call processes exactly BlockLength bytes at the given offsets.
		/// </summary>
		void EncryptOneBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

		void DecryptOneBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
}
