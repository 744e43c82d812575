/*
 * Severity levels with explicit, sparse values from 0 to 15.
 */
namespace velmetor
{
	internal enum Severity
	{
		None = 0,
		Level1 = 1,
		Level3 = 3,
		Level4 = 4,
		Level5 = 5,
		Level6 = 6,
		Level15 = 15
	}
}
