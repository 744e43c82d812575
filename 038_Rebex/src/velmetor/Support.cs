namespace velmetor
{
	/// <summary>
	/// Support level, ordered from None (0) to Full (2).
	/// </summary>
	internal enum Support
	{
		None = 0,
		Partial = 1,
		Full = 2
	}
}
