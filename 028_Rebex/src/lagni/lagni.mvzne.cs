/*
 * Three values, where mlmjr is zero and so is the default.
 */
namespace lagni
{
	internal enum mvzne
	{
		mlmjr,
		embfh,
		xxsdu
	}
}
