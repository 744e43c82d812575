namespace blhug {
	/// <summary>
	/// Explicit values are 0, 1, 3 through 6, and 15, leaving 2 and 7 through 14 unnamed.
	/// </summary>
	internal enum ProtocolCode {
		Zero,
		One,
		Three = 3,
		Four,
		Five,
		Six,
		Fifteen = 15
	}
}
