/*
 * Three-state progress marker: nothing started, pending, or ready.
 */
namespace Rebex.IO.Compression
{
	internal enum AYR
	{
		None,
		Pending,
		Ready
	}
}
