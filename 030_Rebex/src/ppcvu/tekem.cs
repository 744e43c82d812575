/*
 * Provides a GDI+ drawing surface for terminal output that draws single characters, fills
 * rectangles and moves pixel regions. When it is built from a Control, it keeps an off-screen
 * 32-bit ARGB bitmap. Characters are drawn into that bitmap and the affected cell is copied to the
 * control's Graphics, fills go to both surfaces, and region moves shift pixels inside the bitmap
 * before copying them to the screen. When it is built from a Bitmap or an existing Graphics, there
 * is no back buffer, so drawing goes straight to that Graphics and region moves do nothing.
 * Drawing, resizing and disposal all lock syncRoot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ppcvu
{
	internal class tekem : pdelp
	{
		private readonly Control targetControl;
		private Graphics screenGraphics;
		private readonly bool ownsGraphics;
		private bool disposed;
		private Bitmap backBuffer;
		private Graphics backBufferGraphics;
		private object syncRoot;
		public tekem(Control control)
		{
			this.screenGraphics = control.CreateGraphics();
			// The buffer is at least 320x240, so a 100x50 control still gets a 320x240 bitmap.
			this.backBuffer = new Bitmap(Math.Max(control.Width, 320), Math.Max(control.Height, 240), PixelFormat.Format32bppArgb);
			this.backBufferGraphics = Graphics.FromImage(this.backBuffer);
			this.backBufferGraphics.SmoothingMode = SmoothingMode.HighSpeed;
			this.backBufferGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.targetControl = control;
			this.ownsGraphics = true;
			// This handler only renews the screen Graphics; the bitmap itself is replaced only
			// through litie.
			this.targetControl.SizeChanged += new EventHandler(this.OnControlSizeChanged);
			this.syncRoot = new object();
		}

		private void OnControlSizeChanged(object sender, EventArgs e)
		{
			lock (this.syncRoot)
			{
				if (this.backBuffer == null)
				{
					return;
				}

				// A fresh Graphics is taken from the control so that later drawing matches its new
				// size.
				this.screenGraphics.Dispose();
				this.screenGraphics = this.targetControl.CreateGraphics();
			}
		}
		public tekem(Bitmap bitmap) : this(Graphics.FromImage(bitmap), true)
		{
		}

		public tekem(Graphics graphics, bool ownsObject)
		{
			this.hpazt = false;
			this.screenGraphics = graphics;
			this.ownsGraphics = ownsObject;
			this.screenGraphics.SmoothingMode = SmoothingMode.HighSpeed;
			this.screenGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.syncRoot = new object();
		}

		public override void litie(int width, int height)
		{
			lock (this.syncRoot)
			{
				if (this.backBuffer == null)
				{
					return;
				}
				this.backBufferGraphics.Dispose();
				this.backBuffer.Dispose();
				// The old pixels are discarded rather than copied, so the new buffer starts blank.
				Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
				Graphics graphics = Graphics.FromImage(bitmap);
				this.backBuffer = bitmap;
				this.backBufferGraphics = graphics;
			}
		}

		protected override void uhwhe(bool disposing)
		{
			// A second call returns at once, and the drawing methods skip their work once this
			// flag is set.
			if (this.disposed) return;
			this.disposed = true;
			if (disposing && this.ownsGraphics)
			{
				lock (this.syncRoot)
				{
					if (this.targetControl != null)
					{
						this.targetControl.SizeChanged -= this.OnControlSizeChanged;
					}
					this.screenGraphics.Dispose();
					if (this.backBuffer != null)
					{
						this.backBufferGraphics.Dispose();
						this.backBuffer.Dispose();
					}
				}
			}
		}

		public override void kuvgv(char character, int x, int y, Rebex.TerminalEmulation.TerminalFont font, FontStyle style, muomp foreground, muomp background)
		{
			lock (this.syncRoot)
			{
				if (!this.disposed)
				{
					// The glyph goes to the back buffer when one exists, otherwise directly to the
					// screen.
					font.emxrp(this.backBufferGraphics ?? this.screenGraphics, IntPtr.Zero, character, x, y, style, foreground, background);
					if (this.backBufferGraphics != null)
					{
						this.Flush(this.backBufferGraphics);
						// The source rectangle sits at the same position as the destination, so
						// only the cell is copied; for example, an 8x16 font at (16,32) copies the
						// 8x16 block at (16,32).
						Rectangle srcRect = new Rectangle(x, y, font.Width, font.Height);
						this.screenGraphics.DrawImage(this.backBuffer, x, y, srcRect, GraphicsUnit.Pixel);
					}
					this.Flush(this.screenGraphics);
				}
			}
		}

		public override void whpfa(muomp color, int x, int y, int width, int height)
		{
			lock (this.syncRoot)
			{
				if (!this.disposed)
				{
					// Filling both surfaces keeps the buffer in step with the screen, because
					// later moves copy from the buffer.
					this.screenGraphics.FillRectangle(color.aepkw, x, y, width, height);
					this.Flush(this.screenGraphics);
					if (this.backBufferGraphics != null)
					{
						this.backBufferGraphics.FillRectangle(color.aepkw, x, y, width, height);
						this.Flush(this.backBufferGraphics);
					}
				}
			}
		}

		public override Rectangle[] grldl(int sourceX, int sourceY, int width, int height, int targetX, int targetY)
		{
			lock (this.syncRoot)
			{
				if (this.disposed || this.targetControl == null || this.backBufferGraphics == null) return new Rectangle[0];
				Rectangle srcRect = new Rectangle(sourceX, sourceY, width, height);
				Rectangle targetRect = new Rectangle(targetX, targetY, width, height);
				// Source and destination are the same bitmap, so the moved pixels land at the
				// target position inside it.
				this.backBufferGraphics.DrawImage(this.backBuffer, targetX, targetY, srcRect, GraphicsUnit.Pixel);
				this.Flush(this.backBufferGraphics);
				// The target rectangle is the source here because the buffer already holds the
				// moved pixels there.
				this.screenGraphics.DrawImage(this.backBuffer, targetX, targetY, targetRect, GraphicsUnit.Pixel);
				this.Flush(this.screenGraphics);
				// An empty array is returned on every path.
				return new Rectangle[0];
			}
		}

		private void Flush(Graphics graphics)
		{
			// Forces pending GDI+ operations on that Graphics to execute.
			graphics.Flush();
		}
	}
}
