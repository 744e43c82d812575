// Written from its callers (wjmaq.ChaCha20.Create): which hardware paths this platform offers.
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;

namespace wjmaq
{
	internal static class qdmku
	{
		public static bool hdvsm
		{
			get { return Avx2.IsSupported; }
		}

		public static bool srhik
		{
			get { return AdvSimd.IsSupported; }
		}
	}
}
