namespace velmetor
{
	/// <summary>
	/// Two-valued switch; Off is 0 and so is the default.
	/// </summary>
	internal enum Switch
	{
		Off = 0,
		On = 1
	}
}
