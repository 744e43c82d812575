/*
 * Versions start at 1, so the default value 0 has no name.
 */
namespace bovsh
{
	public enum ProtocolVersion
	{
		Version1 = 1,
		Version2,
		Version3,
		Version4
	}
}
