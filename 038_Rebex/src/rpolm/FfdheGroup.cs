/*
 * Finite-field Diffie-Hellman group identifiers stored as ushort; None (0) means no group is
 * selected.
 */
namespace rpolm
{
	internal enum FfdheGroup : ushort
	{
		None = 0,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
	}
}
