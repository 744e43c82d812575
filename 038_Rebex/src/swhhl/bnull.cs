namespace swhhl
{
	/// <summary>
	/// A function of four arguments.
	/// </summary>
	internal delegate TR bnull<TA1, TA2, TA3, TA4, TR>(TA1 first, TA2 second, TA3 third, TA4 fourth);
}
