/*
 * Uint-backed flag enum. Z and Q share the value 8, so the two compare equal.
 */
namespace Rebex.Net
{
	internal enum OAA : uint
	{
		T = 0u,
		D = 1u,
		A = 2u,
		O = 4u,
		Z = 8u,
		Q = 8u,
		J = 0x10u,
		U = 0x20u,
		L = 0x40u,
		I = 0x80u,
		B = 0x100u,
		V = 0x80000000u,
		N = 0xBFu,
		M = 0xB5u,
		R = 0x800001FFu
	}
}
