/*
 * Versions as 16-bit codes: 769 is 0x0301, with high byte 3 and low byte 1.
 */
namespace ccwsx
{
	internal enum ProtocolVersion : ushort
	{
		None = 0,
		Tls10 = 769,
		Tls11 = 770,
		Tls12 = 771,
		Tls13 = 772
	};
}
