/*
 * Two values, where kybzt is zero and so is the default.
 */
namespace lagni
{
	internal enum wpqff
	{
		kybzt,
		jjvwu
	}
}
