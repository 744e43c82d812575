namespace gxmkg
{
	/// <summary>
	/// Written from its callers (qyouw and the archive): the central directory's state; the default
	/// is unchanged, dufao marks header lengths changed so a shrinking save is needed, teiya marks
	/// that the shrinking pass has run.
	/// </summary>
	internal enum kqugd
	{
		dufao = 1,
		teiya = 2,
	}
}
