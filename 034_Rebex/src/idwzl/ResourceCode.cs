/*
 * Thirteen values numbered 1 through 13; the default value 0 has no name.
 */
namespace idwzl
{
	internal enum ResourceCode
	{
		Resource1 = 1,
		Resource2,
		Resource3,
		Resource4,
		Resource5,
		Resource6,
		Resource7,
		Resource8,
		Resource9,
		Resource10,
		Resource11,
		Resource12,
		Resource13
	}
}
