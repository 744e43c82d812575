namespace blhug {
	/// <summary>
	/// Signs data or checks a signature over it, both using the same zxskf parameters.
	/// </summary>
	internal interface ISignatureAlgorithm {
		byte[] Sign(byte[] data, zxskf parameters);

		bool Verify(byte[] data, byte[] signature, zxskf parameters);
	}
}
