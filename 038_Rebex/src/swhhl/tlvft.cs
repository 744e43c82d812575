namespace swhhl
{
	/// <summary>
	/// A function of five arguments.
	/// </summary>
	internal delegate TR tlvft<TA1, TA2, TA3, TA4, TA5, TR>(TA1 first, TA2 second, TA3 third, TA4 fourth, TA5 fifth);
}
