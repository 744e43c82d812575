/*
 * Encodes a wwddu message into a pspdw of bytes.
 */
namespace ccwsx
{
	internal interface IMessageEncoder
	{
		pspdw<byte> Encode(wwddu message);
	}
}
