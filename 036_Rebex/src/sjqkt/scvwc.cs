namespace sjqkt
{
	/// <summary>
	/// Represents the compression/decompression state.
	/// </summary>
	internal enum scvwc
	{
		/// <summary>
		/// Values take 0, 1 and 2 in declaration order.
		/// </summary>
		lmgoi,
		nxvdg,
		ipndf
	}
}
