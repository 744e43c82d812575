/*
 * Enum with a member at -1 and two at 1 and 2; zero is unnamed.
 */
namespace tvxml
{
	internal enum ienku
	{
		iivqn = -1,
		zfgte = 1, 
		sishy = 2, 
	}
}
