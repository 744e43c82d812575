namespace idwzl
{
	/// <summary>
	/// Represents type of the underline style.
	/// </summary>
	internal enum UnderlineStyle : int
	{
		/// <summary>
		/// Underline style values are powers of two, so they can be tested as bits.
		/// </summary>
		Single = 1,
		Double = 2,
		BoldSingle = 4,
		SingleCurly = 8
	}
}
