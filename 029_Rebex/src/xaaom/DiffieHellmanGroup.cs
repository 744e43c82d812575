/*
 * Diffie-Hellman group identifiers starting at 23; only the first member is numbered, so the rest
 * count upward: Ffdhe6144 is 24 and Modp6144 is 29.
 */
using xaaom;

namespace xaaom
{
    internal enum DiffieHellmanGroup : int
    {
		Ffdhe4096 = 23,
		Ffdhe6144,
		Ffdhe8192,
		Modp2048,
		Modp3072,
		Modp4096,
		Modp6144,
    }
}
