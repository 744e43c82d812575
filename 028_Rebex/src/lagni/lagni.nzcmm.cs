/*
 * Three values, where vretp is zero and so is the default.
 */
namespace lagni
{
	internal enum nzcmm
	{
		vretp,
		ygkkz,
		cneal
	}
}
