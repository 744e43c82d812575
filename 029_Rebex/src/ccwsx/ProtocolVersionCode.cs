/*
 * Byte-sized version codes with gaps. These numbers differ from ProtocolVersion's two-byte values,
 * e.g. Tls12 is 22 here but 771 there, so casting between the two enums does not map one version
 * onto the other.
 */
using Rebex.Net;
using System.Net.Sockets;

namespace ccwsx
{
	internal enum ProtocolVersionCode : byte
	{
		Ssl30 = 0,
		Tls10 = 10,
		Tls11 = 20,
		Tls12 = 22,
		Tls13 = 40,
		Draft13 = 42,
		Draft14 = 43,
		Draft15 = 44,
		Draft16 = 45,
		Draft17 = 46,
		Draft18 = 47,
		Draft19 = 48,
		Draft20 = 49,
		Draft21 = 50,
		Draft22 = 51,
		Draft23 = 70,
		Draft24 = 71,
		Draft25 = 80,
		Draft26 = 86,
		Draft27 = 90,
		Draft28 = 109,
		Reserved110 = 110,
		Dtls10 = 112,
		Dtls11 = 113,
		Dtls12 = 115,
		Dtls13 = 116,
		Reserved120 = 120
	}
}
