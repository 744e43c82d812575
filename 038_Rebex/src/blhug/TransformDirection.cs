namespace blhug {
	/// <summary>
	/// Direction of a transform, with Encrypt as the zero default.
	/// </summary>
	internal enum TransformDirection {
		Encrypt,
		Decrypt,
	}
}
