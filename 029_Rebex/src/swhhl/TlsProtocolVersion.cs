/*
 * Wire version codes: major byte 3, with minor bytes 1 to 4.
 */
namespace swhhl {
internal enum TlsProtocolVersion : ushort {
	None = 0x0000,
	Tls10 = 0x0301,
	Tls11 = 0x0302,
	Tls12 = 0x0303,
	Tls13 = 0x0304,
}
}
