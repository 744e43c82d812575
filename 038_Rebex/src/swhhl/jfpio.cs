namespace swhhl
{
	/// <summary>
	/// A function of two arguments.
	/// </summary>
	internal delegate TR jfpio<TA1, TA2, TR>(TA1 first, TA2 second);
}
