/*
 * Values 0, 2 and 4; 1 and 3 have no name, and the type carries no Flags attribute.
 */
namespace ipksn
{
	internal enum fvazz
	{
		dprkk,
		xivgh = 2,
		sqxfo = 4
	}
}
