/*
 * Declares a source that returns its payload as a byte array.
 */
namespace orajx
{
	internal interface IPayloadProvider
	{
		byte[] GetPayload();
	}
}
