/*
 * Unknown is zero and the default; Valid is 1 and Invalid is 2.
 */
namespace ojdnq;

internal enum ResultState
{
	Unknown = 0,
	Valid,
	Invalid
}
