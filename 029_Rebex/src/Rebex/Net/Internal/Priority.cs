/*
 * Three priority levels, from Low (0) to High (2).
 */
namespace Rebex.Net.Internal
{
	public enum Priority : int
	{
		Low = 0,
		Normal = 1,
		High = 2,
	}
}
