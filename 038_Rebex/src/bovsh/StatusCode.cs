/*
 * Code0 to Code3 are 0 to 3; Unknown is -1, and 4 has no name.
 */
namespace bovsh
{
	public enum StatusCode
	{
		Unknown = -1,
		Code0,
		Code1,
		Code2,
		Code3,
		Code5 = 5,
		Code6 = 6
	}
}
