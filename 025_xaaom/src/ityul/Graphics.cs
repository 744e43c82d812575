/*
 * Draws terminal text, fills rectangles and scrolls screen areas through one of two backends,
 * picked by platform when an instance is created. On Win32NT, NativeGraphics takes the device
 * context out of a Graphics once and makes every call through GDI on it. Elsewhere,
 * ManagedGraphics draws through System.Drawing. When it holds an off-screen bitmap, it mirrors
 * each draw into that bitmap so a scroll can copy pixels back from it. Callers must end with
 * qmusw(true); in the native backend that call gives the device context back to the Graphics and
 * deletes the GDI regions.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ityul
{
	/// <summary>
	/// The color and font factory overrides live here for both backends, so the subclasses differ
	/// only in drawing, scrolling and disposal.
	/// </summary>
	internal abstract class TerminalGraphics : urtgz
	{
		public static TerminalGraphics FromBitmap(Bitmap bitmap)
		{
			if (bitmap == null)
				 throw new  System.ArgumentNullException("bitmap");
			
			
			// NativeMethods.IsWindowsNT is read from the OS platform, so on a given machine every
			// bitmap gets the same backend.
			if (NativeMethods.IsWindowsNT)
				return new NativeGraphics(bitmap);

			return new ManagedGraphics(bitmap);
		}

		/// <summary>
		/// Only the native backend keeps windowHandle, for scrolling; ownsGraphics decides whether
		/// disposal also disposes graphics.
		/// </summary>
		public static TerminalGraphics FromGraphics(Graphics graphics, IntPtr windowHandle, bool ownsGraphics)
		{
			if (graphics == null)
				 throw new  System.ArgumentNullException("graphics");

			if (NativeMethods.IsWindowsNT)
				return new NativeGraphics(graphics, windowHandle, ownsGraphics);

			return new ManagedGraphics(graphics, ownsGraphics);
		}

		/// <summary>
		/// The base version ignores the factory; only ManagedGraphics swaps its target.
		/// </summary>
		public virtual void ReplaceGraphics(System.Func<Graphics> createGraphics)
		{
		}


		public override vdhug hgptv(Color p0)
		{
			return new uebot(p0);
		}

		/// <summary>
		/// Any font that is not a TerminalFont yields null; otherwise the font's lpwak is cast to
		/// rmcez.
		/// </summary>
		public override rmcez hrhbw(oqase p0)
		{
			var f = p0 as Rebex.TerminalEmulation.TerminalFont;

			if (f == null)
				return null;

			return (rmcez)f.lpwak;
		}
	}

	internal class NativeGraphics : TerminalGraphics, vftde
	{
		/// <summary>
		/// This is zero when built from a bitmap or through the two-argument constructor, and then
		/// pclft scrolls nothing.
		/// </summary>
		private readonly IntPtr windowHandle;
		private readonly Graphics graphics;
		private readonly bool ownsGraphics;
		/// <summary>
		/// Taken in the constructor and held until disposal; while it is held, the Graphics must
		/// not be drawn on through its own methods.
		/// </summary>
		private IntPtr hdc;
		/// <summary>
		/// updateRegion is scratch space that ScrollWindowEx fills with the exposed area on each
		/// scroll; clipRegion is the current clip, or zero for none.
		/// </summary>
		private IntPtr updateRegion, clipRegion;
		private readonly Matrix identityMatrix;
		private bool disposed;

		public NativeGraphics(Graphics graphics, IntPtr windowHandle, bool ownsGraphics)
			: this(graphics, ownsGraphics)
		{
			this.windowHandle = windowHandle;
		}

		public NativeGraphics(Bitmap bitmap)
			: this(Graphics.FromImage(bitmap), true)
		{
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		public NativeGraphics(Graphics graphics, bool ownsGraphics)
		{
			this.graphics = graphics;
			this.ownsGraphics = ownsGraphics;

			// Get the HDC for the graphics object, which we'll need for P/Invoke
			hdc = NativeMethods.IsWindowsNT ? this.graphics.GetHdc() : IntPtr.Zero;

			// Create the object for clipping operations.
			if (NativeMethods.IsWindowsNT)
				updateRegion = NativeMethods.CreateRectRgn(0, 0, 0, 0);

			identityMatrix = new Matrix();
			// With TA_CENTER plus the zero TA_TOP flags, the x given to text output is the text's
			// horizontal center and y is its top.
			NativeMethods.SetTextAlign(hdc, NativeMethods.TA_CENTER);
			// Opaque mode makes text output paint its cell background, so redrawn glyphs cover the
			// old ones.
			NativeMethods.SetBkMode(hdc, NativeMethods.OPAQUE);
		}

		/// <summary>
		/// A second call returns at once. Regions are deleted on both paths because they are
		/// unmanaged GDI handles.
		/// </summary>
		protected override void qmusw(bool p0)
		{
			if (disposed)
				return;

			this.disposed = true;

			if (p0)
			{
				// Release the HDC from the Graphic object, to restore its state
				graphics.ReleaseHdc(hdc);
				this.hdc = IntPtr.Zero;

				if (this.ownsGraphics)
					graphics.Dispose();
			}

			DeleteRegions();
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		private void DeleteRegions()
		{
			if (updateRegion != IntPtr.Zero)
			{
				NativeMethods.DeleteObject(updateRegion);
				updateRegion = IntPtr.Zero;
			}

			if (clipRegion != IntPtr.Zero)
			{
				NativeMethods.DeleteObject(clipRegion);
				clipRegion = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Pushes any GDI calls still batched on this thread to the device.
		/// </summary>
		public override void gghsw()
		{
			FlushGdi();
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		private void FlushGdi()
		{
			NativeMethods.GdiFlush();
		}


		/// <summary>
		/// Any earlier clip region is deleted first. An empty rectangle selects a zero region,
		/// which removes clipping. Rectangle(10, 20, 30, 40) becomes the region (10, 20, 40, 60).
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		public void vodac(Rectangle p0)
		{
			if (clipRegion != IntPtr.Zero)
			{
				NativeMethods.DeleteObject(clipRegion);
				clipRegion = IntPtr.Zero;
			}

			if (p0.IsEmpty == false)
			{
				// SelectClipRgn uses a copy of the region, so clipRegion is kept only so it can be
				// deleted later.
				clipRegion = NativeMethods.CreateRectRgn(p0.Left, p0.Top, p0.Right, p0.Bottom);
			}
			else
			{
				clipRegion = IntPtr.Zero;
			}

			NativeMethods.SelectClipRgn(hdc, clipRegion);
		}

		/// <summary>
		/// The font drawer gets a null Graphics and the held HDC, so it draws through GDI; p5 and
		/// p6 must be uebot instances.
		/// </summary>
		public override void iktpg(int p0, int p1, int p2, rmcez p3, ravda p4, vdhug p5, vdhug p6)
		{
			if (disposed)
				return;

			((wgqtl)p3).mesod(null, hdc, p0, p1, p2, p4, (uebot)p5, (uebot)p6);
		}

		public override void hzfzb(vdhug p0, int p1, int p2, int p3, int p4)
		{
			if (disposed)
				return;

			FillRectNative(p0, p1, p2, p3, p4);
		}

		/// <summary>
		/// The four ints are forwarded as the left, top, right and bottom edges, and plfsp is used
		/// as the GDI brush handle.
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		private void FillRectNative(vdhug brush, int left, int top, int right, int bottom)
		{
			uebot j = (uebot)brush;
			NativeMethods.Rect rect = new NativeMethods.Rect(left, top, right, bottom);

			NativeMethods.FillRect(hdc, ref rect, j.plfsp);
		}

		/// <summary>
		/// Moves a p2 by p3 block from (p0, p1) to (p4, p5) and returns the rectangles left
		/// exposed, which the caller must repaint.
		/// </summary>
		public override Rectangle[] pclft(int p0, int p1, int p2, int p3, int p4, int p5)
		{
			if (disposed || this.windowHandle == IntPtr.Zero)
				return new Rectangle[0];

			return ScrollNative(p0, p1, p2, p3, p4, p5);
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		private Rectangle[] ScrollNative(int x, int y, int width, int height, int targetX, int targetY)
		{
			var f = new System.Drawing.Rectangle(x, y, width, height);
			var t = new System.Drawing.Rectangle(targetX, targetY, width, height);

			NativeMethods.Rect q;

			// For a move along one axis with overlap, the clip is the union of source and target.
			// For example (0,0,100,50) moving to (0,10) clips to (0,0,100,60). Otherwise only the
			// target is clipped.
			if ((x == targetX || y == targetY) && f.IntersectsWith(t))
			{
				q = new NativeMethods.Rect(Rectangle.Union(t, f));
			}
			else
			{
				q = new NativeMethods.Rect(t);
			}

			// The scroll offset is the target minus the source. Flags of 0 means nothing is
			// invalidated or erased, so the returned rectangles are the only record of what needs
			// redrawing.
			NativeMethods.ScrollWindowEx(windowHandle, targetX - x, targetY - y, IntPtr.Zero, ref q, updateRegion, IntPtr.Zero,
				0);

			using (var o = Region.FromHrgn(updateRegion))
			{
				// The identity matrix keeps the scans in device pixels; each float is truncated to
				// int.
				var m = o.GetRegionScans(this.identityMatrix);
				var result = new Rectangle[m.Length];

				for (int i = 0; i < result.Length; i++)
				{
					var scan = m[i];
					result[i] = new Rectangle((int)scan.X, (int)scan.Y, (int)scan.Width, (int)scan.Height);
				}
				return result;
			}
		}
	}

	internal class ManagedGraphics : TerminalGraphics
	{
		/// <summary>
		/// Only the width and height constructor sets this. Without it, pclft does nothing.
		/// </summary>
		private readonly bool hasBackBuffer;
		private Graphics graphics;
		private readonly bool ownsGraphics;
		private bool disposed;
		/// <summary>
		/// This is null when no back buffer was made; text then goes straight to graphics.
		/// </summary>
		private Bitmap backBuffer;
		private Graphics backBufferGraphics;
		/// <summary>
		/// Every drawing, resize, replace and dispose member locks this, so the targets cannot be
		/// swapped in the middle of a draw.
		/// </summary>
		private object syncRoot;
		/// <summary>
		/// Once the Graphics has been replaced, this instance created it and disposes it even when
		/// ownsGraphics is false.
		/// </summary>
		private bool replacedGraphics;


		public ManagedGraphics(Graphics graphics, int width, int height)
		{
			this.graphics = graphics;

			// The buffer is at least 320 by 240; width 100 and height 500 give 320 by 500.
			this.backBuffer = new Bitmap
			(
				System.Math.Max(width, 320),
				System.Math.Max(height, 240),
				System.Drawing.Imaging.PixelFormat.Format32bppArgb
			);

			backBufferGraphics = Graphics.FromImage(backBuffer);
			backBufferGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
			backBufferGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

			this.hasBackBuffer = true;

			this.syncRoot = new object();
		}

		/// <summary>
		/// Without a back buffer this returns without calling the factory. The old Graphics is
		/// disposed before createGraphics runs.
		/// </summary>
		public override void ReplaceGraphics(System.Func<Graphics> createGraphics)
		{
			lock (syncRoot)
			{
				if (backBuffer == null)
					return;

				graphics.Dispose();
				graphics = createGraphics();
				replacedGraphics = true;
			}
		}

		public ManagedGraphics(Bitmap bitmap)
			: this(Graphics.FromImage(bitmap), true)
		{
		}

		public ManagedGraphics(Graphics graphics, bool ownsGraphics)
		{
			this.graphics = graphics;
			this.ownsGraphics = ownsGraphics;

			this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
			this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

			this.syncRoot = new object();
		}

		/// <summary>
		/// Replaces the back buffer with one exactly p0 by p1, with no minimum size and no copy of
		/// the old pixels. The new bitmap is built before the old one is disposed, so a failing
		/// size leaves the old buffer in place.
		/// </summary>
		public override void aospm(int p0, int p1)
		{
			lock (syncRoot)
			{
				if (backBuffer == null)
					return;

				Bitmap c =
					new Bitmap(p0, p1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

				var cga = System.Drawing.Graphics.FromImage(c);

				this.backBufferGraphics.Dispose();
				this.backBuffer.Dispose();

				this.backBuffer = c;
				this.backBufferGraphics = cga;
			}
		}

		protected override void qmusw(bool p0)
		{
			if (disposed)
				return;

			this.disposed = true;

			if (p0)
			{
				lock (syncRoot)
				{
					// A Graphics passed in without ownership stays open unless it has since been
					// replaced.
					if (this.ownsGraphics || replacedGraphics)
						this.graphics.Dispose();

					if (backBuffer != null)
					{
						backBufferGraphics.Dispose();
						backBuffer.Dispose();
					}
				}
			}
		}

		public override void iktpg(int p0, int p1, int p2, rmcez p3, ravda p4, vdhug p5, vdhug p6)
		{
			lock (syncRoot)
			{
				if (disposed)
					return;

				((wgqtl)p3).mesod(backBufferGraphics ?? graphics, IntPtr.Zero, p0, p1, p2, p4, (uebot)p5, (uebot)p6);

				if (this.backBufferGraphics != null)
				{
					FlushGraphics(this.backBufferGraphics);
					// Copies to the screen only a single p3.fgljb by p3.cqlde area of the buffer,
					// placed at (p1, p2).
					var t = new Rectangle(p1, p2, p3.fgljb, p3.cqlde);
					this.graphics.DrawImage(this.backBuffer, p1, p2, t, GraphicsUnit.Pixel);
				}

				FlushGraphics(this.graphics);
			}
		}

		public override void hzfzb(vdhug p0, int p1, int p2, int p3, int p4)
		{
			uebot j = (uebot)p0;

			lock (syncRoot)
			{
				if (disposed)
					return;

				// The fill goes to both targets so the back buffer stays the same as the screen;
				// the four ints are x, y, width and height here.
				this.graphics.FillRectangle(j.dyvfn, p1, p2, p3, p4);
				this.FlushGraphics(this.graphics);

				if (this.backBufferGraphics != null)
				{
					this.backBufferGraphics.FillRectangle(j.dyvfn, p1, p2, p3, p4);
					FlushGraphics(this.backBufferGraphics);
				}
			}
		}

		public override Rectangle[] pclft(int p0, int p1, int p2, int p3, int p4, int p5)
		{
			lock (syncRoot)
			{
				if (disposed || !hasBackBuffer || this.backBufferGraphics == null)
					return new Rectangle[0];

				var h = new Rectangle(p0, p1, p2, p3);
				var w = new Rectangle(p4, p5, p2, p3);

				// The block is moved inside the back buffer first. The screen then takes the
				// target area from the buffer, so (0,20,640,460) moving to (0,0) copies buffer
				// rows 20 to 480 up to row 0, then shows (0,0,640,460). No exposed area is
				// reported.
				this.backBufferGraphics.DrawImage(this.backBuffer, p4, p5, h, GraphicsUnit.Pixel);
				FlushGraphics(backBufferGraphics);

				this.graphics.DrawImage(this.backBuffer, p4, p5, w, GraphicsUnit.Pixel);
				FlushGraphics(this.graphics);

				return new Rectangle[0];
			}
		}

		/// <summary>
		/// Graphics.Flush does not wait for the drawing to finish.
		/// </summary>
		private void FlushGraphics(Graphics target)
		{
			target.Flush();
		}
	}
}
