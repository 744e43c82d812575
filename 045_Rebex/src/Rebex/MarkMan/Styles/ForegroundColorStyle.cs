/*
 * Recolors cells by rewriting the low four attribute bits, the console foreground flags, and
 * converts those bits to a ConsoleColor for printing. Nine colors are supported, held in a forward
 * table, its reverse, and a matching switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.MarkMan.Styles
{
	public sealed class ForegroundColorStyle : IStyle
	{
		// https://docs.microsoft.com/en-us/windows/console/console-screen-buffers#character-attributes
		private const ushort FOREGROUND_BLUE		= 0x0001;
		private const ushort FOREGROUND_GREEN		= 0x0002;
		private const ushort FOREGROUND_RED			= 0x0004;
		private const ushort FOREGROUND_INTENSITY	= 0x0008;
		/// <summary>
		/// Covers the four color bits; anything above them, such as the underscore bit, is kept
		/// separate from color.
		/// </summary>
		private const ushort FOREGROUND_MASK		= 0x000F;

		private static readonly Dictionary<ConsoleColor, ushort> _consoleColorToAttr = new Dictionary<ConsoleColor, ushort>
		{
			[ConsoleColor.Black]		= 0,
			[ConsoleColor.Blue]			= FOREGROUND_INTENSITY | FOREGROUND_BLUE,
			[ConsoleColor.Cyan]			= FOREGROUND_INTENSITY | FOREGROUND_BLUE | FOREGROUND_GREEN,
			[ConsoleColor.DarkYellow]	= FOREGROUND_GREEN | FOREGROUND_RED,
			[ConsoleColor.Green]		= FOREGROUND_INTENSITY | FOREGROUND_GREEN,
			[ConsoleColor.Red]			= FOREGROUND_INTENSITY | FOREGROUND_RED,
			[ConsoleColor.Gray]			= FOREGROUND_BLUE | FOREGROUND_RED | FOREGROUND_GREEN,
			[ConsoleColor.White]		= FOREGROUND_INTENSITY | FOREGROUND_BLUE | FOREGROUND_RED | FOREGROUND_GREEN,
			[ConsoleColor.Yellow]		= FOREGROUND_INTENSITY | FOREGROUND_RED | FOREGROUND_GREEN,
		};
		/// <summary>
		/// Built from the forward table, so it holds the same nine pairs reversed.
		/// </summary>
		private static readonly Dictionary<ushort, ConsoleColor> _attrToConsoleColor
			= _consoleColorToAttr.ToDictionary(kvp => kvp.Value, kvp => kvp.Key);

		public ForegroundColorStyle(ConsoleColor color)
		{
			Color = color;
		}

		public static ushort ConsoleColorToAttribute(ConsoleColor color)
			=> _consoleColorToAttr[color];

		/// <summary>
		/// Only the color bits are used. An underscored cyan cell with 0x800B looks up 0x000B and
		/// gets Cyan; a value outside the nine pairs throws KeyNotFoundException.
		/// </summary>
		public static ConsoleColor AttributeToConsoleColor(ushort attr)
			=> _attrToConsoleColor[(ushort)(attr & FOREGROUND_MASK)];

		public ConsoleColor Color { get; }

		public ushort ColorAttribute
		{
			// Colors outside the nine listed throw NotSupportedException.
			get => Color switch
			{
				ConsoleColor.Black		=> 0,
				ConsoleColor.Blue		=> FOREGROUND_INTENSITY | FOREGROUND_BLUE,
				ConsoleColor.Cyan		=> FOREGROUND_INTENSITY | FOREGROUND_BLUE | FOREGROUND_GREEN,
				ConsoleColor.DarkYellow	=> FOREGROUND_GREEN | FOREGROUND_RED,
				ConsoleColor.Green		=> FOREGROUND_INTENSITY | FOREGROUND_GREEN,
				ConsoleColor.Red		=> FOREGROUND_INTENSITY | FOREGROUND_RED,
				ConsoleColor.Gray		=> FOREGROUND_BLUE | FOREGROUND_RED | FOREGROUND_GREEN,
				ConsoleColor.White		=> FOREGROUND_INTENSITY | FOREGROUND_BLUE | FOREGROUND_RED | FOREGROUND_GREEN,
				ConsoleColor.Yellow		=> FOREGROUND_INTENSITY | FOREGROUND_RED | FOREGROUND_GREEN,

				_ => throw new NotSupportedException(),
			};
		}

		/// <summary>
		/// Clears the old color bits and sets the new ones: 0x8007 (gray, underscored) turned
		/// yellow becomes 0x800E.
		/// </summary>
		public CharInfo Apply(CharInfo ci)
			=> new CharInfo(ci.Char, (ushort)((ci.Attributes & ~FOREGROUND_MASK) | ColorAttribute));
	}
}
