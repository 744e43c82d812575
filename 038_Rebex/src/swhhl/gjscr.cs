namespace swhhl
{
	/// <summary>
	/// A procedure without arguments.
	/// </summary>
	internal delegate void gjscr();
}
