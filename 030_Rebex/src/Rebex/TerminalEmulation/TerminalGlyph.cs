using System;
using System.IO;
using System.Text;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The character of a screen cell, as a Unicode code point (a character outside the Basic
	/// Multilingual Plane stays one glyph). Written from the screen engine's calls.
	/// </summary>
	public struct TerminalGlyph : IEquatable<TerminalGlyph>
	{
		private readonly int codePoint;

		public TerminalGlyph(int codePoint)
		{
			this.codePoint = codePoint;
		}

		/// <summary>Gets the code point.</summary>
		public int CodePoint
		{
			get { return codePoint; }
		}

		/// <summary>Gets whether the glyph is made of more than one UTF-16 character.</summary>
		public bool IsComplex
		{
			get { return codePoint > 0xFFFF; }
		}

		public bool Equals(TerminalGlyph other)
		{
			return codePoint == other.codePoint;
		}

		public override bool Equals(object obj)
		{
			return obj is TerminalGlyph && Equals((TerminalGlyph)obj);
		}

		public override int GetHashCode()
		{
			return codePoint;
		}

		public override string ToString()
		{
			StringBuilder text = new StringBuilder(2);
			GlyphHelper.Append(text, this);
			return text.ToString();
		}

		public static bool operator ==(TerminalGlyph left, TerminalGlyph right)
		{
			return left.codePoint == right.codePoint;
		}

		public static bool operator !=(TerminalGlyph left, TerminalGlyph right)
		{
			return left.codePoint != right.codePoint;
		}

		public static bool operator ==(TerminalGlyph left, int right)
		{
			return left.codePoint == right;
		}

		public static bool operator !=(TerminalGlyph left, int right)
		{
			return left.codePoint != right;
		}
	}

	/// <summary>Text of glyphs and their width on the screen.</summary>
	internal static class GlyphHelper
	{
		/// <summary>Gets whether the glyph takes two cells (East Asian wide and full-width characters, emoji).</summary>
		public static bool IsWide(TerminalGlyph glyph)
		{
			int c = glyph.CodePoint;
			if (c < 0x1100)
				return false;
			return c <= 0x115F
				|| (c >= 0x2E80 && c <= 0xA4CF && c != 0x303F)
				|| (c >= 0xAC00 && c <= 0xD7A3)
				|| (c >= 0xF900 && c <= 0xFAFF)
				|| (c >= 0xFE30 && c <= 0xFE4F)
				|| (c >= 0xFF00 && c <= 0xFF60)
				|| (c >= 0xFFE0 && c <= 0xFFE6)
				|| (c >= 0x1F300 && c <= 0x1F64F)
				|| (c >= 0x1F900 && c <= 0x1F9FF)
				|| (c >= 0x20000 && c <= 0x3FFFD);
		}

		public static void Append(StringBuilder text, TerminalGlyph glyph)
		{
			int c = glyph.CodePoint;
			if (c > 0xFFFF && c <= 0x10FFFF)
				text.Append(char.ConvertFromUtf32(c));
			else
				text.Append((char)c);
		}

		public static void Write(TextWriter writer, TerminalGlyph glyph)
		{
			int c = glyph.CodePoint;
			if (c > 0xFFFF && c <= 0x10FFFF)
				writer.Write(char.ConvertFromUtf32(c));
			else
				writer.Write((char)c);
		}
	}
}
