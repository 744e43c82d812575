namespace fenronix
{
	internal interface IBlockTransform
	{
		/// <summary>
		/// Each call handles one block of BlockSize bytes, read from the input at its offset and
		/// written to the output at its offset.
		/// </summary>
		int BlockSize { get; }

		void EncryptBlock(byte[] p0, int p1, byte[] p2, int p3);

		void DecryptBlock(byte[] p0, int p1, byte[] p2, int p3);
	}
}
