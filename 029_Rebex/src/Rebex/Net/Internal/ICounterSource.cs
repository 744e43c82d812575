/*
 * A value source that also hands out unsigned 64-bit values through NextValue.
 */
namespace Rebex.Net.Internal
{
	internal interface ICounterSource : IValueSource
	{
		ulong NextValue();
	}
}
