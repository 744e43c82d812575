namespace ExchangeInterop {
	/// <summary>
	/// Exchange constants.
	/// </summary>
	[System.Flags]
	enum MapiAccessLevel {
		/// <summary>
		/// Being 0, HasFlag(ReadOnly) is always true, so test for Modify instead.
		/// </summary>
		ReadOnly = 0x00000000,
		Modify = 0x00000001,
	}
}
