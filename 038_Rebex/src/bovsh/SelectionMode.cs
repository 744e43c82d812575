/*
 * Modes numbered from 1 to 3; zero, the default, has no name.
 */
namespace bovsh
{
	internal enum SelectionMode
	{
		Mode1 = 1,
		Mode2,
		Mode3
	}
}
