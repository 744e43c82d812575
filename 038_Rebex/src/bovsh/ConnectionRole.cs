/*
 * Three unnumbered roles, which take the implicit values 0, 1 and 2.
 */
namespace bovsh
{
	internal enum ConnectionRole
	{
		Role0,
		Role1,
		Role2
	}
}
