/*
 * Draws terminal cells onto an Android canvas, which it creates over a bitmap, borrows from the
 * caller, or obtains per frame from a surface holder. In the surface-holder form the canvas exists
 * only between Lock and Unlock, so drawing calls must be bracketed by them. Only the canvas
 * created over a bitmap is disposed with this object.
 */
using System.Drawing;
using Android.Graphics;
using Android.Views;
using Android.Runtime;

namespace Rebex.TerminalEmulation
{
	class BitmapCanvas : Canvas, IGraphics
	{
		Android.Graphics.Canvas _canvas;

		readonly char[] _buffer;
		readonly ISurfaceHolder _surfaceHolder;

		/// <summary>
		/// True only when this object created the canvas itself, so Dispose leaves a canvas owned
		/// by the caller or by the surface alone.
		/// </summary>
		bool _disposable;


		public BitmapCanvas(Bitmap bitmap)
		{
			_canvas = new Android.Graphics.Canvas(bitmap);
			_buffer = new char[1];
			_disposable = true;
		}

		public BitmapCanvas(ISurfaceHolder holder)
		{
			_surfaceHolder = holder;
			_buffer = new char[1];
			_disposable = false;
		}

		public BitmapCanvas(Android.Graphics.Canvas canvas)
		{
			_canvas = canvas;
			_buffer = new char[1];
			_disposable = false;
		}

		/// <summary>
		/// Does not copy pixels; the returned rectangle covers both the source and target areas,
		/// which the caller must repaint.
		/// </summary>
		public override Rectangle[] Copy(int sourceLeft, int sourceTop, int sourceWidth, int sourceHeight, int targetLeft, int targetTop)
		{
			// Example: source left 0, top 10, width 80, height 20 and target top 9 give LTRB(0, 9,
			// 80, 30), the union of both areas.
			return new Rectangle[]
			{
				Rectangle.FromLTRB(
					System.Math.Min(sourceLeft, targetLeft),
					System.Math.Min(sourceTop, targetTop),
					System.Math.Max(sourceLeft, targetLeft) + sourceWidth,
					System.Math.Max(sourceTop, targetTop) + sourceHeight)
			};
		}


		public override void Clear(NativeSolidBrush brush, int targetLeft, int targetTop, int targetWidth, int targetHeight)
		{
			RectF rect = new RectF(targetLeft, targetTop, targetLeft + targetWidth, targetTop + targetHeight);
			_canvas.DrawRect(rect, brush.Paint);
		}

		public override void DrawChar(char c, int x, int y, TerminalFont font, FontStyle style, NativeSolidBrush foreBrush, NativeSolidBrush backBrush)
		{
			_buffer[0] = c;
			foreBrush.Paint.SetTypeface(font.FontFace);
			foreBrush.Paint.TextSize = font.FontSize;
			backBrush.Paint.SetTypeface(font.FontFace);
			backBrush.Paint.TextSize = font.FontSize;

			RectF rect = new RectF(x, y, x + font.Width, y + font.Height);
			_canvas.DrawRect(rect, backBrush.Paint);


			float startY = 0;

			// Android reports the ascent as a negative distance above the baseline, so subtracting
			// it moves the baseline down and puts the glyph's top at y.
			startY -= font.FontMetrics.Ascent;

			// The background is filled before this check, so a character the font draws itself
			// still gets its cell cleared first.
			if (font.DrawSpecialChar(this, c, x, y, foreBrush, backBrush))
				return;

			_canvas.DrawText(_buffer, 0, 1, x, y + startY, foreBrush.Paint);
		}


		public override void Lock()
		{
			if (_surfaceHolder != null)
			{
				_canvas = _surfaceHolder.LockCanvas();
			}
		}

		public override void Unlock()
		{
			if (_surfaceHolder != null)
			{
				_surfaceHolder.UnlockCanvasAndPost(_canvas);
				_canvas = null;
			}
		}

		public override void Resize(int width, int height)
		{
		}


		public override void Flush()
		{
			if (_canvas != null)
			{
				// With a surface holder this posts the finished frame and at once locks a fresh
				// canvas; in the other two forms both calls do nothing.
				Unlock();
				Lock();
			}
		}


		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing && _disposable)
			{
				_canvas.Dispose();
			}
		}

		void IGraphics.FillRectangle(int x, int y, int width, int height, int argbColor)
		{
			Paint paint = new Paint();
			paint.Color = new Android.Graphics.Color(argbColor);
			RectF rectangle = new RectF(x, y, x + width, y + height);
			_canvas.DrawRect(rectangle, paint);
		}
	}
}
