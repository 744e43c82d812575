namespace blhug {
	/// <summary>
	/// A disposable transform that is keyed with SetKey and SetIV, then processes input ranges in
	/// InputBlockSize units through TransformBlock, which returns an int.
	/// </summary>
	internal interface ICryptoBlockTransform : System.IDisposable {
		public abstract int InputBlockSize { get; }
		void SetKey(byte[] key);
		void SetIV(byte[] iv);

		int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
	}
}
