/*
 * Stages numbered 1 to 3.
 */
namespace velmetor
{
	internal enum Stage
	{
		First = 1,
		Second,
		Third
	}
}
