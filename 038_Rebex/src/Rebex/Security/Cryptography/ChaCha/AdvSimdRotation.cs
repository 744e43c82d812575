// Written from its callers (ChaCha20AdvSimd): left rotations of each 32-bit lane by the ChaCha amounts.
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;

namespace Rebex.Security.Cryptography.ChaCha
{
	internal static class AdvSimdRotation
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector128<uint> RotateLeft16(Vector128<uint> v) { return AdvSimd.Or(AdvSimd.ShiftLeftLogical(v, 16), AdvSimd.ShiftRightLogical(v, 16)); }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector128<uint> RotateLeft12(Vector128<uint> v) { return AdvSimd.Or(AdvSimd.ShiftLeftLogical(v, 12), AdvSimd.ShiftRightLogical(v, 20)); }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector128<uint> RotateLeft8(Vector128<uint> v) { return AdvSimd.Or(AdvSimd.ShiftLeftLogical(v, 8), AdvSimd.ShiftRightLogical(v, 24)); }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Vector128<uint> RotateLeft7(Vector128<uint> v) { return AdvSimd.Or(AdvSimd.ShiftLeftLogical(v, 7), AdvSimd.ShiftRightLogical(v, 25)); }
	}
}
