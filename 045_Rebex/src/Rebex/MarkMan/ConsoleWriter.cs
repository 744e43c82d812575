/*
 * Prints buffered rows to the console, changing the foreground color only when a cell's attribute
 * word differs from the previous one. The original color is restored afterwards, even if writing
 * throws.
 */
using System;
using System.Collections.Generic;
using Rebex.MarkMan.Styles;

namespace Rebex.MarkMan
{
	public class ConsoleWriter
	{
		public static void Write(IReadOnlyList<CharInfo[]> charBuffer)
		{
			var prevColor = Console.ForegroundColor;
			// Starting from 0 means cells whose attributes are 0 keep the current console color.
			ushort prevAttrs = 0;
			try
			{
				foreach (var line in charBuffer)
				{
					foreach (var c in line)
					{
						if (c.Attributes != prevAttrs)
						{
							prevAttrs = c.Attributes;
							Console.ForegroundColor = ForegroundColorStyle.AttributeToConsoleColor(prevAttrs);
						}
						Console.Write(c.Char.UnicodeChar);
					}
					Console.WriteLine();
				}
			}
			finally
			{
				Console.ForegroundColor = prevColor;
			}
		}
	}
}
