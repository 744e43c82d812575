/*
 * Four request modes numbered 1 to 4. Zero, the default, has no name.
 */
namespace App.Files
{
	internal enum RequestMode
	{
		Mode1 = 1,
		Mode2 = 2,
		Mode3 = 3,
		Mode4 = 4,
	}
}
