/*
 * Defines the drawing surface the terminal renders to and the factories that choose an
 * implementation: an inert dummy when no target is given, otherwise a BitmapCanvas over a bitmap,
 * a surface view's holder or an existing canvas. Disposal follows the standard pattern, with the
 * finalizer passing false.
 */
using System;
using System.Drawing;
using Android.Views;
using Android.Graphics;

namespace Rebex.TerminalEmulation
{
	abstract class Canvas : IDisposable
	{
		/// <summary>
		/// Set only by DummyCanvas, so callers can tell a canvas that draws nothing.
		/// </summary>
		internal bool IsDummy { get; set; }

		public static Canvas Create()
		{
			return new DummyCanvas();
		}

		public static Canvas Create(Bitmap bitmap)
		{
			return new BitmapCanvas(bitmap);
		}

		public static Canvas Create(SurfaceView surfaceView)
		{
			return new BitmapCanvas(surfaceView.Holder);
		}

		public static Canvas Create(Android.Graphics.Canvas canvas)
		{
			return new BitmapCanvas(canvas);
		}

		public abstract Rectangle[] Copy(int sourceLeft, int sourceTop, int sourceWidth, int sourceHeight, int targetLeft, int targetTop);
		public abstract void Clear(NativeSolidBrush brush, int targetLeft, int targetTop, int targetWidth, int targetHeight);
		public abstract void DrawChar(char c, int x, int y, TerminalFont font, FontStyle style, NativeSolidBrush foreBrush, NativeSolidBrush backBrush);

		public virtual void Resize(int width, int height) { }

		public virtual void Flush() { }
		public virtual void Lock() { }
		public virtual void Unlock() { }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~Canvas()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	class DummyCanvas : Canvas
	{
		public DummyCanvas()
		{
			IsDummy = true;
		}

		public override Rectangle[] Copy(int sourceLeft, int sourceTop, int sourceWidth, int sourceHeight, int targetLeft, int targetTop)
		{
			// Returns null rather than an area to repaint, since nothing was drawn.
			return null;
		}

		public override void Clear(NativeSolidBrush brush, int targetLeft, int targetTop, int targetWidth, int targetHeight)
		{
		}

		public override void DrawChar(char c, int x, int y, TerminalFont font, FontStyle style, NativeSolidBrush foreBrush, NativeSolidBrush backBrush)
		{
		}
	}
}
