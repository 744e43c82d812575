/*
 * Exposes a single read-only unsigned 64-bit value.
 */
namespace lagni
{
	internal interface wrojs
	{
		ulong Value { get; }
	}
}
