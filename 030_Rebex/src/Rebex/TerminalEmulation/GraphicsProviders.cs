/*
 * Provides the surfaces a terminal draws onto: character cells, filled rectangles and scrolled
 * blocks. The Create overloads return a native Win32 device-context provider when
 * NativeMethods.IsWindows is true and a GDI+ provider otherwise. The parameterless overload
 * returns a provider that draws nothing and sets IsDummy. The Win32 provider draws through an HDC
 * taken from a Graphics and scrolls the control's window natively, returning the uncovered strips
 * for the caller to repaint. When built from a control, the GDI+ provider mirrors all drawing into
 * an off-screen bitmap and copies from it to the screen, all under one lock.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security;
using System.Windows.Forms;
#pragma warning disable 0419, 1574
#nullable enable
// ReSharper disable InconsistentNaming
namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Graphics provider for the Terminal control.
	/// </summary>
	internal abstract class GraphicsProvider : IDisposable
	{
		private bool _isDummy;

		/// <summary>
		/// Set to true only by DummyGraphicsProvider, so code holding a provider can tell that
		/// nothing it draws will appear.
		/// </summary>
		internal bool IsDummy
		{
			get => _isDummy;
			set => _isDummy = value;
		}

		/// <summary>
		/// Moves the width-by-height block at (x, y) so its top-left lands at (newX, newY),
		/// returning areas left to repaint. GDI+ providers and disposed or control-less Win32
		/// providers return an empty array; the dummy returns null.
		/// </summary>
		public abstract Rectangle[] ScrollRectangle(int x, int y, int width, int height, int newX, int newY);

		public abstract void FillRectangle(TerminalBrush pen, int x, int y, int width, int height);

		public abstract void DrawChar(char c, int x, int y, TerminalFont font, FontStyle style, TerminalBrush background, TerminalBrush foreground);

		protected GraphicsProvider()
		{
		}

		/// <summary>
		/// The base Resize, Flush, BeginUpdate and EndUpdate do nothing; Win32 overrides Flush and
		/// GDI+ overrides Resize.
		/// </summary>
		public virtual void Resize(int width, int height)
		{
		}

		public virtual void Flush()
		{
		}

		public virtual void BeginUpdate()
		{
		}

		public virtual void EndUpdate()
		{
		}

		#region Factory Members

		/// <summary>
		/// Creates a provider that draws nothing.
		/// </summary>
		public static GraphicsProvider Create()
		{
			return new DummyGraphicsProvider();
		}

		/// <summary>
		/// Creates graphics buffer for a control.
		/// </summary>
		public static GraphicsProvider Create(Control control)
		{
			if (control == null)
			{
				throw new ArgumentNullException(nameof(control));
			}

			// Win32 needs the window handle, read from the control in its constructor; the GDI+
			// variant instead allocates a back buffer and follows the control's size changes.
			if (NativeMethods.IsWindows)
			{
				return new Win32GraphicsProvider(control);
			}
			return new GdiPlusGraphicsProvider(control);
		}

		/// <summary>
		/// Creates graphics buffer sitting on top of a Bitmap.
		/// </summary>
		public static GraphicsProvider Create(Bitmap bitmap)
		{
			if (bitmap == null)
			{
				throw new ArgumentNullException(nameof(bitmap));
			}

			if (NativeMethods.IsWindows)
			{
				return new Win32GraphicsProvider(bitmap);
			}

			return new GdiPlusGraphicsProvider(bitmap);
		}

		/// <summary>
		/// Creates graphics buffer tied to a specific Graphics object.
		/// </summary>
		internal static GraphicsProvider Create(Graphics graphics, bool disposeGraphics)
		{
			if (graphics == null)
			{
				throw new ArgumentNullException(nameof(graphics));
			}

			// With disposeGraphics false, Dispose leaves the Graphics for the caller to release,
			// though the Win32 provider still releases the HDC it took.
			if (NativeMethods.IsWindows)
			{
				return new Win32GraphicsProvider(graphics, disposeGraphics);
			}

			return new GdiPlusGraphicsProvider(graphics, disposeGraphics);
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs only if Dispose was never called; passing false tells overrides to free native
		/// handles but not touch managed objects.
		/// </summary>
		~GraphicsProvider()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
		#endregion
	}

	/// <summary>
	/// Empty graphic buffer. Can be used for emulation where neither screen update, nor
	/// delta detection is required.
	/// </summary>
	internal class DummyGraphicsProvider : GraphicsProvider
	{
		public DummyGraphicsProvider()
		{
			IsDummy = true;
		}

		public override Rectangle[] ScrollRectangle(int x, int y, int width, int height, int newX, int newY)
		{
			// Returns null rather than an array, so a dummy reports no areas to repaint.
			return null!;
		}

		public override void FillRectangle(TerminalBrush pen, int x, int y, int width, int height)
		{
		}

		public override void DrawChar(char c, int x, int y, TerminalFont font, FontStyle style, TerminalBrush background, TerminalBrush foreground)
		{
		}
	}

	/// <summary>
	/// Win32-based graphics using Device Context of the control.
	/// </summary>
	internal class Win32GraphicsProvider : GraphicsProvider
	{
		private readonly Control? _control;
		private readonly IntPtr _handle;
		private readonly Graphics _graphics;
		private readonly bool _disposeGraphics;
		/// <summary>
		/// Device context taken from _graphics in the constructor and held until Dispose; text and
		/// fills go straight to it.
		/// </summary>
		private IntPtr _hdc;
		/// <summary>
		/// One native region reused by every ScrollCore call to receive the area ScrollWindowEx
		/// uncovers; deleted in DeleteRegions.
		/// </summary>
		private IntPtr _scrollRegion;
		/// <summary>
		/// Clip region selected by SetClip, or zero when no clip is set.
		/// </summary>
		private IntPtr _clipRegion;
		/// <summary>
		/// Identity transform, so GetRegionScans returns scans in device pixels.
		/// </summary>
		private readonly System.Drawing.Drawing2D.Matrix _matrix;
		private bool _disposed;


		/// <param name="control">Control where it should draw</param>
		public Win32GraphicsProvider(Control control)
			: this(control.CreateGraphics(), true)
		{
			_control = control;

			// Only this constructor sets _control and _handle; bitmap and Graphics providers keep
			// them empty, which makes ScrollRectangle return an empty array for them.
			_handle = _control.Handle;
		}

		/// <param name="bitmap">Bitmap where it should draw</param>
		public Win32GraphicsProvider(Bitmap bitmap)
			: this(Graphics.FromImage(bitmap), true)
		{
		}

		[SecuritySafeCritical]
		public Win32GraphicsProvider(Graphics graphics, bool disposeGraphics)
		{
			IsDummy = false;

			_graphics = graphics;
			_disposeGraphics = disposeGraphics;
			if (!NativeMethods.IsWindows)
			{
				_hdc = IntPtr.Zero;
			}
			else
			{
				// The HDC stays taken for the provider's lifetime and is given back only by
				// ReleaseHdc in Dispose.
				_hdc = _graphics.GetHdc();
			}

			if (NativeMethods.IsWindows)
			{
				_scrollRegion = NativeMethods.CreateRectRgn(0, 0, 0, 0);
			}

			_matrix = new System.Drawing.Drawing2D.Matrix();

			// Text alignment and background mode are set once on the HDC, so every later DrawChar
			// through it uses them.
			NativeMethods.SetTextAlign(_hdc, 6);
			NativeMethods.SetBkMode(_hdc, 2);
		}

		protected override void Dispose(bool disposing)
		{
			if (_disposed)
				return;

			_disposed = true;

			// The HDC belongs to a managed Graphics, so it is released only on the Dispose path;
			// native regions are deleted from the finalizer too.
			if (disposing)
			{
				_graphics.ReleaseHdc(_hdc);
				_hdc = IntPtr.Zero;

				if (_disposeGraphics)
					_graphics.Dispose();
			}

			DeleteRegions();
		}

		[SecuritySafeCritical]
		private void DeleteRegions()
		{
			if (_scrollRegion != IntPtr.Zero)
			{
				NativeMethods.DeleteObject(_scrollRegion);
				_scrollRegion = IntPtr.Zero;
			}

			if (_clipRegion != IntPtr.Zero)
			{
				NativeMethods.DeleteObject(_clipRegion);
				_clipRegion = IntPtr.Zero;
			}
		}


		public override void Flush()
		{
			FlushGdi();
		}

		[SecuritySafeCritical]
		private void FlushGdi()
		{
			NativeMethods.GdiFlush();
		}


		[SecuritySafeCritical]
		public void SetClip(Rectangle clipRect)
		{
			// The previous clip region is deleted first, so repeated calls hold one handle at
			// most; an empty rectangle selects a null region, removing clipping.
			if (_clipRegion != IntPtr.Zero)
			{
				NativeMethods.DeleteObject(_clipRegion);
				_clipRegion = IntPtr.Zero;
			}

			if (!clipRect.IsEmpty)
				_clipRegion = NativeMethods.CreateRectRgn(clipRect.Left, clipRect.Top, clipRect.Right, clipRect.Bottom);
			else
				_clipRegion = IntPtr.Zero;

			NativeMethods.SelectClipRgn(_hdc, _clipRegion);
		}

		public override void DrawChar(char c, int x, int y, TerminalFont font, FontStyle style, TerminalBrush background, TerminalBrush foreground)
		{
			if (_disposed)
				return;

			// A null Graphics makes the font draw through the raw HDC.
			font.DrawChar(null, _hdc, c, x, y, style, background, foreground);
		}

		public override void FillRectangle(TerminalBrush pen, int x, int y, int width, int height)
		{
			if (_disposed)
				return;

			FillRectangleCore(pen, x, y, width, height);
		}

		[SecuritySafeCritical]
		private void FillRectangleCore(TerminalBrush pen, int x, int y, int width, int height)
		{
			NativeMethods.RECT _rect = new NativeMethods.RECT(x, y, width, height);
			NativeMethods.FillRect(_hdc, ref _rect, pen.Handle);
		}


		public override Rectangle[] ScrollRectangle(int x, int y, int width, int height, int newX, int newY)
		{
			if (_disposed || _control == null)
				return new Rectangle[0];

			return ScrollCore(x, y, width, height, newX, newY);
		}

		[SecuritySafeCritical]
		private Rectangle[] ScrollCore(int x, int y, int width, int height, int newX, int newY)
		{
			Rectangle _oldRect = new Rectangle(x, y, width, height);
			Rectangle _newRect = new Rectangle(newX, newY, width, height);

			NativeMethods.RECT _regionRect;
			// A purely horizontal or vertical move over an overlapping area scrolls the union of
			// both rectangles. For example, (0,20,100,80) moved to (0,0) scrolls (0,0,100,100).
			// Otherwise only the destination rectangle is scrolled.
			if ((x == newX || y == newY) && _oldRect.IntersectsWith(_newRect))
				_regionRect = new NativeMethods.RECT(Rectangle.Union(_newRect, _oldRect));
			else
				_regionRect = new NativeMethods.RECT(_newRect);

			// The offsets are signed, so the example above gives dx 0 and dy -20.
			NativeMethods.ScrollWindowEx(_handle, newX - x, newY - y, IntPtr.Zero, ref _regionRect, _scrollRegion, IntPtr.Zero, 0u);

			using (Region _r = Region.FromHrgn(_scrollRegion))
			{
				// Each float scan is truncated to int below; the resulting rectangles are the
				// strips the caller must repaint.
				RectangleF[] _scans = _r.GetRegionScans(_matrix);
				Rectangle[] _result = new Rectangle[_scans.Length];
				for (int i = 0; i < _result.Length; i++)
				{
					RectangleF _scan = _scans[i];
					_result[i] = new Rectangle((int)_scan.X, (int)_scan.Y, (int)_scan.Width, (int)_scan.Height);
				}

				return _result;
			}
		}
	}

	/// <summary>
	/// GDI+ based graphics.
	/// </summary>
	internal class GdiPlusGraphicsProvider : GraphicsProvider
	{
		private readonly Control? _control;
		/// <summary>
		/// Screen surface, replaced when the control's size changes, so it is swapped and used only
		/// under _sync.
		/// </summary>
		private Graphics
		   _graphics;
		private readonly bool _disposeGraphics;
		private bool _disposed;
		/// <summary>
		/// Buffer bitmap.
		/// </summary>
		private Bitmap?
		   _buffer;
		/// <summary>
		/// Buffer graphics.
		/// </summary>
		private Graphics?
		   _bufferGraphics;
		/// <summary>
		/// Guards _graphics, _buffer and _bufferGraphics, which the SizeChanged handler, Resize,
		/// Dispose and every drawing call replace or use.
		/// </summary>
		private object _sync;

		/// <param name="control">Control where it should draw</param>
		public GdiPlusGraphicsProvider(Control control)
		{
			_graphics = control.CreateGraphics();
			_disposeGraphics = true;

			// The buffer is at least 320x240, e.g. a 200x100 control gets a 320x240 buffer; later
			// Resize calls set the exact size.
			_buffer = new Bitmap(Math.Max(control.Width, 320), Math.Max(control.Height, 240), PixelFormat.Format32bppArgb);
			_bufferGraphics = Graphics.FromImage(_buffer);
			_bufferGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
			_bufferGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

			_control = control;
			_control.SizeChanged += OnControlSizeChanged;

			_sync = new object();
		}

		/// <param name="bitmap">Bitmap where it should draw</param>
		public GdiPlusGraphicsProvider(Bitmap bitmap)
			: this(Graphics.FromImage(bitmap), true)
		{
		}

		/// <summary>
		/// Built from a Graphics or bitmap, the provider has no buffer and no control, so drawing
		/// goes straight to _graphics and scrolling does nothing.
		/// </summary>
		public GdiPlusGraphicsProvider(Graphics graphics, bool disposeGraphics)
		{
			IsDummy = false;

			_graphics = graphics;
			_disposeGraphics = disposeGraphics;

			_graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
			_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

			_sync = new object();
		}

		private void OnControlSizeChanged(object? sender, EventArgs e)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_sync, ref lockTaken);

				// _buffer is non-null only after the control constructor, which also sets
				// _control, so the null-forgiving access below has a control.
				if (_buffer == null || _disposed)
				{
					return;
				}

				_graphics.Dispose();
				_graphics = _control!.CreateGraphics();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_sync);
			}
		}

		public override void Resize(int width, int height)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_sync, ref lockTaken);

				// Providers without a buffer ignore Resize.
				if (_buffer == null)
				{
					return;
				}

				_bufferGraphics!.Dispose();
				_buffer.Dispose();

				// The old contents are not copied; the new bitmap starts blank and the 320x240
				// floor does not apply.
				Bitmap _newBuffer = new Bitmap(width, height, PixelFormat.Format32bppArgb);
				Graphics _newGraphics = Graphics.FromImage(_newBuffer);
				_buffer = _newBuffer;
				_bufferGraphics = _newGraphics;
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_sync);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (_disposed)
				return;

			// Setting the flag before locking makes draw calls that get the lock afterwards return
			// early.
			_disposed = true;

			// Only providers owning their Graphics release anything; the control and bitmap
			// constructors always pass ownership.
			if (disposing && _disposeGraphics)
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(_sync, ref lockTaken);
					_graphics.Dispose();

					if (_control != null)
						_control.SizeChanged -= OnControlSizeChanged;

					if (_buffer != null)
					{
						_bufferGraphics!.Dispose();
						_buffer.Dispose();
					}
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_sync);
				}
			}
		}

		public override void DrawChar(char c, int x, int y, TerminalFont font, FontStyle style, TerminalBrush background, TerminalBrush foreground)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_sync, ref lockTaken);

				if (_disposed)
				{
					return;
				}

				// Draws into the buffer if there is one, then copies just that cell to the same
				// screen position. For example, x=16 and y=32 with an 8x16 font copies
				// (16,32,8,16).
				font.DrawChar((_bufferGraphics ?? _graphics), IntPtr.Zero, c, x, y, style, background, foreground);

				if (_bufferGraphics != null)
				{
					FlushGraphics(_bufferGraphics);

					Rectangle _rect = new Rectangle(x, y, font.Width, font.Height);
					_graphics.DrawImage(_buffer!, x, y, _rect, GraphicsUnit.Pixel);
				}

				FlushGraphics(_graphics);
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_sync);
			}
		}

		public override void FillRectangle(TerminalBrush pen, int x, int y, int width, int height)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_sync, ref lockTaken);

				if (_disposed)
					return;

				// The fill goes to both surfaces so later cell copies and scrolls from the buffer
				// keep it.
				_graphics.FillRectangle(pen.Brush, x, y, width, height);
				FlushGraphics(_graphics);

				if (_bufferGraphics != null)
				{
					_bufferGraphics.FillRectangle(pen.Brush, x, y, width, height);
					FlushGraphics(_bufferGraphics);
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_sync);
			}
		}

		public override Rectangle[] ScrollRectangle(int x, int y, int width, int height, int newX, int newY)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_sync, ref lockTaken);

				if (!_disposed && _control != null && _bufferGraphics != null)
				{
					Rectangle _oldRect = new Rectangle(x, y, width, height);
					Rectangle _newRect = new Rectangle(newX, newY, width, height);
					// Shifts the block inside the buffer, e.g. (0,20,100,80) to (0,0), then copies
					// the destination area to the screen.
					_bufferGraphics.DrawImage(_buffer!, newX, newY, _oldRect, GraphicsUnit.Pixel);
					FlushGraphics(_bufferGraphics);

					_graphics.DrawImage(_buffer!, newX, newY, _newRect, GraphicsUnit.Pixel);
					FlushGraphics(_graphics);

					// Returns no areas to repaint because the buffer already holds the shifted
					// content.
					return new Rectangle[0];
				}
				else
				{
					return new Rectangle[0];
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_sync);
			}
		}

		private void FlushGraphics(Graphics graphics)
		{
			graphics.Flush();
		}
	}
}
