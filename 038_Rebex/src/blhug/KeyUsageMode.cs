namespace blhug {
	/// <summary>
	/// Three modes, None, Standard and Extended, where None is the zero default.
	/// </summary>
	internal enum KeyUsageMode {
		None,

		Standard,

		Extended,
	}
}
