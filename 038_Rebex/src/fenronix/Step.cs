/*
 * Five steps numbered 1 to 5, so zero matches no member.
 */
namespace fenronix
{
	internal enum Step
	{
		First = 1,
		Second,
		Third,
		Fourth,
		Fifth
	}
}
