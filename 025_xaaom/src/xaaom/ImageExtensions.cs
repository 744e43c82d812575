/*
 * Renders the whole terminal grid into a bitmap and encodes it to a stream in a chosen image
 * format, holding the terminal's sync lock so the screen cannot change mid-capture.
 * SaveTerminalImage hides the cursor unless told not to, calls ClipTerminal to paint every cell,
 * and restores the cursor state afterwards; the format helpers map capture-format values to
 * System.Drawing ImageFormat.
 */
namespace xaaom;

using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using Rebex.TerminalEmulation;
using TerminalCellFont = Rebex.TerminalEmulation.TerminalFont;
using TerminalImageFormat = Rebex.TerminalEmulation.TerminalCaptureFormat;

internal static class ImageExtensions
{
	// captures the whole terminal
	static Bitmap ClipTerminal(this TerminalControl terminalControl, TerminalCellFont cellFont)
	{
		// get full terminal image
		lock (terminalControl.sync)
		{
			// The size is cells times cell pixels, e.g. 80x25 cells in an 8x16 font gives a
			// 640x400 bitmap; the caller owns and must dispose it.
			var image = new Bitmap(terminalControl.terminalWidth * cellFont.Width, terminalControl.terminalHeight * cellFont.Height);
			using (var graphic = GraphicsFactory.FromImage(image))
			{
				terminalControl.Paint(graphic, cellFont, 0, 0, terminalControl.terminalWidth, terminalControl.terminalHeight);
			}
			return image;
		}
	}

	// saves terminal image to a request format
	public static void SaveTerminalImage(this TerminalControl terminalControl, Stream output, ImageFormat format, TerminalCaptureOptions options, TerminalCellFont captureFont)
	{
		// ClipTerminal takes the same lock again; Monitor locks are reentrant, so this nests
		// without blocking.
		lock (terminalControl.sync)
		{
			if (output == null)
				throw new ArgumentNullException("output");

			// do not hide cursor if option is set
			bool saveHideCursor = terminalControl.hideCursor;
			try
			{
				if ((options & TerminalCaptureOptions.DoNotHideCursor) == 0)
				{
					terminalControl.hideCursor = true;
				}
				using (Bitmap image = terminalControl.ClipTerminal(captureFont ?? TerminalFont.DefaultFont))
				{
					image.Save(output, format);
				}
			}
			finally
			{
				// Runs even if painting or encoding throws, so a capture never leaves the cursor
				// hidden.
				terminalControl.hideCursor = saveHideCursor;
			}
		}
	}

	// maps Terminal image format to Image module constants
	public static ImageFormat ImageFormatFromTerminalImageFormat(TerminalImageFormat format)
	{
		// TerminalImageFormat is an alias of TerminalCaptureFormat, so this simply forwards.
		return ImageFormatFromTerminalCaptureFormat(format);
	}

	public static ImageFormat ImageFormatFromTerminalCaptureFormat(TerminalCaptureFormat format)
	{
		switch (format)
		{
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
			// Unlisted values yield null rather than throwing.
			default:
				return null;
		}
	}
}
