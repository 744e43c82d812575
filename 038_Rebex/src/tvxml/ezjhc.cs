/*
 * Public enum of three values, 1 to 3; zero names no member.
 */
namespace tvxml
{
	public enum ezjhc
	{
		vigas = 1,
		uocdp,
		ycuyj
	}
}
