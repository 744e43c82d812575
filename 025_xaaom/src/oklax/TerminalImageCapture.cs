/*
 * Renders a ufcuc terminal into a System.Drawing bitmap and writes it to a stream in a chosen
 * image format. SaveImage takes the terminal's uaewr lock, sets qkjza for the capture, then calls
 * RenderBitmap, which takes the same lock again; Monitor locks are reentrant, so this does not
 * block.
 */
using Rebex;
using Rebex.TerminalEmulation;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace oklax {
    internal static class TerminalImageCapture {
        private static Bitmap RenderBitmap(this ufcuc terminal, dnvwc font) {
            object syncRoot = terminal.uaewr;
            lock (syncRoot) {
                // Size is ezlzt font widths by wujdi font heights, e.g. 80 and 24 with an 8x16
                // font give 640x384 pixels.
                var bitmap = new Bitmap(terminal.ezlzt * font.Width, terminal.wujdi * font.Height);
                using (var graphics = hbfkz.rhrpx(bitmap))
                    terminal.mrihz(graphics, font, 0, 0, terminal.ezlzt, terminal.wujdi);
                return bitmap;
            }
        }

        public static void SaveImage(this ufcuc terminal, Stream output, ImageFormat format, TerminalCaptureOptions options, dnvwc font) {
            object syncRoot = terminal.uaewr;
            lock (syncRoot)
                if (output == null)
                    throw new ArgumentNullException("output");
                else {
                    var cursorState = terminal.qkjza;
                    try {
                        // Unless options include AllowCursorOverride, qkjza is forced to true; the
                        // finally restores the saved value even if rendering or saving throws.
                        if ((options & TerminalCaptureOptions.AllowCursorOverride) == 0)
                            terminal.qkjza = true;
                        // A null font falls back to TerminalFont.etbvo.
                        using (var bitmap = RenderBitmap(terminal, font ?? TerminalFont.etbvo))
                            bitmap.Save(output, format);
                    } finally {
                        terminal.qkjza = cursorState;
                    }
                }
        }

        /// <summary>
        /// The cast maps by numeric value, so both enums must share values; unmatched values yield
        /// null.
        /// </summary>
        public static ImageFormat ToImageFormat(TerminalImageFormat imageFormat) => GetImageFormat((TerminalCaptureFormat)imageFormat);

        public static ImageFormat GetImageFormat(TerminalCaptureFormat captureFormat) {
            switch (captureFormat) {
                case TerminalCaptureFormat.Png:
                    return ImageFormat.Png;
                case TerminalCaptureFormat.Jpeg:
                    return ImageFormat.Jpeg;
                case TerminalCaptureFormat.Gif:
                    return ImageFormat.Gif;
                case TerminalCaptureFormat.Bmp:
                    return ImageFormat.Bmp;
                case TerminalCaptureFormat.Tiff:
                    return ImageFormat.Tiff;
                default:
                    return null;
            }
        }
    }
}
