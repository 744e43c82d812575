/*
 * Maps console colors to foreground attribute bits (blue 1, green 2, red 4, intensity 8) and back.
 * As an accent, it replaces the low four attribute bits of a character with its own color. Higher
 * bits, such as the underline flag, are kept. ConsoleCharacterWriter later calls GetColor to turn
 * those bits back into a ConsoleColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.MarkMan
{
    public sealed class ColorAccent : IAccent
    {
        private const ushort Blue = 1;
        private const ushort Green = 2;
        private const ushort Red = 4;
        private const ushort Intensify = 8;
        /// <summary>
        /// This mask covers the four foreground bits; higher bits, such as UnderlineAccent's
        /// 0x8000, fall outside it.
        /// </summary>
        private const ushort FgAttributeMask = 15;

        /// <summary>
        /// Only these nine colors are supported. Their values are all distinct, which lets the
        /// reverse map be built without duplicate keys.
        /// </summary>
        private static readonly Dictionary<ConsoleColor, ushort> colorAttributes =
            new Dictionary<ConsoleColor, ushort>
            {
                { ConsoleColor.Black, 0 },
                { ConsoleColor.Blue, Blue | Intensify },
                { ConsoleColor.Cyan, Blue | Green | Intensify },
                { ConsoleColor.DarkYellow, Red | Green },
                { ConsoleColor.Green, Green | Intensify },
                { ConsoleColor.Red, Red | Intensify },
                { ConsoleColor.Gray, Red | Green | Blue },
                { ConsoleColor.White, Red | Green | Blue | Intensify },
                { ConsoleColor.Yellow, Red | Green | Intensify },
            };

        /// <summary>
        /// Inverse of colorAttributes; ToDictionary would throw if two colors shared an attribute
        /// value.
        /// </summary>
        private static readonly Dictionary<ushort, ConsoleColor> attributeColors =
            colorAttributes.ToDictionary(e => e.Value, e => e.Key);

        public ColorAccent(ConsoleColor color)
        {
            this.Color = color;
        }

        public ConsoleColor Color { get; }

        /// <summary>
        /// Gives the same mapping as colorAttributes, written as a switch. Any color not listed,
        /// such as DarkBlue, throws NotSupportedException.
        /// </summary>
        public ushort ForegroundAttribute
        {
            get
            {
                switch (Color)
                {
                    case ConsoleColor.Black:
                        return 0;
                    case ConsoleColor.Blue:
                        return Blue | Intensify;
                    case ConsoleColor.Cyan:
                        return Blue | Green | Intensify;
                    case ConsoleColor.DarkYellow:
                        return Red | Green;
                    case ConsoleColor.Green:
                        return Green | Intensify;
                    case ConsoleColor.Red:
                        return Red | Intensify;
                    case ConsoleColor.Gray:
                        return Red | Green | Blue;
                    case ConsoleColor.White:
                        return Red | Green | Blue | Intensify;
                    case ConsoleColor.Yellow:
                        return Red | Green | Intensify;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        public static ushort GetAttribute(ConsoleColor color)
        {
            // Throws KeyNotFoundException for colors outside the table.
            return colorAttributes[color];
        }

        public static ConsoleColor GetColor(ushort attribute)
        {
            // Non-color bits are masked off first: underlined green 0x800A becomes 10, which maps
            // to Green. A combination missing from the table, such as 1 (blue without intensity),
            // throws KeyNotFoundException.
            return attributeColors[(ushort)(attribute & FgAttributeMask)];
        }

        public ConsoleCharacter WriteCharacter(ConsoleCharacter c)
        {
            // Clears the low four bits and ORs in this color, so the last color accent applied
            // wins. For example, 0x800E (underlined yellow) under Green becomes 0x8000 | 10 =
            // 0x800A.
            return new ConsoleCharacter(
                c.Character,
                (ushort) (
                    (ushort) (c.Attribute & ~15) |
                    unchecked((ushort) this.ForegroundAttribute)
                )
            );
        }
    }
}
