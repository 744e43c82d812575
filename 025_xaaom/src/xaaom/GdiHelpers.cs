/*
 * Wraps GDI brushes for drawing: BrushImage holds either a native brush handle or a managed Brush
 * and frees them on dispose or finalization, while SolidBrushImage and BitmapImage fill it. On
 * Windows NT native GDI brushes are created; otherwise SolidBrushImage falls back to a
 * System.Drawing SolidBrush and BitmapImage sets no brush.
 */
namespace xaaom;

//
// helper classes for GDI32 API
//

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;

internal class BitmapImage : BrushImage
{
	private IntPtr bitmapHandle;

	public BitmapImage(int width, int height, byte[] data) : base(Color.White)
	{
		if (!NativeMethods.IsWindowsNT)
		{
			return;
		}
		// One plane at one bit per pixel makes a monochrome bitmap; the pattern brush is built
		// from it, so the bitmap is kept and deleted separately.
		bitmapHandle = NativeMethods.CreateBitmap(width, height, 1, 1, data);
		IntPtr brush = NativeMethods.CreatePatternBrush(bitmapHandle);
		SetBrushHandle(brush);
	}

	protected override void Dispose(bool disposing)
	{
		// The base call deletes the pattern brush before the bitmap it was created from is
		// deleted.
		base.Dispose(disposing);
		if (bitmapHandle != IntPtr.Zero)
		{
			NativeMethods.DeleteObject(bitmapHandle);
			bitmapHandle = IntPtr.Zero;
		}
	}
}

internal class BrushImage : GdiObject
{
	private IntPtr brushHandle;
	private Brush brushObject;

	public BrushImage(Color c) : base(c)
	{
	}

	public IntPtr hBrush
	{
		get
		{
			return brushHandle;
		}
	}

	public Brush brush
	{
		get
		{
			return brushObject;
		}
	}

	protected void SetBrushHandle(IntPtr brush)
	{
		brushHandle = brush;
	}

	protected void SetBrush(Brush brush)
	{
		brushObject = brush;
	}

	~BrushImage()
	{
		// The finalizer passes false, so only the native handle is freed; the managed Brush is
		// disposed only through an explicit Dispose.
		Dispose(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (brushHandle != IntPtr.Zero)
		{
			NativeMethods.DeleteObject(brushHandle);
			brushHandle = IntPtr.Zero;
		}
		if (disposing && brushObject != null)
		{
			brushObject.Dispose();
			brushObject = null;
		}
	}
}

internal class SolidBrushImage : BrushImage
{
	private int colorRef;

	public SolidBrushImage(Color c) : base(c)
	{
		colorRef = ToColorRef(c);
		IntPtr brush;
		if (NativeMethods.IsWindowsNT)
		{
			brush = NativeMethods.CreateSolidBrush(colorRef);
			SetBrushHandle(brush);
		}
		else
		{
			SolidBrush solidBrush = new SolidBrush(c);
			SetBrush(solidBrush);
		}
	}

	private static int ToColorRef(Color color)
	{
		// Packs into GDI COLORREF order 0x00BBGGRR, e.g. R=0x12, G=0x34, B=0x56 gives 0x563412;
		// alpha is dropped.
		return (int)color.R + ((int)color.G << 8) + ((int)color.B << 16);
	}

	public int color
	{
		get
		{
			return colorRef;
		}
	}
}
