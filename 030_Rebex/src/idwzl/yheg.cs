/*
 * Expands a run-length encoded byte array once into a cached bit table and uses it to decide
 * whether a gkjoe cell's code point is wide; code points at 0x20000 and above are checked against
 * fixed ranges instead. Other helpers turn a cell into text for a StreamWriter or StringBuilder,
 * shift a Point by a Size, and pass a custom IScreen to a terminal only when that terminal is an
 * idwzl.ubztr.
 */
using System;
using System.Linq;
using System.Text;

namespace idwzl
{
	internal static class CharacterCellExtensions
	{
		/// <summary>
		/// Stays null until the first GetWideTable call fills it; later calls reuse the same array.
		/// </summary>
		private static byte[] wideTable;

		/// <summary>
		/// Gets fixed table of possibly wide code-points.
		/// </summary>
		private static byte[] GetWideTable()
		{
			var res = wideTable;
			if (res == null)
			{
				// 16384 bytes give 131072 (0x20000) bits, one per code point below the cutoff that
				// IsWide handles separately.
				res = new byte[16384];
				int resindex = 0;

				// Each pair is a byte value followed by its repeat count, so the first pair (0,
				// 255) writes 255 zero bytes. The counts must fit within 16384, and any bytes they
				// leave unwritten stay zero.
				for (int i = 0; i < WideData.Length; i += 2) {
					byte c = WideData[i + 1];
					byte b = WideData[i];
					while (c-- > 0)
						res[resindex++] = b;
				}

				// The field is assigned only after the loop finishes, so it is never seen partly
				// filled.
				wideTable = res;
			}

			return res;
		}

		/// <summary>
		/// Checks whether a character is wide.
		/// </summary>
		public static bool IsWide(this gkjoe p0)
		{
			// Returns false here without building or reading the table.
			if (p0.vcwef < 0x1100)
				return false;

			int cur = p0.ycuog; // code
			if (cur < 0)
				return false;

			// For example, 0x2A000 is wide, while 0x2FFFE and 0x40000 are not.
			if (cur >= 0x20000)
				return (cur <= 0x2fffd || (cur >= 0x30000 && cur <= 0x3fffd));

			var tbl = GetWideTable();
			// For example, 0x1105 gives index 0x220 (544) and bit 1 << 5 = 32.
			int index = cur >> 3;
			var bit = (byte)(1 << (cur & 7));
			return ((tbl[index] & bit) != 0);
		}

		public static char GetPrintableChar(this gkjoe p0)
		{
			char ch = p0.zojey;
			// Control characters, space and DEL all become a space, so '\t' prints as ' '. A lone
			// surrogate half cannot be shown by itself, so it becomes U+FFFD.
			if (ch > ' ' && ch != 127)
				return (char.IsSurrogate(ch) ? '�' : ch);

			return ' ';
		}

		public static void WriteCell(this System.IO.StreamWriter p0, gkjoe p1)
		{
			// When wkbgs is set, szikj and wafvo are written unchanged and skip the printable
			// filter.
			if (p1.wkbgs)
			{
				p0.Write(p1.szikj);
				p0.Write(p1.wafvo);
			}
			else
			{
				p0.Write(p1.GetPrintableChar());
			}
		}

		public static void AppendCell(this System.Text.StringBuilder p0, gkjoe p1)
		{
			// Unlike WriteCell, szikj is appended here without the printable filter.
			p0.Append(p1.szikj);

			if (p1.wkbgs)
				p0.Append(p1.wafvo);
		}

		/// <summary>
		/// Run-length encoded (value, count) pairs of the bit table of wide code-points below 0x20000.
		/// </summary>
		private static readonly byte[] WideData = {
			0, 255, 0, 255, 0, 34, 255, 11, 127, 1, 0, 255, 0, 255, 0, 57, 4, 1, 0, 1, 2,
			1, 0, 23, 14, 1, 0, 65, 32, 1, 0, 2, 16, 1, 0, 3, 127, 1, 0, 2, 255, 1, 7,
			1, 0, 6, 124, 1, 0, 3, 4, 1, 0, 1, 32, 1, 16, 1, 0, 5, 4, 1, 0, 2, 4, 1, 0,
			8, 24, 1, 0, 7, 96, 1, 0, 112, 8, 1, 0, 108, 255, 3, 249, 1, 255, 10, 7,
			1, 0, 1, 255, 26, 31, 1, 0, 3, 255, 9, 63, 1, 254, 1, 255, 9, 63, 1, 254,
			1, 255, 11, 127, 1, 224, 1, 255, 4, 127, 1, 254, 1, 255, 10, 63, 1, 255,
			10, 31, 1, 128, 1, 255, 5, 63, 1, 255, 4, 127, 1, 0, 1,
			255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
			255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
			255, 85, 15, 1, 255, 6, 63, 1, 0, 147, 255, 3, 15, 1, 0, 80,
			255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
			255, 121, 7, 1,
			0, 255, 0, 255, 0, 255, 0, 255,
			0, 47, 255, 63, 127, 1, 0, 98, 255, 1, 1,
			1, 0, 2, 255, 4, 243, 1, 255, 1, 63, 1, 7, 1, 0, 18, 254, 1, 255, 11, 0, 16,
			63, 1,
			0, 255, 0, 255, 0, 255, 0, 255, 0, 255, 0, 255, 0, 255,
			0, 255, 0, 255, 0, 255, 0, 255, 0, 255, 0, 255, 0, 255,
			0, 13, 15, 1, 0, 1,
			1, 1, 0, 1, 255, 255, 255, 255, 255, 255, 255, 1, 127, 1, 0, 1, 255, 154,
			31, 1, 0, 4, 128, 1, 255, 1, 0, 255, 0, 255, 0, 255, 0, 255, 0, 97, 231,
			1, 39, 1, 255, 36, 3, 1, 0, 5, 3, 1, 0, 1, 112, 1, 0, 1, 255, 49, 7, 1, 0,
			255, 0, 255, 0, 255, 0, 255, 0, 4, 255, 10, 63, 1, 0, 1, 255, 2, 63, 1, 0,
			255, 0, 255, 0, 255, 0, 198, 254, 1, 3, 1, 0, 12, 3, 1, 0, 1, 255, 5, 7,
			1, 255, 1, 0, 1, 1, 1, 0, 1, 31, 1, 0, 19, 255, 4, 0, 1, 224, 1, 159, 1,
			255, 8, 207, 1, 255, 2, 7, 1, 0, 1, 255, 5, 131, 1, 7, 1, 0, 1, 255, 2, 0,
			1, 255, 8, 63, 1, 252, 1, 255, 22, 143, 1, 255, 7, 31, 1, 0, 1, 56, 1,
			255, 2, 127, 1, 0, 5, 32, 1, 0, 12, 248, 1, 255, 9, 127, 1, 0, 6, 255, 8,
			31, 1, 0, 1, 99, 1, 112, 1, 0, 1, 8, 1, 240, 1, 15, 1, 0, 28, 255, 1, 7,
			1, 0, 35, 240, 1, 255, 5, 243, 1, 159, 1, 255, 22, 127, 1, 0, 14, 255, 1,
			15, 1, 255, 1, 129, 1, 255, 6, 63, 1, 192, 1, 255, 1, 143, 1, 255, 1, 1,
			1, 255, 1, 0, 161 };
	}
}
namespace idwzl
{
	internal static class PointHelper
	{
		/// <summary>
		/// Shifts specified point by specified size.
		/// </summary>
		public static System.Drawing.Point Offset(System.Drawing.Point p0, System.Drawing.Size p1)
		{
			return new System.Drawing.Point(p0.X + p1.Width, p0.Y + p1.Height);
		}
	}
}
namespace Rebex.TerminalEmulation.Interop
{
	/// <summary>
	/// Contains useful extensions for terminal.
	/// </summary>
	public static class TerminalExtensions
	{
		/// <summary>
		/// Assigns a user defined screen to the terminal.
		/// </summary>
		/// <param name="terminal">Terminal object to receive custom screen.</param>
		/// <param name="screen">New screen.</param>
		public static void SetCustomScreen(this ITerminal terminal, IScreen screen)
		{
			// A null terminal, or one that is not a ubztr, is ignored without an error.
			var term_internal = terminal as idwzl.ubztr;
			if (term_internal != null)
				term_internal.bwapk(screen);
		}
	}
}
