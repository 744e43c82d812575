/*
 * Contract that turns a value of any type TA into a string.
 */
namespace draralor
{
	internal interface IValueFormatter
	{
		string Format<TA>(TA value);
	}
}
