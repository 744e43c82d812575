/*
 * Says whether something is not needed, optional or required, stored in one byte.
 */
namespace Rebex.Net.Internal
{
	internal enum Requirement : byte
	{
		None = 0,
		Optional = 1,
		Required = 2,
	}
}
