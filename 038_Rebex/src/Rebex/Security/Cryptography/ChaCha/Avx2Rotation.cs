// Written from its callers (ChaCha20Avx2): left rotations of each 32-bit lane by the ChaCha amounts.
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Rebex.Security.Cryptography.ChaCha
{
	internal static class Avx2Rotation
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector256<uint> RotateLeft16(Vector256<uint> v) { return Avx2.Or(Avx2.ShiftLeftLogical(v, 16), Avx2.ShiftRightLogical(v, 16)); }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector256<uint> RotateLeft12(Vector256<uint> v) { return Avx2.Or(Avx2.ShiftLeftLogical(v, 12), Avx2.ShiftRightLogical(v, 20)); }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector256<uint> RotateLeft8(Vector256<uint> v) { return Avx2.Or(Avx2.ShiftLeftLogical(v, 8), Avx2.ShiftRightLogical(v, 24)); }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector256<uint> RotateLeft7(Vector256<uint> v) { return Avx2.Or(Avx2.ShiftLeftLogical(v, 7), Avx2.ShiftRightLogical(v, 25)); }
	}
}
