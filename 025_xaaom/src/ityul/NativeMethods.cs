/*
 * Declares the GDI and user32 functions and constants that the native drawing backend calls, plus
 * a RECT-shaped struct and a platform flag.
 */
using System;
using System.Runtime.InteropServices;

namespace ityul
{
	internal class NativeMethods
	{
		public const int LOGPIXELSX = 88;   // Logical pixels/inch in X
		public const int LOGPIXELSY = 90;   // Logical pixels/inch in Y

		/// <summary>
		/// Four ints in sequence match the Win32 RECT layout, so the struct can be passed by ref;
		/// Right and Bottom are edges, not sizes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct Rect
		{
			public int Left, Top, Right, Bottom;

			public Rect(int left, int top, int right, int bottom)
			{
				Left = left;
				Top = top;
				Right = right;
				Bottom = bottom;
			}

			public Rect(System.Drawing.Rectangle rectangle)
			{
				Left = rectangle.Left;
				Top = rectangle.Top;
				Right = rectangle.Right;
				Bottom = rectangle.Bottom;
			}
		}

		[DllImport("gdi32", CharSet = CharSet.Unicode)]
		public static extern int SetTextAlign(IntPtr hdc, uint fMode);

		[DllImport("gdi32", CharSet = CharSet.Unicode)]
		public static extern int SetTextColor(IntPtr hdc, uint crColor);

		[DllImport("gdi32", CharSet = CharSet.Unicode)]
		public static extern int SetBkMode(IntPtr hdc, int mode);
       
		[DllImport("gdi32", CharSet = CharSet.Unicode)]
        public static extern IntPtr ExtCreateRegion(IntPtr lpXform, uint nCount, string pRgnData);

		/// <summary>
		/// prcScroll is an IntPtr so callers can pass zero to scroll the whole client area.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int ScrollWindowEx(IntPtr hWnd, int dx, int dy, IntPtr prcScroll,
			[In] ref Rect prcClip, IntPtr hrgnUpdate, IntPtr prcUpdate, uint flags);

		[DllImport("user32.dll")]
		public static extern uint FillRect(IntPtr hDC, [In] ref Rect lprc, IntPtr hbr);

		[DllImport("gdi32")]
		public static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
		
		[DllImport("gdi32")]
		public static extern int SelectClipRgn(IntPtr hdc, IntPtr hrgn);

		[DllImport("gdi32.dll")]
		public static extern int DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		public static extern int GdiFlush();

		/// <summary>
		/// These follow the GDI text-alignment flags; TA_LEFT and TA_TOP are zero, so combining
		/// them changes nothing.
		/// </summary>
		public const uint TA_LEFT = 0;

		public const uint TA_RIGHT = 2;

		public const uint TA_CENTER = 6;

		public const uint TA_TOP = 0;

		public const uint TA_BOTTOM = 8;

		public const uint TA_BASELINE = 24;
        
		public const uint SW_INVALIDATE = 0x0002;
		public const uint SW_SCROLLCHILDREN = 0x0001;
		public const uint SW_ERASE = 0x0004;

		public const int OPAQUE = 2;
		public const int TRANSPARENT = 1;

		/// <summary>
		/// Evaluated once when the class is first used; both factories and the native constructor
		/// branch on it.
		/// </summary>
		public static bool IsWindowsNT = Environment.OSVersion.Platform == PlatformID.Win32NT;
	}
}
