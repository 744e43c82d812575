using System;
using System.Drawing;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The fixed-pitch font a <see cref="TerminalControl"/> draws its cells with; every cell is
	/// <see cref="Width"/> by <see cref="Height"/> pixels.
	/// </summary>
	public class TerminalFont : IDisposable
	{
		private static TerminalFont defaultFont;

		private readonly Font font;
		private readonly Font boldFont;
		private readonly int width;
		private readonly int height;

		public TerminalFont(string familyName, float size)
			: this(new Font(familyName, size, System.Drawing.FontStyle.Regular, GraphicsUnit.Point))
		{
		}

		public TerminalFont(Font font)
		{
			if (font == null)
				throw new ArgumentNullException("font");
			this.font = font;
			boldFont = new Font(font, System.Drawing.FontStyle.Bold);
			using (var bitmap = new Bitmap(1, 1))
			using (var graphics = Graphics.FromImage(bitmap))
			{
				SizeF ten = graphics.MeasureString("MMMMMMMMMM", font, PointF.Empty, StringFormat.GenericTypographic);
				width = (int)Math.Ceiling(ten.Width / 10);
				height = (int)Math.Ceiling(font.GetHeight(graphics));
			}
		}

		/// <summary>The font used when none is given: the system's fixed-pitch family, 10 points.</summary>
		public static TerminalFont DefaultFont
		{
			get
			{
				if (defaultFont == null)
					defaultFont = new TerminalFont(new Font(FontFamily.GenericMonospace, 10f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point));
				return defaultFont;
			}
		}

		/// <summary>Width of one cell in pixels.</summary>
		public int Width
		{
			get { return width; }
		}

		/// <summary>Height of one cell in pixels.</summary>
		public int Height
		{
			get { return height; }
		}

		/// <summary>Width of one cell in pixels, as the screen engine (030's Terminal) reads it.</summary>
		internal int CharWidth
		{
			get { return width; }
		}

		/// <summary>Height of one cell in pixels, as the screen engine reads it.</summary>
		internal int CharHeight
		{
			get { return height; }
		}

		public Font Font
		{
			get { return font; }
		}

		internal void DrawChar(Graphics graphics, char c, int x, int y, bool bold, Color background, Color foreground)
		{
			using (var back = new SolidBrush(background))
				graphics.FillRectangle(back, x, y, width, height);
			if (c == ' ' || c == '\0')
				return;
			using (var fore = new SolidBrush(foreground))
				graphics.DrawString(c.ToString(), bold ? boldFont : font, fore, x, y, StringFormat.GenericTypographic);
		}

		public void Dispose()
		{
			font.Dispose();
			boldFont.Dispose();
		}
	}

	/// <summary>Gives the Graphics that <see cref="TerminalControl"/> paints an image with.</summary>
	internal static class GraphicsFactory
	{
		public static Graphics FromImage(Image image)
		{
			Graphics graphics = Graphics.FromImage(image);
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			return graphics;
		}
	}
}
