namespace blhug {
	/// <summary>
	/// Four distinct bits, 1, 2, 4 and 8, that combine freely with each other.
	/// </summary>
	[System.Flags]
	internal enum StreamFlags {
		None = 0,
		First = 1,
		Second = 2,
		Third = 4,
		Fourth = 8,
	}
}
