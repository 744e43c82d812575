namespace swhhl
{
	/// <summary>
	/// A function without arguments.
	/// </summary>
	internal delegate TR mrdfz<TR>();
}
