namespace blhug {
	/// <summary>
	/// TransformFinalBlock takes no input, so anything it writes comes from state left by earlier
	/// TransformBlock calls.
	/// </summary>
	internal interface ICryptoFinalTransform : ICryptoBlockTransform {
		int TransformFinalBlock(byte[] output, int outputOffset);
	}
}
