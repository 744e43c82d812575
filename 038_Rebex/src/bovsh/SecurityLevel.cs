/*
 * Levels 1 to 5; the default value 0 matches no member.
 */
namespace bovsh
{
	public enum SecurityLevel
	{
		Level1 = 1,
		Level2,
		Level3,
		Level4,
		Level5
	}
}
