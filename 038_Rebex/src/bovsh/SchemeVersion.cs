/*
 * Versions 1 to 3; the default value 0 matches no member.
 */
namespace bovsh
{
	public enum SchemeVersion
	{
		Version1 = 1,
		Version2,
		Version3
	}
}
