/*
 * Renders terminal character cells from either a 256-glyph bitmap font supplied as raw bytes or a
 * GDI+ font family, and draws each cell through GDI on a device context or through GDI+ on a
 * Graphics object. Construction fixes the cell size and builds only what the active path needs:
 * per-glyph pattern brushes or a 16x16 glyph sheet for bitmap fonts, and four style faces with
 * native handles or cached one-character strings for vector fonts. mesod draws one cell per call.
 * On the GDI path it fills block, shade, quadrant and box drawing characters geometrically, and it
 * caches the selected colours and font so repeated calls skip DC updates; hlyxp clears that cache.
 * The shared default instance is measured lazily on first use and is left intact by Dispose.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security.Permissions;
    
using Rebex;
using Rebex.TerminalEmulation;

namespace ityul
{
	/// <summary>
	/// Terminal font.
	/// </summary>

	class wgqtl : rmcez
	{
		/// <summary>
		/// Built with the lazy constructor: its fonts stay null until EnsureInitialized runs, and
		/// Dispose does nothing to it because isDefault is set.
		/// </summary>
		private static readonly wgqtl defaultFont = new wgqtl(true);

		// ExtTextOut options
		private const int EtoOpaque = 0x2;
		private const int EtoClipped = 0x4;

		// SetBkMode modes
		private const int BkModeTransparent = 1;
		private const int BkModeOpaque = 2;
		
		/// <summary>
		/// Gets the width of the terminal character cell, in pixels.
		/// </summary>
		public override int fgljb
		{
			get
			{
				// The shared default font has no size until it is measured, so both cell
				// dimensions initialize it first; other instances set cellBounds in their
				// constructor.
				EnsureInitialized();
				return cellBounds.Width;
			}
		}


		/// <summary>
		/// Gets the height of the terminal character cell, in pixels.
		/// </summary>
		public override int cqlde
		{
			get
			{
				EnsureInitialized();
				return cellBounds.Height;
			}
		}

		
		internal static wgqtl dzqgd
		{
			get { return defaultFont; }
		}


		/// <summary>
		/// Gets the regular font, if any.
		/// </summary>
		internal Font auedf
		{
			get
			{
				// Null for bitmap fonts, which never fill the fonts array, and for the default
				// font before it is measured; otherwise slot 0, the face used when no style bits
				// are set.
				if (fonts == null)
					return null;

				if (fonts.Length != 0)
					return fonts[0];

				return null;
			}
		}


		/// <summary>
		/// Cell size with origin zero: 8 or 9 by 8 or 16 pixels for bitmap fonts, otherwise
		/// measured in Initialize.
		/// </summary>
		private System.Drawing.Rectangle cellBounds;
		
		/// <summary>
		/// Half the cell width rounded down, and the remainder in leftShift. mesod moves the text
		/// origin right by rightShift or left by leftShift when attribute bit 0x10 or 0x20 is set;
		/// a 9-pixel cell gives 4 and 5.
		/// </summary>
		private int rightShift;
		
		private int leftShift;
		
		private readonly bool isDefault;
		
		/// <summary>
		/// Boundaries of three bands across and down a cell, forming the 3x3 grid used for box
		/// drawing; each array holds 0, the start and end of the centre line, and the cell size.
		/// </summary>
		private int[] boxColumns;
		
		private int[] boxRows;
		
		/// <summary>
		/// Chooses between the raw glyph paths and the vector font paths in mesod; only the
		/// byte-array constructor sets it.
		/// </summary>
		private bool isBitmapFont;
		
		/// <summary>
		/// Four faces indexed by the low two attribute bits; slots share one Font instance when a
		/// style is not enabled.
		/// </summary>
		private Font[] fonts;
		
		
		/// <summary>
		/// Extra offset for the GDI text origin, supplied by TerminalFontInfo.zahuc.
		/// </summary>
		private Point glyphOffset;
		
		/// <summary>
		/// One native handle per fonts slot, created only when vbuwo.lbpyy is set and deleted in
		/// ReleaseResources.
		/// </summary>
		private System.IntPtr[] fontHandles;
		
		
		private string[] charStrings;
		
		// quadrant bits: 1 = upper left, 2 = upper right, 4 = lower left, 8 = lower right
		private static byte[] quadrantMasks = { 0x04, 0x08, 0x01, 0x0d, 0x09, 0x07, 0x0b, 0x02, 0x06, 0x0e };

		// segment bits of the box drawing characters U+2500 .. U+257F
		private static byte[] boxDrawingMasks =
			{
				0x5, 0x5, 0xa, 0xa,
				0x5, 0x5, 0xa, 0xa,
				0x5, 0x5, 0xa, 0xa,
				0x9, 0x9, 0x9, 0x9,
				0xc, 0xc, 0xc, 0xc,
				0x3, 0x3, 0x3, 0x3,
				0x6, 0x6, 0x6, 0x6,
				0xb, 0xb, 0xb, 0xb,
				0xb, 0xb, 0xb, 0xb,
				0xe, 0xe, 0xe, 0xe,
				0xe, 0xe, 0xe, 0xe,
				0xd, 0xd, 0xd, 0xd,
				0xd, 0xd, 0xd, 0xd,
				0x7, 0x7, 0x7, 0x7,
				0x7, 0x7, 0x7, 0x7,
				0xf, 0xf, 0xf, 0xf,
				0xf, 0xf, 0xf, 0xf,
				0xf, 0xf, 0xf, 0xf,
				0xf, 0xf, 0xf, 0xf,
				0x5, 0x5, 0xa, 0xa,
				0x55, 0xaa, 0x19, 0x89,
				0x99, 0x4c, 0x8c, 0xcc,
				0x13, 0x23, 0x33, 0x46,
				0x26, 0x56, 0x1b, 0xab,
				0xbb, 0x4e, 0xae, 0xee,
				0x5d, 0x8d, 0xdd, 0x57,
				0x27, 0x77, 0x5f, 0xaf,
				0xff, 0x9, 0xc, 0x6,
				0x3, 0x0, 0x0, 0x0,
				0x4, 0x2, 0x1, 0x8,
				0x4, 0x2, 0x1, 0x8,
				0x5, 0xa, 0x5, 0xa
			};


		/// <summary>
		/// Masks for the nine grid parts, in the order the drawing loops visit them: column by
		/// column, top to bottom within a column. A part gets the foreground brush when its entry
		/// shares a bit with the character's boxDrawingMasks entry.
		/// </summary>
		private static byte[] boxSegmentMasks = { 0x00, 0x04, 0x00, 0x02, 0x0F, 0x08, 0x00, 0x01, 0x00 };

		private dvwzi[] glyphBrushes;


		/// <summary>
		/// 1bpp sheet holding all 256 glyphs in 16 rows of 16 for the GDI+ path; its two palette
		/// entries are set to the current background and foreground colours.
		/// </summary>
		private System.Drawing.Bitmap fontBitmap;
		
		/// <summary>
		/// Image handle read from fontBitmap by reflection. It stays zero when the field is not
		/// found, and the palette then goes through the managed Palette property.
		/// </summary>
		private System.IntPtr nativeImage;
		
		private static FieldInfo nativeImageField;

		/// <summary>
		/// Unmanaged palette block: flags, count, then background and foreground ARGB at offsets 8
		/// and 12, passed to vbuwo.GdipSetImagePalette.
		/// </summary>
		private System.IntPtr paletteBuffer;
		
		/// <summary>
		/// Colours last written to the sheet's palette; mesod compares against them so the palette
		/// is rewritten only when cell colours change.
		/// </summary>
		private int foregroundArgb;
		
		private int backgroundArgb;

		/// <summary>
		/// Horizontal distance between glyph slots in fontBitmap: 8 pixels for narrow fonts, 16 for
		/// wide ones, where a 9-pixel glyph sits in a two-byte slot.
		/// </summary>
		private int glyphStride;

		/// <summary>
		/// Three shade brushes shared by all instances, created by the first Initialize call and
		/// indexed by code minus 0x2591.
		/// </summary>
		private static dvwzi[] shadePatterns = null;

		// create a 8x8 two-row pattern
		private static dvwzi CreatePattern(byte evenRow, byte oddRow)
		{
			// Eight rows of two bytes each, because monochrome GDI bitmap rows are padded to 16
			// bits. Only the first byte of each row is set, so the pattern is 8 pixels wide, with
			// even rows taking evenRow and odd rows oddRow.
			byte[] bits = new byte[16];

			for (int n = 0; n < 8; n++)
			{
				if ((n & 1) == 0)
					bits[n * 2] = evenRow;
				else
					bits[n * 2] = oddRow;
			}
			return new rajsm(8, 8, bits);
		}

		// loads the "built-in" font
		
		private Encoding lineEncoding;

		/// <summary>
		/// Builds a font from 256 glyphs stored as consecutive one-byte rows. A 4096-byte table
		/// gives 16-row glyphs and a 2048-byte table 8-row glyphs, and wide makes the cell 9 pixels
		/// wide. Any other length throws ArgumentException.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		internal wgqtl(byte[] font, bool wide)
		{
			if (font == null)
				throw new System.ArgumentNullException("font");

			if (font.Length != 4096 && font.Length != 2048) // 256 characters, 16 or 8 rows each
				throw new System.ArgumentException("Unrecognized font format.", "font");

			isBitmapFont = true;
			cellBounds = new Rectangle(0, 0, (wide ? 9 : 8), font.Length / 256);

			if (vbuwo.lbpyy)
			{
				// GDI drawing: one pattern brush per character
				glyphBrushes = new dvwzi[256];
				// Two bytes per glyph row because GDI monochrome rows are word aligned; 32 bytes
				// hold the 16-row maximum.
				byte[] glyph = new byte[32];

				for (int n = 0; n < 256; n++)
				{
					for (int i = 0; i < cellBounds.Height; i++)
					{
						byte row = font[n * cellBounds.Height + i];
						// Inverted because a monochrome brush paints 0 bits in the DC text colour
						// and 1 bits in the background colour, so set font bits come out in the
						// foreground colour chosen by SetColors.
						glyph[i * 2] = (byte)~row;
						// The second byte supplies the ninth column. Codes 0xC0 to 0xDF copy their
						// eighth column into it: row 0xFF shifted left by 7 and cast to byte is
						// 0x80, which inverts to 0x7F, so the ninth pixel is foreground. All other
						// codes get 0xFF, a background column.
						if (cellBounds.Width == 9)
						{
							// line drawing characters extend into the ninth column
							if ((n & 0xE0) == 0xC0)
								glyph[i * 2 + 1] = (byte)~(row << 7);
							else
								glyph[i * 2 + 1] = 0xFF;
						}
					}
					glyphBrushes[n] = new rajsm(cellBounds.Width, cellBounds.Height, glyph);
				}
			}
			else
			{
				{
					// build a bitmap of 16x16 characters
					const PixelFormat format = PixelFormat.Format1bppIndexed;
					
					// Sixteen glyph slots per sheet line and sixteen glyph rows: 128 or 256 pixels
					// wide and 16 times the glyph height tall.
					Rectangle bounds = new Rectangle(0, 0, wide ? 0x100 : 0x80, cellBounds.Height * 0x10);

					fontBitmap = new Bitmap(bounds.Width, bounds.Height, format);
					
					// lock the destination buffer
					BitmapData destinationData = fontBitmap.LockBits(bounds, ImageLockMode.WriteOnly, format);
					
					IntPtr destination = destinationData.Scan0;

					int destinationOffset = 0;
					
					// Narrow slots are one byte wide. Wide slots span two bytes, but only the
					// first byte is written, holding the glyph's eight source columns.
					int destinationMove = wide ? 2 : 1;
					
					// padding at the end of each bitmap line
					int destinationJump = destinationData.Stride - destinationData.Width / 8;

					int height = cellBounds.Height;
					
					// The height is 8 or 16, so height - 1 masks the line within a glyph and
					// charshift divides by the height.
					int halfmask = height - 1;
					
					// check for 8x16 mode
					int charshift = (height == 16) ? 0x4 : 0x3;
					
					glyphStride = wide ? 16 : 8;

					// For sheet line y, the source byte is (first code of the glyph row) * height
					// + (line within glyph). With 16-row glyphs and y = 37, glyph row 2 starts at
					// code 32 and the line is 5, so charin = 32 * 16 + 5 = 517, which is byte 5 of
					// code 32. Each step right adds height to reach the same line of the next
					// code.
					for (int y = 0; y < bounds.Height; y++)
					{
						// first character of this bitmap line and its row
						int charin = (y >> charshift) * 0x10;
						charin *= height;
						charin += (y & halfmask);

						for (int x = 0; x < bounds.Width; x += glyphStride)
						{
							// write the byte
							Marshal.WriteByte(destination, destinationOffset, font[charin]);

							// advance pointers in data
							destinationOffset += destinationMove;
							charin += height;
						}

						// advance pointers in bitmap
						destinationOffset += destinationJump;
					}

					fontBitmap.UnlockBits(destinationData);

					// locate the native image 
					nativeImageField = typeof(Image).GetField("nativeObject", BindingFlags.Instance | BindingFlags.NonPublic);
					
					// The handle field is looked up under a second private name when the first is
					// absent; if neither exists, nativeImage stays zero.
					if (nativeImageField == null)
						nativeImageField = typeof(Image).GetField("nativeImage", BindingFlags.Instance | BindingFlags.NonPublic);

					if (nativeImageField != null)
					{
						// Taken only when the field holds an IntPtr; otherwise nativeImage remains
						// zero and the managed palette route is used.
						object o = nativeImageField.GetValue(fontBitmap);
						if (o is IntPtr)
							nativeImage = (IntPtr)o;

						// prepare the native palette
						paletteBuffer = Marshal.AllocHGlobal(16);

						// Flags and entry count of the palette header; the two colour slots are
						// written by mesod before each palette change.
						Marshal.WriteInt32(paletteBuffer, 0, 0);        // flags
						Marshal.WriteInt32(paletteBuffer, 4, 2);        // count = 2
					}

					backgroundArgb = -1;
					foregroundArgb = -1;
				}
			}

			// set encoding for line chars
			lineEncoding = EncodingTools.GetEncoding("IBM437");
			
			// One-element buffers reused by mesod to turn one character into its code page 437
			// byte without allocating on every draw.
			charBuffer = new char[1];
			
			byteBuffer = new byte[1];
		}


		// creates the shared default font, initialized on first use
		private wgqtl(bool isDefault)
		{
			// Only records the flag. fonts stays null, which EnsureInitialized reads as "not yet
			// measured".
			this.isDefault = isDefault;
		}


		private void EnsureInitialized()
		{
			// Runs for the shared default instance only, once, with the generic monospace family
			// at 10 points; isDefault is false for all other instances.
			if (isDefault && (fonts == null))
				Initialize(new TerminalFontInfo(FontFamily.GenericMonospace, 10.0f)); 
		}

		internal static FontFamily gsztl(string familyName)
		{
			if (familyName == null)
				throw new System.ArgumentNullException("familyName");

			// Linear scan over installed families using an ordinal, case-insensitive name match;
			// the first match wins, and null means no family matched.
			foreach (FontFamily fontFamily in FontFamily.Families)
			{
				if (string.Compare(familyName, fontFamily.Name, StringComparison.OrdinalIgnoreCase) == 0)
					return fontFamily;
			}

			return null;
		}

	    public static bool cxnqx(string familyName)
		{
			// Returns false rather than throwing when the family is not installed; otherwise it
			// reports whether a regular style exists.
			FontFamily family = gsztl(familyName);
			if (family == null) return false;
			return fqujr(family);
		}

		public static bool fqujr(FontFamily family)
		{
			if (family == null)
			    throw new ArgumentNullException("family");
			
			// Initialize creates a regular face unless the info asks for bold, so the public
			// constructors refuse families without one.
			return family.IsStyleAvailable(FontStyle.Regular);
		}
		
		internal wgqtl(Font font)
		{
			// Only family and size are taken; the Font's own style is not carried over.
			Initialize(new TerminalFontInfo(font.FontFamily, font.Size));
		}
		
		public wgqtl(string familyName, float size)
		{
			FontFamily fontFamily = gsztl(familyName);
			
			// Throws ArgumentException both when no installed family matches the name and when the
			// family lacks a regular style.
			if (fontFamily == null)
				throw new ArgumentException("Font family not found.", "familyName");

			if (!fqujr(fontFamily))
				throw new ArgumentException("Unsupported font family.", "familyName");

			Initialize(new TerminalFontInfo(fontFamily, size));
		}

		public wgqtl(FontFamily family, float size)
		{
			if (!fqujr(family))
				throw new ArgumentException("Unsupported font family.", "family");

			Initialize(new TerminalFontInfo(family, size));
		}
		
		public wgqtl(TerminalFontInfo info)
		{
			// A null info falls back to a default TerminalFontInfo instead of throwing.
			if (info == null)
				info = new TerminalFontInfo();

			Initialize(info);
		}

		/// <summary>
		/// Creates the faces, then the handles or cached strings for the active path and the shared
		/// shade brushes. It then measures the cell and derives the shift amounts and box bands
		/// from it. Constructors and EnsureInitialized call it once per instance.
		/// </summary>
		private void Initialize(TerminalFontInfo info)
		{
			FontFamily fontFamily = info.Family;
			float fontSize = info.FontSize;

			SizeF scale, spacing;
			// zahuc supplies the spacing added to the measured size, the scale applied afterwards,
			// and the text offset used by the GDI path.
			info.zahuc(out spacing, out scale, out glyphOffset);

			bool italic = (info.Styles & TerminalFontStyles.Italic) != 0;

			fonts = new Font[4];
			// Slot 1 holds the bold face, slot 2 italic and slot 3 bold italic. A style the info
			// does not enable reuses a face already created.
			if (!info.Bold)
			{
				bool bold = (info.Styles & TerminalFontStyles.Bold) != 0;
				fonts[0] = new Font(fontFamily, fontSize, FontStyle.Regular);

				fonts[1] = (bold ? new Font(fontFamily, fontSize, FontStyle.Bold) : fonts[0]);

				fonts[2] = (italic ? new Font(fontFamily, fontSize, FontStyle.Italic) : fonts[0]);

				fonts[3] = (bold && italic ? new Font(fontFamily, fontSize, FontStyle.Bold | FontStyle.Italic) :
										 bold ? fonts[1] : fonts[2]);
			}
			else {
				// With info.Bold every slot is bold; italic only splits the slots into a bold face
				// and a bold italic face.
				fonts[0] = new Font(fontFamily, fontSize, FontStyle.Bold);
				fonts[1] = fonts[0];
				if (italic)
				{
					fonts[2] = new Font(fontFamily, fontSize, FontStyle.Bold | FontStyle.Italic);
					fonts[3] = fonts[2];
				}
				else {
					fonts[2] = fonts[0];
					fonts[3] = fonts[0];
				}
			}

			// vbuwo.lbpyy chooses the path here and in the byte-array constructor, so an instance
			// prepares only what one path uses.
			if (vbuwo.lbpyy)
			{
				// GDI drawing: create font handles
				fontHandles = new System.IntPtr[4];
				
				for (int n = 0; n < 4; n++)
					fontHandles[n] = fonts[n].ToHfont();
			}
			else
			{
				// GDI+ drawing: cache single-character strings
				charStrings = new string[0x100];
				
				for (int n = 0; n < charStrings.Length; n++)
					charStrings[n] = ((char)n).ToString();
			}

			// Created by whichever vector font initializes first. Bitmap fonts on the GDI path
			// draw shades with their own glyph brushes instead.
			if (shadePatterns == null)
			{
				shadePatterns = new dvwzi[3];
				shadePatterns[0] = CreatePattern(0xee, 0xbb);
				shadePatterns[1] = CreatePattern(0x55, 0xaa);
				shadePatterns[2] = CreatePattern(0x11, 0x44);
			}
			
			
			// measure the character cell
			Bitmap bitmap = new Bitmap(32, 32);
			// The scratch bitmap only provides a Graphics to measure with; finally disposes both
			// even if measuring throws.
			Graphics graphics = Graphics.FromImage(bitmap);
			int cellWidth;
			int cellHeight;
			try
			{
				string sample = "WMH";
				
				// Slot 3 holds the boldest face the info enables, and three wide capitals are
				// measured to average the advance.
				SizeF size = graphics.MeasureString(sample, fonts[3]);

				// Average glyph width plus spacing, scaled and then truncated. A sample 30 pixels
				// wide with zero spacing and scale 1 gives a cell 10 pixels wide; a scaled height
				// of 15.8 gives 15.
				cellWidth = (int)((size.Width / sample.Length + spacing.Width) * scale.Width);
				cellHeight = (int)((size.Height + spacing.Height) * scale.Height);
				
				// A 4-pixel minimum keeps the half and quarter splits in mesod from collapsing to
				// zero size.
				cellWidth = Math.Max(cellWidth, 4);
				
				cellHeight = Math.Max(cellHeight, 4);
			}
			finally
			{
				graphics.Dispose();
				bitmap.Dispose();
			}

			cellBounds = new Rectangle(0, 0, cellWidth, cellHeight);

			rightShift = (cellWidth >> 1);

			leftShift = cellWidth - rightShift;

			// prepare lines
			int lineWidth = Math.Max(1, Math.Min(cellWidth, cellHeight) / 7);

			// Line thickness is a seventh of the shorter side, at least 1, split around the centre
			// with the odd pixel before it. For a 10 by 20 cell: thickness 1, lineBefore 1,
			// lineAfter 0 and centre 5, giving columns 0, 4, 5, 10 and rows 0, 9, 10, 20.
			int lineBefore = lineWidth / 2 + (lineWidth & 1);

			int lineAfter = lineWidth / 2;

			int center = cellWidth / 2;

			boxColumns = new int[4];
			
			boxColumns[0] = 0;
			
			boxColumns[1] = center - lineBefore;
			
			boxColumns[2] = center + lineAfter;
			
			boxColumns[3] = cellWidth;

			// The same split is applied vertically around the row centre.
			center = cellHeight / 2;
			boxRows = new int[4];
			
			boxRows[0] = 0;
			
			boxRows[1] = center - lineBefore;
			
			boxRows[2] = center + lineAfter;
			
			boxRows[3] = cellHeight;
		}

		// resets the drawing state
		
		private int currentFontStyle;
		
		private int currentTextColor;
		
		private int currentBackColor;

		/// <summary>
		/// Forgets the cached font and colours so the next mesod call selects them again. It is
		/// needed whenever the target DC changes or its state was altered elsewhere.
		/// </summary>
		public override void hlyxp()
		{
			currentFontStyle = -1;
			currentTextColor = -1;
			currentBackColor = -1;
		}
		
		// changes the drawing state
		
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		private void SetColors(System.IntPtr hdc, int textColor, int backColor)
		{
			// Calls into the DC only when a colour differs from the cached one; the cache holds
			// only while the same DC keeps the values set here.
			if (currentTextColor != textColor)
			{
				vbuwo.SetTextColor(hdc, textColor);
				currentTextColor = textColor;
			}
			if (currentBackColor != backColor)
			{
				vbuwo.SetBkColor(hdc, backColor);
				currentBackColor = backColor;
			}
		}
		
		
		// draws the character glyph on DC or Graphics, clears the background
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		internal void mesod(Graphics graphics, IntPtr hdc, int code, int x, int y, ravda attributes, uebot foreground, uebot background)
		{
			// check brushes
			if (foreground == null)
				throw new InvalidOperationException("Foreground brush cannot be null.");

			if (background == null)
				throw new InvalidOperationException("Background brush cannot be null.");

			// HYPHEN and NON-BREAKING HYPHEN are drawn as HYPHEN-MINUS
			if ((code == 0x2010) || (code == 0x2011)) 
			    code = 0x2D;


			// code is a Unicode code point; values above 0xFFFF do not survive the char cast,
			// which marks them as outside the Basic Multilingual Plane.
			char ch = (char) code;
			bool outsideBmp = (ch != code);
			byte glyphIndex = 0;

			if (isBitmapFont)
			{
				// Bitmap glyphs are indexed by a code page 437 byte. Printable ASCII maps to
				// itself, code points beyond the BMP become '?', and any other character is
				// encoded through lineEncoding.
				if (code >= 0x20 && code < 0x7F)
					glyphIndex = (byte)code;
				else if (outsideBmp)
					glyphIndex = 0x3F; // '?'
				else
				{
					// detect code of 8-bit code page char
					byteBuffer[0] = 0;
					// byteBuffer is cleared first so that, if the encoding writes no byte, glyph 0
					// is drawn rather than the previous character's glyph.
					charBuffer[0] = ch;
					lineEncoding.GetBytes(charBuffer, 0, 1, byteBuffer, 0);
					glyphIndex = byteBuffer[0];
				}
			}
			else
			{
				// The shared default font is measured here on its first draw; bitmap fonts skip
				// this because they have no vector faces.
				EnsureInitialized();
			}

			vbuwo.ggkmc rect;
			// A zero hdc selects the GDI+ path on graphics; otherwise the cell is drawn with GDI
			// calls on hdc. The branches paint the cell background together with the glyph.
			if (hdc == IntPtr.Zero)
			{
				// GDI+ drawing method
				if (isBitmapFont)
				{
					// draw from the font bitmap
					int backArgb = background.juprp.ToArgb();
					int foreArgb = foreground.juprp.ToArgb();

					// update the bitmap palette if the colors changed
					if ((backgroundArgb != backArgb) || (foregroundArgb != foreArgb))
					{
						// Palette index 0 is the background and index 1 the foreground, so clear
						// sheet bits draw in the background colour and set bits in the foreground
						// colour. The managed route has to read, edit and assign back the whole
						// palette.
						if (nativeImage != IntPtr.Zero)
						{
							// set the native palette directly
							Marshal.WriteInt32(paletteBuffer, 0x8, backArgb);
							Marshal.WriteInt32(paletteBuffer, 0xc, foreArgb);
							vbuwo.GdipSetImagePalette(nativeImage, paletteBuffer);

							backgroundArgb = backArgb;
							foregroundArgb = foreArgb;
						}
						else
						{
							// set the palette through the managed wrapper
							ColorPalette palette = fontBitmap.Palette;

							palette.Entries[0] = background.juprp;
							palette.Entries[1] = foreground.juprp;

							fontBitmap.Palette = palette;
							backgroundArgb = backArgb;
							foregroundArgb = foreArgb;
						}
					}
					
					int glyphHeight = cellBounds.Height;
					
					// The slot column is the low nibble times glyphStride and the slot row is the
					// high nibble times the glyph height. For 'A' (0x41) in a narrow 16-row font,
					// that is x = 8, y = 64.
					Rectangle srcRect = new Rectangle(
						(glyphIndex & 0xf) * glyphStride,
						(glyphIndex >> 0x4) * glyphHeight,
						cellBounds.Width,
						glyphHeight
					);

					graphics.DrawImage(fontBitmap, x, y, srcRect, GraphicsUnit.Pixel);
				}
				else
				{
					// The low two attribute bits pick the face slot prepared in Initialize.
					int fontIndex = (int)attributes & 0x3;
					
					Font font = fonts[fontIndex];
					
					RectangleF cell = new RectangleF(
						(float) x, 
						(float) y,
						(float) cellBounds.Width,
						(float) cellBounds.Height
					);

					// Clear fills the whole clip region, so the clip confines it to this cell and
					// is removed before the glyph is drawn.
					graphics.SetClip(cell);
					
					graphics.Clear(background.juprp);

					graphics.ResetClip();

					// A space needs only the cleared background.
					if (code != 0x20)
					{
						string s;
						// Code points beyond the BMP are converted by ogfkk. Codes up to 0xFF
						// reuse the cached strings, and other BMP codes allocate one.
						if (outsideBmp)
						{
							s = new ogfkk(code).ToString();
						}
						else
						{
							if (code <= 0xff)
							    s = charStrings[code];
							else
						        s = ch.ToString();
						}

						graphics.DrawString(s, font, foreground.dyvfn, cell, StringFormat.GenericTypographic);
					}
				}
			}
			else
			{
				// Bitmap glyphs other than space and full block are painted with a single FillRect
				// using their pattern brush, after SetColors picks the colours its bits map to.
				// Those two codes and vector fonts go through the switch, where split cells use
				// cell-relative rectangles passed through ittpe(x, y) before filling.
				rect = new vbuwo.ggkmc(x, y, cellBounds.Width, cellBounds.Height);
				
				// GDI drawing method
				if (isBitmapFont && code != 0x20 && code != 0x2588)
				{
					// use the pattern brush of the character
					// select fore & back color now
					SetColors(hdc, foreground.uikjc, background.uikjc);
					// draw the character	
					vbuwo.FillRect(hdc, ref rect, glyphBrushes[glyphIndex].plfsp);
					
					// Attribute bit 0x4 adds a 1-pixel line at 14/16 of the height: row 14 of a
					// 16-row glyph, row 7 of an 8-row glyph.
					if (((int)attributes & 4) != 0)
					{
						rect = new vbuwo.ggkmc(x, y + cellBounds.Height * 14 / 16, cellBounds.Width, 1);
						vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
					}
				}
				else
				{
					// print glyph
					switch (code)
					{
						// Space fills the background. With attribute bit 0x4 or 0x8 set, it
						// continues into the default branch, which outputs no text for 0x20 but
						// adds the underline when bit 0x4 is set.
						case 32:
							{
								#region space
								
								// space character
								// clear the background
								vbuwo.FillRect(hdc, ref rect, background.plfsp);
								
								if (((int)attributes & (0x4 | 0x8)) != 0)
								{
									// decorated spaces are drawn as text
									goto default;
								}
								#endregion
							}
							break;
						// On cells shorter than 16 pixels the underscore is a 1-pixel line on the
						// bottom row; taller cells draw it as a font glyph through the default
						// branch.
						case 95:
							{
								#region underline
								// underline
								if (cellBounds.Height >= 0x10)
									goto default;

								vbuwo.FillRect(hdc, ref rect, background.plfsp);

								rect = new vbuwo.ggkmc(0, (cellBounds.Height - 1), cellBounds.Width - 1, 1);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
								#endregion
							}
							break;
						// The top half, rounded down, is foreground and the rest background, so a
						// 15-row cell gets 7 and 8 rows.
						case 0x2580:
							{
								#region UPPER HALF BLOCK
								// UPPER HALF BLOCK
								rect = new vbuwo.ggkmc(0, 0, cellBounds.Width, cellBounds.Height / 2);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);

								rect = new vbuwo.ggkmc(0, cellBounds.Height / 2, cellBounds.Width, cellBounds.Height - cellBounds.Height / 2);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, background.plfsp);
								#endregion
							}
							break;
						// U+2581 to U+2587: the top (0x2588 - code) eighths of the height stay
						// background and the rest is foreground. For U+2584 in a 16-row cell,
						// offset = 4 * 16 / 8 = 8, so the lower 8 rows are filled.
						case 0x2588 - 1:
						case 0x2588 - 2:
						case 0x2588 - 3:
						case 0x2588 - 4:
						case 0x2588 - 5:
						case 0x2588 - 6:
						case 0x2588 - 7:
							{
								#region LOWER ONE EIGHTH BLOCK .. LOWER SEVEN EIGHTHS BLOCK
								// LOWER ONE EIGHTH BLOCK .. LOWER SEVEN EIGHTHS BLOCK
								int offset = 0x2588 - code;
								offset = offset * cellBounds.Height / 8;
								rect = new vbuwo.ggkmc(0, 0, cellBounds.Width, offset);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, background.plfsp);

								rect = new vbuwo.ggkmc(0, offset, cellBounds.Width, cellBounds.Height - offset);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
								#endregion
							}
							break;
						case 0x2588:
							{
								#region FULL BLOCK
								// FULL BLOCK
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
								#endregion
							}
							break;
						// U+2589 to U+258F: the foreground takes (8 - (code - 0x2588)) eighths of
						// the width from the left. For U+258C in a 10-pixel cell, offset = 4 * 10
						// / 8 = 5.
						case 0x2588 + 1:
						case 0x2588 + 2:
						case 0x2588 + 3:
						case 0x2588 + 4:
						case 0x2588 + 5:
						case 0x2588 + 6:
						case 0x2588 + 7:
							{
								#region LEFT SEVEN EIGHTHS BLOCK .. LEFT ONE EIGHTH BLOCK
								// LEFT SEVEN EIGHTHS BLOCK .. LEFT ONE EIGHTH BLOCK
								int offset = 0x2588 + 8 - code;
								offset = offset * cellBounds.Width / 8;
								rect = new vbuwo.ggkmc(0, 0, offset, cellBounds.Height);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);

								rect = new vbuwo.ggkmc(offset, 0, cellBounds.Width - offset, cellBounds.Height);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, background.plfsp);
								#endregion
							}
							break;
						// The left half, rounded down, is background, so on odd widths the
						// foreground half gets the extra pixel.
						case 0x2588 + 8:
							{
								#region RIGHT HALF BLOCK
								// RIGHT HALF BLOCK
								rect = new vbuwo.ggkmc(0, 0, cellBounds.Width / 2, cellBounds.Height);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, background.plfsp);

								rect = new vbuwo.ggkmc(cellBounds.Width / 2, 0, cellBounds.Width - cellBounds.Width / 2, cellBounds.Height);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
								#endregion
							}
							break;
						// U+2591 to U+2593 fill the cell with shadePatterns[code - 0x2591]; the
						// pattern brush takes its colours from the DC, so SetColors runs first.
						case 0x2588 + 9:
						case 0x2588 + 10:
						case 0x2588 + 11:
							{
								#region LIGHT SHADE .. DARK SHADE
								// LIGHT SHADE .. DARK SHADE
								SetColors(hdc, foreground.uikjc, background.uikjc);
								
								vbuwo.FillRect(hdc, ref rect, shadePatterns[code - 0x2588 - 9].plfsp);
								#endregion
							}
							break;
						// One eighth of the height, rounded down, is foreground at the top; cells
						// under 8 rows get no foreground rows.
						case 0x2588 + 12:
							{
								#region UPPER ONE EIGHTH BLOCK
								// UPPER ONE EIGHTH BLOCK
								int offset = 1;
								offset = offset * cellBounds.Height / 8;
								rect = new vbuwo.ggkmc(0, 0, cellBounds.Width, offset);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);

								rect = new vbuwo.ggkmc(0, offset, cellBounds.Width, cellBounds.Height - offset);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, background.plfsp);
								#endregion
							}
							break;
						// The left seven eighths, rounded down, are background and the rest
						// foreground, so a 10-pixel cell gets 8 and 2 pixels.
						case 0x2588 + 13:
							{
								#region RIGHT ONE EIGHTH BLOCK
								// RIGHT ONE EIGHTH BLOCK
								int offset = 7;
								offset = offset * cellBounds.Width / 8;
								rect = new vbuwo.ggkmc(0, 0, offset, cellBounds.Height);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, background.plfsp);

								rect = new vbuwo.ggkmc(offset, 0, cellBounds.Width - offset, cellBounds.Height);
								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
								#endregion
							}
							break;
						// U+2596 to U+259F index quadrantMasks by code minus 0x2596. The loop
						// visits bits 1, 2, 4 and 8 and paints each quadrant with the foreground
						// brush when its bit is set. Left and upper halves round down, so odd
						// sizes give the extra pixel to the right and lower quadrants.
						case 0x2588 + 14:
						case 0x2588 + 15:
						case 0x2588 + 16:
						case 0x2588 + 17:
						case 0x2588 + 18:
						case 0x2588 + 19:
						case 0x2588 + 20:
						case 0x2588 + 21:
						case 0x2588 + 22:
						case 0x2588 + 23:
							{
								#region  QUADRANT LOWER LEFT .. QUADRANT UPPER RIGHT AND LOWER LEFT AND LOWER RIGHT
								// QUADRANT LOWER LEFT .. QUADRANT UPPER RIGHT AND LOWER LEFT AND LOWER RIGHT
								int quadrants = quadrantMasks[code - 0x2588 - 14];
								int halfWidth = cellBounds.Width / 2;
								int halfHeight = cellBounds.Height / 2;
								for (int j = 1; j <= 8; j <<= 1)
								{
									IntPtr brush;
									if ((quadrants & j) != 0)
										brush = foreground.plfsp;
									else
										brush = background.plfsp;

									switch (j)
									{
										// upper left
										case 0x0001:
											rect = new vbuwo.ggkmc(0, 0, halfWidth, halfHeight);
											rect.ittpe(x, y);
											vbuwo.FillRect(hdc, ref rect, brush);
											continue;
										// upper right
										case 0x0002:
											rect = new vbuwo.ggkmc(halfWidth, 0,
												cellBounds.Width - halfWidth, halfHeight);
											rect.ittpe(x, y);
											vbuwo.FillRect(hdc, ref rect, brush);
											continue;
										// lower left
										case 0x0004:
											rect = new vbuwo.ggkmc(0, halfHeight,
												halfWidth, cellBounds.Height - halfHeight);
											rect.ittpe(x, y);
											vbuwo.FillRect(hdc, ref rect, brush);
											continue;
										// lower right
										case 0x0008:
											rect = new vbuwo.ggkmc(halfWidth, halfHeight,
												cellBounds.Width - halfWidth, cellBounds.Height - halfHeight);
											rect.ittpe(x, y);
											vbuwo.FillRect(hdc, ref rect, brush);
											continue;
										default:
											continue;
									}
								}
								#endregion
							}
							break;
						// The background covers the cell, then a foreground rectangle half the
						// width and height starts a quarter in: for a 10 by 20 cell, 5 by 10
						// pixels at (2, 5).
						case 0x2588 + 24:
							{
								#region BLACK SQUARE
								// BLACK SQUARE
								vbuwo.FillRect(hdc, ref rect, background.plfsp);

								rect = new vbuwo.ggkmc(cellBounds.Width / 4, cellBounds.Height / 4,
										 cellBounds.Width / 2, cellBounds.Height / 2);

								rect.ittpe(x, y);
								vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
								#endregion
							}
							break;
						case 0x2500:
						default:
							// U+2500 to U+257F are drawn as a 3x3 grid of rectangles bounded by
							// boxColumns and boxRows. Since boxSegmentMasks holds only the low
							// four bits, higher bits of a boxDrawingMasks entry do not change this
							// drawing.
							if (code >= 0x2500 && code <= 0x257F)
							{ // is completely inside the Box Drawing bounds
								#region BOX DRAWING CHARACTERS
								// BOX DRAWING CHARACTERS
								int segments = boxDrawingMasks[code - 0x2500];
								// part counts grid cells column by column, top to bottom, which
								// matches the order of boxSegmentMasks.
								int part = 0;
								int j, k;
								IntPtr brush;
								for (j = 0; j < 3; j++)
								{
									for (k = 0; k < 3; k++)
									{
										if ((boxSegmentMasks[part] & segments) != 0)
											brush = foreground.plfsp;
										else
											brush = background.plfsp;

										rect = new vbuwo.ggkmc(
											boxColumns[j], boxRows[k],
											boxColumns[j + 1] - boxColumns[j], boxRows[k + 1] - boxRows[k]);

										rect.ittpe(x, y);
										vbuwo.FillRect(hdc, ref rect, brush);
										part++;
									}
								}
								#endregion
							}
							else
							{
								#region  other symbols
								// other symbols
								// select appropriate colors
								SetColors(hdc, foreground.uikjc, background.uikjc);

								// use the built-in character metrics to place it
								int textX = x + glyphOffset.X + cellBounds.Width / 2;
								// The text origin is the cell's horizontal middle plus
								// glyphOffset.X, and glyphOffset.Y below the cell top; attribute
								// bit 0x10 shifts it right by rightShift, and 0x20 shifts it left
								// by leftShift.
								int textY = (y + glyphOffset.Y);

								if (((int)attributes & 0x10) != 0)
									textX += rightShift;
								else if (((int)attributes & 0x20) != 0)
									textX -= leftShift;

								// currentFontStyle caches the whole attribute value, so a change
								// in any attribute bit selects the font again, not only a change
								// of face.
								int style = (int)attributes;
								int fontIndex = style & 0x3;

								if (code != 0x20)
								{
									// set font (if changed)
									if (currentFontStyle != style)
									{
										currentFontStyle = style;
										vbuwo.SelectObject(hdc, fontHandles[fontIndex]);
									}

									// ETO_OPAQUE paints rect in the background colour set by
									// SetColors, and ETO_CLIPPED keeps the glyph inside the cell,
									// so one call repaints the whole cell.
									if (outsideBmp)
									{
										vbuwo.ExtTextOut(hdc, textX, textY,
											EtoOpaque | EtoClipped,
											ref rect, ref code, 0x2, (IntPtr)0);
									}
									else
									{
										vbuwo.ExtTextOut(hdc, textX, textY,
											EtoOpaque | EtoClipped,
											ref rect, ref ch, 0x1, (IntPtr)0);
									}
								}

								// Attribute bit 0x4 underlines. Vector fonts with cells at least
								// 16 pixels tall get two transparent '_' glyphs; other cells get a
								// 1-pixel line on the bottom row.
								if ((style & 0x4) != 0)
								{
									// underlined
									if (cellBounds.Height >= 0x10 && fontHandles != null)
									{
										// draw transparent underscores over the character
										currentFontStyle = style;
										if (currentFontStyle != 0)
											vbuwo.SelectObject(hdc, fontHandles[0]);

										// Transparent mode stops the underscores from erasing the
										// character just drawn; opaque mode is restored for later
										// ExtTextOut calls.
										vbuwo.SetBkMode(hdc, BkModeTransparent);

										ch = '_';
										// The underscores are placed a fifth of the cell width
										// left and right of the text origin: for a 10-pixel cell,
										// at textX - 2 and textX + 2.
										int offset = cellBounds.Width / 5;
										textX -= offset;
										vbuwo.ExtTextOut(hdc, textX, textY, 
											EtoClipped, ref rect, ref ch, 0x1, (IntPtr)0);
										textX += offset * 2;
										vbuwo.ExtTextOut(hdc, textX, textY,
											EtoClipped, ref rect, ref ch, 0x1, (IntPtr)0);
										vbuwo.SetBkMode(hdc, BkModeOpaque);

										// restore the original font
										if (currentFontStyle != 0)
											vbuwo.SelectObject(hdc, fontHandles[fontIndex]);
									}
									else {
										// underline
										rect = new vbuwo.ggkmc(0, (cellBounds.Height - 1), cellBounds.Width, 1);
										rect.ittpe(x, y);
										vbuwo.FillRect(hdc, ref rect, foreground.plfsp);
									}
								}
								#endregion
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Shared by every mesod call on this instance for the code page lookup.
		/// </summary>
		private char[] charBuffer;

		private byte[] byteBuffer;

		private bool FillBlockCharacter(kgeka canvas, char ch, int x, int y, uebot foreground, uebot background)
		{
			int foreColor = foreground.owwzk();
			int backColor = background.owwzk();

			switch (ch)
			{
				case '\u0020':
				{
					// no-foreground character (space)
					canvas.kbflo(x, y, cellBounds.Width, cellBounds.Height, background.owwzk());
				    return true;
				}
				case (char)'\u2500':
				default:
				{
					// box drawing characters
					if ((ch < '\u2500') || (ch > '\u257F'))
						return false;

					int segments = boxDrawingMasks[ch - '\u2500'];
					int i = 0;
					for (int j = 0; j < 3; j++)
					{
						for (int k = 0; k < 3; k++)
						{
							int color;
						    if ((boxSegmentMasks[i] & segments) != 0)
						        color = foreColor;
						    else
						        color = backColor;
						    
						    canvas.kbflo(x + boxColumns[j], y + boxRows[k], boxColumns[j + 1] - boxColumns[j], boxRows[k + 1] - boxRows[k], color);
							i++;
						}
					}
					return true;
				}
				case (char)'\u2580':
				{
					// upper half block
					canvas.kbflo(x, y, cellBounds.Width, (cellBounds.Height / 2), foreground.owwzk());
					canvas.kbflo(x, (y + (cellBounds.Height / 2)), cellBounds.Width, (cellBounds.Height - (cellBounds.Height / 2)), background.owwzk());
					return true;
				}
				case (char)('\u2588' - 1):
				case (char)('\u2588' - 2):
				case (char)('\u2588' - 3):
				case (char)('\u2588' - 4):
				case (char)('\u2588' - 5):
				case (char)('\u2588' - 6):
				case (char)('\u2588' - 7):
				{
					// one-eighth part lower block
					int d = ('\u2588' - ch);
					d = (d * cellBounds.Height) / 8;
					canvas.kbflo(x, y, cellBounds.Width, d, background.owwzk());
					canvas.kbflo(x, (y + d), cellBounds.Width, (cellBounds.Height - d), foreground.owwzk());
					return true;
				}
				case (char)'\u2588':
				{
					// full block
				    canvas.kbflo(x, y, cellBounds.Width, cellBounds.Height, foreground.owwzk());
				    return true;
				}
				case (char)('\u2588' + 1):
				case (char)('\u2588' + 2):
				case (char)('\u2588' + 3):
				case (char)('\u2588' + 4):
				case (char)('\u2588' + 5):
				case (char)('\u2588' + 6):
				case (char)('\u2588' + 7):
				{
					// one-eighth part left block
					int d = ('\u2588' + 8 - ch);
					d = (d * cellBounds.Width) / 8;
					canvas.kbflo(x, y, d, cellBounds.Height, foreground.owwzk());
					canvas.kbflo((x + d), y, (cellBounds.Width - d), cellBounds.Height, background.owwzk());
					return true;
				}
				case (char)('\u2588' + 8):
				{
					// right half block
					canvas.kbflo(x, y, (cellBounds.Width / 2), cellBounds.Height, background.owwzk());
					canvas.kbflo((x + (cellBounds.Width / 2)), y, (cellBounds.Width - (cellBounds.Width / 2)), cellBounds.Height, foreground.owwzk());
				    return true;
				}
				case (char)('\u2588' + 9):
				case (char)('\u2588' + 10):
				case (char)('\u2588' + 11):
				{
					// light/medium/dark shade block
				    canvas.kbflo(x, y, cellBounds.Width, cellBounds.Height, background.owwzk());
				    int color = (((ch - '\u2588' - 8) * foreground.juprp.A) >> 2) << 24 |
					    foreground.juprp.R << 16 | foreground.juprp.G << 8 | foreground.juprp.B;
				    
				    canvas.kbflo(x, y, cellBounds.Width, cellBounds.Height, color);
				    return true;
				}
				case (char)('\u2588' + 12):
				{
					// upper one-eighth block
					int d = 1;
					d = (d * cellBounds.Height) / 8;
					canvas.kbflo(x, y, cellBounds.Width, d, foreground.owwzk());
					canvas.kbflo(x, (y + d), cellBounds.Width, (cellBounds.Height - d), background.owwzk());
					return true;
				}
				case (char)('\u2588' + 13):
				{
					// right one-eighth block
					int d = 7;
					d = (d * cellBounds.Width) / 8;
					canvas.kbflo(x, y, d, cellBounds.Height, background.owwzk());
					canvas.kbflo((x + d), y, (cellBounds.Width - d), cellBounds.Height, foreground.owwzk());
					return true;
				}
				case (char)('\u2588' + 14):
				case (char)('\u2588' + 15):
				case (char)('\u2588' + 16):
				case (char)('\u2588' + 17):
				case (char)('\u2588' + 18):
				case (char)('\u2588' + 19):
				case (char)('\u2588' + 20):
				case (char)('\u2588' + 21):
				case (char)('\u2588' + 22):
				case (char)('\u2588' + 23):
				{
					// quadrant block
					int quadrants = quadrantMasks[ch - '\u2588' - 14];
					int d = cellBounds.Width / 2;
					int halfHeight = cellBounds.Height / 2;
					for (int j = 0x1; j <= 8; j <<= 1)
					{
						int color;
					    if ((quadrants & j) != 0)
					        color = foreColor;
					    else
					        color = backColor;
					    
					    switch (j)
						{
							case (1):
								canvas.kbflo(x, y, d, halfHeight, color);
								continue;
							case (2):
								canvas.kbflo((x + d), y, (cellBounds.Width - d), halfHeight, color);
								continue;
							case (4):
								canvas.kbflo(x, (y + halfHeight), d, (cellBounds.Height - halfHeight), color);
								continue;
							case (8):
								canvas.kbflo((x + d), (y + halfHeight), (cellBounds.Width - d), (cellBounds.Height - halfHeight), color);
								continue;
						}
					}
					return true;
				}
				case (char)('\u2588' + 24):
				{
					// black square
				    canvas.kbflo(x, y, cellBounds.Width, cellBounds.Height, background.owwzk());
				    canvas.kbflo((x + (cellBounds.Width / 4)), (y + (cellBounds.Height / 4)), (cellBounds.Width >> 1), (cellBounds.Height >> 1), foreground.owwzk());
				    return true;
				}
			}
		}

		// disposes the object
		public override void Dispose()
		{
			// The shared default instance stays usable. Other instances release managed and native
			// resources, after which the finalizer is no longer needed.
			if (!isDefault)
			{
				ReleaseResources(true);
				GC.SuppressFinalize(this);
			}
		}
		
		/// <summary>
		/// disposing is true from Dispose and false from the finalizer. Font and Bitmap objects are
		/// disposed only in the first case, while font handles, glyph brushes and the unmanaged
		/// palette are released in both. Freed fields are nulled or zeroed, so a later call finds
		/// nothing left to free.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		private void ReleaseResources(bool disposing)
		{
			// free GDI font handles
			for (int n = 0; n < 4; n++)
			{
				if (disposing && (fonts != null) && (fonts[n] != null))
				{
					fonts[n].Dispose();
					fonts[n] = null;
				}

				// Bitmap fonts have no handle array; the null check lets the loop run for them
				// too.
				if (fontHandles != null && fontHandles[n] != IntPtr.Zero)
				{
					vbuwo.DeleteObject(fontHandles[n]);
					fontHandles[n] = IntPtr.Zero;
				}
			}

			// free glyph brushes
			if (glyphBrushes != null)
			{
				for (int n = 0; n < glyphBrushes.Length; n++)
					glyphBrushes[n].Dispose();
				
				glyphBrushes = null;
			}

			// free GDI+ font bitmap
			if (disposing && (fontBitmap != null))
			{
				fontBitmap.Dispose();
				fontBitmap = null;
				// nativeImage belongs to the disposed bitmap, so it is cleared along with it.
				nativeImage = IntPtr.Zero;
			}
			
			// free native palette
			if (paletteBuffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(paletteBuffer);
				paletteBuffer = IntPtr.Zero;
			}
		}


		~wgqtl()
		{
			// Reached when Dispose was not called; passing false leaves Font and Bitmap objects to
			// their own finalizers.
			ReleaseResources(false);
		}
	}
}
