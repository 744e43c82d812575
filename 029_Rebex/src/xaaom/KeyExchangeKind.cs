/*
 * Key exchange families, with Unknown as the zero default.
 */
using xaaom;

namespace xaaom
{
    internal enum KeyExchangeKind
    {
        Unknown = 0,
		Ecdh = 1,
		Dh = 2,
		Hybrid = 3,
    }
}
