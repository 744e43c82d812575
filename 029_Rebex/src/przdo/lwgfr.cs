using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace przdo
{
	/// <summary>
	/// Native calls used to send requests to a key agent window.
	/// </summary>
	internal static class lwgfr
	{
		/// <summary>
		/// Layout of COPYDATASTRUCT: data tag, byte count and data pointer.
		/// </summary>
		public struct ceppg
		{
			public UIntPtr mpzxm;

			public int zzkne;

			public IntPtr pvacr;
		}

		public const string ddvam = "Pageant";

		public const uint ukaqq = 262144u;

		public static readonly int kzgrg = Marshal.SizeOf(typeof(ceppg));

		/// <summary>
		/// 74 is the WM_COPYDATA message.
		/// </summary>
		public const uint zibgm = 74u;

		public const uint zdofm = 2152616122u;

		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);

		[DllImport("kernel32.dll", ExactSpelling = true)]
		public static extern uint GetCurrentThreadId();

		[DllImport("user32.dll", ExactSpelling = true)]
		public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
	}
}
