/*
 * Provides two drawing back ends behind one abstract surface: fjcvg and wqlwk pick ikuow when
 * zaytk.dhmav is set, otherwise lnxre. ikuow draws text and fills through a GDI device context
 * taken from the Graphics, and scrolls a window with ScrollWindowEx, returning the exposed area as
 * rectangles. lnxre draws with GDI+ on the Graphics and, when built with a size, mirrors fills and
 * text into an off-screen bitmap that scrolling copies from; its members lock a shared object.
 * Both ignore drawing and scrolling calls once rxjis has disposed them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Rebex.TerminalEmulation;
namespace xaaom
{
  internal abstract class okblx : ufqtz
  {
    public static okblx fjcvg(Bitmap bitmap)
    {
      if (bitmap == null)
        throw new ArgumentNullException("bitmap");
      if (zaytk.dhmav)
        return new ikuow(bitmap);
      return new lnxre(bitmap);
    }
    public static okblx wqlwk(Graphics graphics, IntPtr hdc, bool shouldDispose)
    {
      if (graphics == null)
        throw new ArgumentNullException("graphics");
      if (zaytk.dhmav)
        return new ikuow(graphics, hdc, shouldDispose);
      return new lnxre(graphics, shouldDispose);
    }
    public virtual void pytyl(Func<Graphics> p0)
    {
    }
    public override uooxh mohxj(Color color)
    {
      return new dnqtr(color);
    }
    /// <summary>
    /// Returns null for any font that is not a TerminalFont, so callers must handle a missing
    /// native font.
    /// </summary>
    public override ceckj ezjeh(zjutd font)
    {
      TerminalFont terminalFont = font as TerminalFont;
      if (terminalFont == null)
        return null;
      return terminalFont.ggwkb;
    }
  }
  internal class ikuow : okblx, sekgn
  {
    /// <summary>
    /// Set only by the three-argument constructor; while it is zero, mdsyk returns an empty array
    /// without scrolling.
    /// </summary>
    private readonly IntPtr windowHandle;
    private readonly Graphics graphics;
    private readonly bool shouldDispose;
    /// <summary>
    /// Taken from GetHdc only when zaytk.dhmav is set, otherwise zero; released back to the
    /// Graphics in rxjis.
    /// </summary>
    private IntPtr hdc;
    /// <summary>
    /// Reusable region handle that ScrollWindowEx fills with the uncovered area on each scroll.
    /// </summary>
    private IntPtr updateRegion;
    private IntPtr clipRegion;
    private readonly Matrix identityMatrix;
    private bool disposed;
    public ikuow(Graphics graphics, IntPtr hdc, bool shouldDispose)
            : this(graphics, shouldDispose)
    {
      this.windowHandle = hdc;
    }
    public ikuow(Bitmap bitmap)
            : this(Graphics.FromImage(bitmap), true)
    {
    }
    public ikuow(Graphics graphics, bool shouldDispose)
            : base()
    {
      this.graphics = graphics;
      this.shouldDispose = shouldDispose;
      this.hdc = zaytk.dhmav ? this.graphics.GetHdc() : IntPtr.Zero;
      if (zaytk.dhmav)
      {
        this.updateRegion = xaaom.zaytk.CreateRectRgn(0, 0, 0, 0);
      }
      this.identityMatrix = new Matrix();
      xaaom.zaytk.SetTextAlign(hdc, 6);
      xaaom.zaytk.SetBkMode(hdc, 2);
    }
    protected override void rxjis(bool p0)
    {
      if (this.disposed)
        return;
      this.disposed = true;
      // The device context and Graphics are released only on explicit disposal, while the GDI
      // region handles are deleted on both paths.
      if (p0)
      {
        this.graphics.ReleaseHdc(hdc);
        this.hdc = IntPtr.Zero;
        if (this.shouldDispose)
          this.graphics.Dispose();
      }
      this.DeleteRegions();
    }
    private void DeleteRegions()
    {
      if (this.updateRegion != IntPtr.Zero)
      {
        zaytk.DeleteObject(updateRegion);
        this.updateRegion = IntPtr.Zero;
      }
      if (this.clipRegion != IntPtr.Zero)
      {
        zaytk.DeleteObject(clipRegion);
        this.clipRegion = IntPtr.Zero;
      }
    }
    public override void dbsen()
    {
      this.FlushGdi();
    }
    private void FlushGdi()
    {
      zaytk.GdiFlush();
    }
    /// <summary>
    /// Deletes the previous clip region before making a new one so handles do not pile up; an empty
    /// rectangle selects a null region, which removes clipping.
    /// </summary>
    public void wudoo(Rectangle p0)
    {
      if (this.clipRegion != IntPtr.Zero)
      {
        zaytk.DeleteObject(clipRegion);
        this.clipRegion = IntPtr.Zero;
      }
      if (!p0.IsEmpty)
      {
        this.clipRegion = zaytk.CreateRectRgn(p0.Left, p0.Top, p0.Right, p0.Bottom);
      }
      else
      {
        this.clipRegion = IntPtr.Zero;
      }
      zaytk.SelectClipRgn(hdc, clipRegion);
    }
    public override void uyllx(int x, int y, int length, ceckj font, wuvml flags, uooxh p5, uooxh p6)
    {
      if (disposed)
        return;
      ((brhmd)font).dknzf(null, hdc, x, y, length, flags, (dnqtr)p5, (dnqtr)p6);
    }
    public override void dobab(uooxh p0, int x, int y, int width, int height)
    {
      if (this.disposed)
        return;
      this.FillRectCore(p0, x, y, width, height);
    }
    private void FillRectCore(uooxh color, int x, int y, int width, int height)
    {
      dnqtr c = (dnqtr)color;
      zaytk.yccjk r = new zaytk.yccjk(x, y, width, height);
      zaytk.FillRect(this.hdc, ref r, c.dstyt);
    }
    public override Rectangle[] mdsyk(int srcX, int srcY, int width, int height, int dstX, int dstY)
    {
      if (this.disposed || this.windowHandle == IntPtr.Zero)
        return new Rectangle[0];
      return this.ScrollCore(srcX, srcY, width, height, dstX, dstY);
    }
    private Rectangle[] ScrollCore(int srcX, int srcY, int width, int height, int dstX, int dstY)
    {
      Rectangle src = new Rectangle(srcX, srcY, width, height);
      Rectangle dst = new Rectangle(dstX, dstY, width, height);
      zaytk.yccjk intersectedRegion;
      // When the move is purely horizontal or vertical and the areas overlap, the scroll rectangle
      // is their union; e.g. src (0,20,100,80) moved to (0,0) gives union (0,0,100,100) and a
      // vertical delta of -20.
      if ((srcX == dstX || srcY == dstY) && src.IntersectsWith(dst))
      {
        intersectedRegion = new zaytk.yccjk(Rectangle.Union(dst, src));
      }
      else
      {
        intersectedRegion = new zaytk.yccjk(dst);
      }
      zaytk.ScrollWindowEx(windowHandle, dstX - srcX, dstY - srcY, IntPtr.Zero, ref intersectedRegion, this.updateRegion, IntPtr.Zero, 0u);
      using (Region normalizedRegion = Region.FromHrgn(updateRegion))
      {
        // Splits the updated area into scan rectangles using the identity matrix, so no transform
        // is applied.
        RectangleF[] scans = normalizedRegion.GetRegionScans(this.identityMatrix);
        Rectangle[] result = new Rectangle[scans.Length];
        for (int i = 0; i < result.Length; i++)
        {
          RectangleF scan = scans[i];
          // Scan coordinates are truncated to integers for the caller.
          result[i] = new Rectangle((int)scan.X, (int)scan.Y, (int)scan.Width, (int)scan.Height);
        }
        return result;
      }
    }
  }
  internal class lnxre : okblx
  {
    /// <summary>
    /// Set only by the sized constructor; while it is false, mdsyk does nothing.
    /// </summary>
    private readonly bool canScroll;
    private Graphics graphics;
    private readonly bool shouldDispose;
    private bool disposed;
    /// <summary>
    /// Off-screen copy of what was drawn, created only by the sized constructor; when present,
    /// text, fills and scrolling also go through it.
    /// </summary>
    private Bitmap buffer;
    private Graphics bufferGraphics;
    private object syncRoot;
    /// <summary>
    /// Marks that pytyl swapped in a Graphics from the supplied factory, so rxjis disposes it even
    /// when shouldDispose is false.
    /// </summary>
    private bool replacedGraphics;
    public lnxre(Graphics graphics, int width, int height)
            : base()
    {
      this.graphics = graphics;
      // The buffer is at least 320 by 240; e.g. a 100 by 500 request gives a 320 by 500 bitmap.
      this.buffer = new Bitmap(Math.Max(width, 320), Math.Max(height, 240), PixelFormat.Format32bppArgb);
      this.bufferGraphics = Graphics.FromImage(buffer);
      this.bufferGraphics.SmoothingMode = SmoothingMode.HighQuality;
      this.bufferGraphics.TextRenderingHint = TextRenderingHint.SystemDefault;
      this.canScroll = true;
      this.syncRoot = new object();
    }
    /// <summary>
    /// Only surfaces with a back buffer accept a new target Graphics; the old one is disposed
    /// before the factory is invoked.
    /// </summary>
    public override void pytyl(Func<Graphics> p0)
    {
      lock (syncRoot)
      {
        if (this.buffer == null)
          return;
        this.graphics.Dispose();
        this.graphics = p0.Invoke();
        this.replacedGraphics = true;
      }
    }
    public lnxre(Bitmap bitmap)
            : this(Graphics.FromImage(bitmap), true)
    {
    }
    public lnxre(Graphics graphics, bool shouldDispose)
            : base()
    {
      this.graphics = graphics;
      this.shouldDispose = shouldDispose;
      this.graphics.SmoothingMode = SmoothingMode.HighQuality;
      this.graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
      this.syncRoot = new object();
    }
    /// <summary>
    /// Replaces the buffer with a bitmap of exactly the given size, without the 320 by 240 minimum,
    /// dropping its previous contents; the new Graphics does not get the smoothing and text
    /// settings from the constructor.
    /// </summary>
    public override void fczvq(int width, int height)
    {
      lock (syncRoot)
      {
        if (this.buffer == null)
          return;
        var bm = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        var gr = Graphics.FromImage(bm);
        this.bufferGraphics.Dispose();
        this.buffer.Dispose();
        this.buffer = bm;
        this.bufferGraphics = gr;
      }
    }
    protected override void rxjis(bool p0)
    {
      if (this.disposed)
        return;
      this.disposed = true;
      // The graphics is freed only when shouldDispose is set or it was replaced; the back buffer
      // is always freed.
      if (p0)
      {
        lock (syncRoot)
        {
          if (this.shouldDispose || this.replacedGraphics)
            this.graphics.Dispose();
          if (this.buffer != null)
          {
            this.bufferGraphics.Dispose();
            this.buffer.Dispose();
          }
        }
      }
    }
    public override void uyllx(int x, int y, int length, ceckj font, wuvml flags, uooxh p5, uooxh p6)
    {
      lock (syncRoot)
      {
        if (this.disposed)
          return;
        ((brhmd)font).dknzf(this.bufferGraphics ?? this.graphics, IntPtr.Zero, x, y, length, flags, (dnqtr)p5, (dnqtr)p6);
        // With a buffer, text was drawn there, so a rectangle sized by the font's hxwen and jsgfy
        // is copied from the buffer onto the target Graphics.
        if (bufferGraphics != null)
        {
          this.Flush(this.bufferGraphics);
          Rectangle sourceRect = new Rectangle(y, length, font.hxwen, font.jsgfy);
          this.graphics.DrawImage(this.buffer, y, length, sourceRect, GraphicsUnit.Pixel);
        }
        this.Flush(this.graphics);
      }
    }
    public override void dobab(uooxh p0, int x, int y, int width, int height)
    {
      dnqtr c = (dnqtr)p0;
      lock (syncRoot)
      {
        if (this.disposed)
          return;
        // Fills go to both the target and the buffer so that later scrolls copy current content.
        this.graphics.FillRectangle(c.qjrsu, x, y, width, height);
        this.Flush(this.graphics);
        if (this.bufferGraphics != null)
        {
          this.bufferGraphics.FillRectangle(c.qjrsu, x, y, width, height);
          this.Flush(this.bufferGraphics);
        }
      }
    }
    public override Rectangle[] mdsyk(int srcX, int srcY, int width, int height, int dstX, int dstY)
    {
      lock (syncRoot)
      {
        if (this.disposed || !this.canScroll || this.bufferGraphics == null)
          return new Rectangle[0];
        Rectangle src = new Rectangle(srcX, srcY, width, height);
        Rectangle dst = new Rectangle(dstX, dstY, width, height);
        // Moves the source area within the buffer to the destination, then copies the destination
        // area from the buffer to the target; no exposed area is reported, so every path returns
        // an empty array.
        this.bufferGraphics.DrawImage(this.buffer, dstX, dstY, src, GraphicsUnit.Pixel);
        this.Flush(this.bufferGraphics);
        this.graphics.DrawImage(this.buffer, dstX, dstY, dst, GraphicsUnit.Pixel);
        this.Flush(this.graphics);
        return new Rectangle[0];
      }
    }
    private void Flush(Graphics g)
    {
      g.Flush();
    }
  }
}
