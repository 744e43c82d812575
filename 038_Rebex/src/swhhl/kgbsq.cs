namespace swhhl
{
	/// <summary>
	/// A function of one argument.
	/// </summary>
	internal delegate TR kgbsq<TA1, TR>(TA1 argument);
}
