/*
 * Ssl30 is 768 (0x0300), and each later member adds one, so Tls13 is 772 (0x0304).
 */
#pragma warning disable 1591

namespace ollck;

public enum ProtocolVersion
{
	None,

	Ssl30 = 768,

	Tls10,

	Tls11,

	Tls12,

	Tls13
}
