// Written from its callers (nlgdm.llrdc/nnflr, the "IntrinsicsFunctionsEnabled" option): the process-wide switch for hardware intrinsics.
namespace przdo
{
	internal static class qlbex
	{
		private static volatile bool disabled;

		/// <summary>
		/// Lets the hardware intrinsics be used (the default).
		/// </summary>
		internal static void uarkw()
		{
			disabled = false;
		}

		/// <summary>
		/// Keeps the hardware intrinsics from being used.
		/// </summary>
		internal static void kctyl()
		{
			disabled = true;
		}

		/// <summary>
		/// Whether the hardware intrinsics may be used.
		/// </summary>
		internal static bool teohp()
		{
			return !disabled;
		}
	}
}
