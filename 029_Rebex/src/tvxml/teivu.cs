using System;
using System.Runtime.InteropServices;

using tvxml;

namespace tvxml
{
	/// <summary>
	/// Constants and interop for talking to the Pageant window.
	/// </summary>
	internal static class teivu
	{
		public const string cnmto = "Pageant";
		/// <summary>
		/// Size of the shared mapping, 262144 bytes (256 KiB).
		/// </summary>
		public const uint atouc = 262144;
		/// <summary>
		/// Message id passed to SendMessageW; 74 is WM_COPYDATA.
		/// </summary>
		public const uint uitnb = 74;
		public const uint wwnkm = 2152616122;

		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);

		[DllImport("kernel32.dll", ExactSpelling = true)]
		public static extern uint GetCurrentThreadId();

		[DllImport("user32.dll", ExactSpelling = true)]
		public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Layout must match the native COPYDATASTRUCT: pointer-sized data field, byte count, then
		/// pointer.
		/// </summary>
		public struct nbhwl
		{
			public UIntPtr nwhns;
			public Int32 lonby;
			public IntPtr ujvor;
		}

		public static readonly int fjvqg = Marshal.SizeOf<nbhwl>();
	}
}
