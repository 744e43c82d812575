/*
 * Two-byte TLS version codes with a high byte of 3 and a low byte of 1 to 4 for TLS 1.0 to 1.3;
 * None is 0.
 */
using Rebex.Net.Tls13;

namespace idwzl
{
	internal enum TlsProtocolVersion : ushort
	{

		None,

		Tls10 =	0x0301,

		Tls11 =	0x302,

		Tls12 =	0x303,

		Tls13	=	0x304,
	}
}
