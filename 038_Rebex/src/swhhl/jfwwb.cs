namespace swhhl
{
	/// <summary>
	/// A procedure of two arguments.
	/// </summary>
	internal delegate void jfwwb<TA1, TA2>(TA1 first, TA2 second);
}
