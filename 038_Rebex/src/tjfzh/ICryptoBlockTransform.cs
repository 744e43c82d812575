// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Direction tells whether this transform encrypts, decrypts or does both.
	/// </summary>
	internal interface ICryptoBlockTransform
	{
		CipherDirection Direction { get; }

		/// <summary>
		/// Transforms the block of data which is located in <paramref name="buffer"/> array
		/// between <paramref name="offset"/> and <paramref name="count"/>
		/// using chaining mode and key.
		/// </summary>
		void Process(byte[] buffer, int offset, int count, TransformFlags flags);

		/// <summary>
		/// Transforms the block of data which is located in <paramref name="buffer"/> array
		/// between <paramref name="offset"/> and <paramref name="count"/>
		/// using chaining mode and key.
		/// </summary>
		int ProcessFinal(byte[] buffer, int offset, int count);

		/// <summary>
		/// Gets InnerBlockSize of internal cryptographic object.
		/// </summary>
		/// <returns>The value of the inner block size.</returns>
		int GetInnerBlockSize();
	}
}
