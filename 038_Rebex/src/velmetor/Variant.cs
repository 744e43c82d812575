/*
 * Two variants, numbered 1 and 2.
 */
namespace velmetor
{
	internal enum Variant
	{
		First = 1,
		Second = 2
	}
}
