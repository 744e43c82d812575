namespace egurq
{
	/// <summary>
	/// Adds wwbbd to the hyumv property from nvdsy.
	/// </summary>
	internal interface nltwx : nvdsy
	{
		ulong wwbbd();
	}
	internal interface nvdsy
	{
		ulong hyumv { get; }
	}
}
