/*
 * Declares Win32 interop for finding a window by class or name, reading the current thread id and
 * sending a message synchronously, plus the WM_COPYDATA message number and the matching
 * COPYDATASTRUCT layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace przdo
{
	internal static class NativeMethods
	{
		public struct COPYDATASTRUCT_PTRAN
		{
			public UIntPtr dwData;

			public int cbData;

			public IntPtr lpData;
		}

		public const string PAGEANT_WINDOW_NAME = "Pageant";

		public const uint MAPPING_SIZE = 262144u;

		/// <summary>
		/// Computed at run time because dwData and lpData are pointer-sized, so the struct's size
		/// differs between 32-bit and 64-bit processes.
		/// </summary>
		public static readonly int COPYDATASTRUCT_SIZE = Marshal.SizeOf(typeof(COPYDATASTRUCT_PTRAN));

		public const uint WM_COPYDATA = 74u;

		public const uint AGENT_COPYDATA_ID = 2152616122u;

		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);

		[DllImport("kernel32.dll", ExactSpelling = true)]
		public static extern uint GetCurrentThreadId();

		[DllImport("user32.dll", ExactSpelling = true)]
		public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
	}
}
