namespace swhhl
{
	/// <summary>
	/// A function of three arguments.
	/// </summary>
	internal delegate TR vsckm<TA1, TA2, TA3, TR>(TA1 first, TA2 second, TA3 third);
}
