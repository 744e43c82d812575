using System;
using System.Drawing;

namespace jikdl {
  /// <summary>
  /// Measures text for the <see cref="TerminalEmulator"/>.
  /// Wraps the methods of <see cref="System.Drawing.Graphics"/>
  /// or <see cref="System.Drawing.Image"/>
  /// to minimize the rounding errors made while measuring texts.
  /// </summary>
  internal abstract class TextMeasurer : felym {
    /// <summary>
    /// Creates a text measurer based on the given image.
    /// The given image is <b>not</b> taken over by the measurer and must be
    /// disposed separately!
    /// </summary>
    public static TextMeasurer FromBitmap(Bitmap bitmap) {
      // The bitmap stays owned by the caller and must be disposed separately.
      if (bitmap == null) {
        throw new ArgumentNullException("bitmap");
      }

      return new ntyao(bitmap);
    }

    /// <summary>
    /// Creates a text measurer based on the given {@link Graphics}.
    /// </summary>
    public static TextMeasurer FromGraphics(Graphics graphics, IntPtr handle, bool flag) {
      // Only the graphics object and the flag are passed on to the measurer.
      if (graphics == null) {
        throw new ArgumentNullException("graphics");
      }

      return new ntyao(graphics, flag);
    }
  }
}
