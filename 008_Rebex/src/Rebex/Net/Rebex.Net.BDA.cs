/*
 * Internal enum with two members: T is 0 and D is 1.
 */
namespace Rebex.Net
{
	internal enum BDA
	{
		T,
		D
	}
}
