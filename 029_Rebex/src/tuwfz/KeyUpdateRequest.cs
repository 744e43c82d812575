/*
 * Byte-sized TLS 1.3 KeyUpdate request flag: NotRequested is 0, Requested is 1.
 */
namespace tuwfz
{
	internal enum KeyUpdateRequest : byte
	{
		NotRequested,
		Requested
	}
}
