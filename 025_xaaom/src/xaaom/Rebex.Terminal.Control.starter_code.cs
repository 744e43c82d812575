/*
 * Declares the Win32 user32, gdi32 and gdiplus entry points and the message, scroll-bar,
 * background-mode, text-output and alignment constants used for native painting, plus a RECT
 * struct in the native layout. IsWindowsNT computes the platform check once and caches it for
 * later calls; the brush helpers use it to choose between native GDI and System.Drawing.
 */
namespace xaaom {
internal class NativeMethods
{
    private static bool? isWindowsNT;

    /// <summary>
    /// Wheel delta for one notch of a standard mouse wheel; scroll amounts come in multiples of it.
    /// </summary>
    public const int WHEEL_DELTA = 120;

    public const int WM_PAINT = 15;

    public const int WM_ERASEBKGND = 20;

    public const int WM_KEYDOWN = 256;

    public const int WM_SYSCHAR = 262;

    /// <summary>
    /// Base of the range for application-defined window messages; private messages are WM_USER plus
    /// an offset.
    /// </summary>
    public const int WM_USER = 1024;

    public const int SB_LINEUP = 0;

    public const int SB_LINEDOWN = 1;

    public const int SB_PAGEUP = 2;

    public const int SB_PAGEDOWN = 3;

    /// <summary>
    /// Background modes for SetBkMode: TRANSPARENT leaves the area behind text untouched, OPAQUE
    /// fills it with the SetBkColor color.
    /// </summary>
    public const int TRANSPARENT = 1;

    public const int OPAQUE = 2;

    /// <summary>
    /// ExtTextOut option flags: ETO_OPAQUE fills the passed rectangle with the background color and
    /// ETO_CLIPPED clips text to it; OR-ed together they give 6.
    /// </summary>
    public const int ETO_OPAQUE = 2;

    public const int ETO_CLIPPED = 4;

    /// <summary>
    /// Alignment flags for SetTextAlign; one horizontal and one vertical flag are OR-ed, e.g.
    /// TA_LEFT | TA_BASELINE is 24, placing the reference point at the left end of the baseline.
    /// </summary>
    public const int TA_LEFT = 0;

    public const int TA_RIGHT = 2;

    public const int TA_CENTER = 6;

    public const int TA_TOP = 0;

    public const int TA_BOTTOM = 8;

    public const int TA_BASELINE = 24;

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
    public static extern int PostMessage(nint hWnd, int msg, nint wParam, nint lParam);

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ScrollWindowEx")]
    public static extern int ScrollWindowEx(nint hwnd, int dx, int dy, nint scroll, ref RECT clip, nint region, nint update, uint flags);

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "FillRect")]
    public static extern int FillRect(nint hdc, ref RECT rectangle, nint brush);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SelectObject")]
    public static extern nint SelectObject(nint hdc, nint hgdiobj);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern int DeleteObject(nint hObject);

    /// <summary>
    /// Both overloads bind to ExtTextOutW and differ only in the by-ref buffer type; the native
    /// call reads count UTF-16 units starting at that address, and SetLastError lets
    /// Marshal.GetLastWin32Error report failures.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "ExtTextOutW", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
    public static extern int ExtTextOut(nint hdc, int x, int y, int options,
        ref RECT rectange, ref char c, int count, nint dx);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "ExtTextOutW", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
    public static extern int ExtTextOut(nint hdc, int x, int y, int options,
        ref RECT rectange, ref int c, int count, nint dx);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GdiFlush")]
    public static extern int GdiFlush();

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreatePatternBrush")]
    public static extern nint CreatePatternBrush(nint hbitmap);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateBitmap")]
    public static extern nint CreateBitmap(int width, int height, int planes, int bitsPerPixel, byte[] bits);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetTextColor")]
    public static extern int SetTextColor(nint hdc, int color);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetBkColor")]
    public static extern int SetBkColor(nint hdc, int color);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetBkMode")]
    public static extern int SetBkMode(nint hdc, int mode);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetTextAlign", ExactSpelling = false)]
    public static extern int SetTextAlign(nint hdc, int mode);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateSolidBrush", ExactSpelling = false)]
    public static extern nint CreateSolidBrush(int color);

    /// <summary>
    /// The erase flag is marshaled as a four-byte Win32 BOOL.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetUpdateRgn", ExactSpelling = false)]
    public static extern int GetUpdateRgn(nint hwd, nint hrgn, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] bool erase);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateRectRgn", ExactSpelling = false)]
    public static extern nint CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

    [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SelectClipRgn", ExactSpelling = false)]
    internal static extern int SelectClipRgn(nint hdc, nint hrgn);

    [System.Runtime.InteropServices.DllImport("gdiplus.dll", EntryPoint = "GdipSetImagePalette")]
    internal static extern int GdipSetImagePalette(nint image, nint palette);

    public static bool IsWindowsNT
    {
        get
        {
            // The first read queries Environment.OSVersion; later reads return the cached value.
            if (!isWindowsNT.HasValue)
            {
                isWindowsNT = System.Environment.OSVersion.Platform == System.PlatformID.Win32NT;
            }
            return isWindowsNT.Value;
        }
    }

    /// <summary>
    /// The private constructor blocks instances; all other members are static, constant or nested
    /// types.
    /// </summary>
    private NativeMethods()
    {
    }

    /// <summary>
    /// Fields stay in left, top, right, bottom order because the struct is passed by ref to native
    /// calls expecting the Win32 RECT layout.
    /// </summary>
    public struct RECT
    {
        private int left;

        private int top;

        private int right;

        private int bottom;

        /// <summary>
        /// Converts origin and size to edges, with right and bottom exclusive: RECT(10, 20, 30, 40)
        /// stores left 10, top 20, right 40, bottom 60.
        /// </summary>
        public RECT(int x, int y, int width, int height)
        {
            left = x;
            top = y;
            right = x + width;
            bottom = y + height;
        }

        public RECT(System.Drawing.Rectangle rectangle)
            : this(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height)
        {
        }

        /// <summary>
        /// Moves all four edges by the same amount, so width and height are unchanged.
        /// </summary>
        public void Offset(int dx, int dy)
        {
            left += dx;
            top += dy;
            right += dx;
            bottom += dy;
        }
    }
}
}
