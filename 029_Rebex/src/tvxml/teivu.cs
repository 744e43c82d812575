/*
 * Win32 imports and constants that tvith uses to reach the Pageant window through WM_COPYDATA.
 */
using System;
using System.Runtime.InteropServices;

using tvxml;

namespace tvxml
{
	internal static class NativeMethods
	{
		public const string PAGEANT_WINDOW_NAME = "Pageant";
		/// <summary>
		/// Size in bytes of the shared mapping that tvith creates and views.
		/// </summary>
		public const uint MAPPING_SIZE = 262144;
		public const uint WM_COPYDATA = 74;
		public const uint AGENT_COPYDATA_ID = 2152616122;

		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);

		[DllImport("kernel32.dll", ExactSpelling = true)]
		public static extern uint GetCurrentThreadId();

		[DllImport("user32.dll", ExactSpelling = true)]
		public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Field order and types follow the Win32 COPYDATASTRUCT layout: a pointer-sized tag, a
		/// byte count and a data pointer.
		/// </summary>
		public struct COPYDATASTRUCT_PTRAN
		{
			public UIntPtr dwData;
			public Int32 cbData;
			public IntPtr lpData;
		}

		public static readonly int COPYDATASTRUCT_SIZE = Marshal.SizeOf<COPYDATASTRUCT_PTRAN>();
	}
}
