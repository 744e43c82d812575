/*
 * Prints rendered lines to the console. Console.ForegroundColor changes only when a character's
 * attribute differs from the previous character's. The original color is restored afterwards, even
 * if writing throws.
 */
using System.Collections.Generic;
using System;

namespace Rebex.MarkMan
{
    public class ConsoleCharacterWriter
    {
        public static void Write(IReadOnlyList<ConsoleCharacter[]> characters)
        {
            var consoleForegroundColorWas = Console.ForegroundColor;
            // Starting at 0 means leading characters with attribute 0 keep the console's current
            // color instead of switching to Black.
            var accentCharacterAttributes = (ushort)0;

            try
            {
                foreach (var line in characters)
                {
                    foreach (var character in line)
                    {
                        if (character.Attribute != accentCharacterAttributes)
                        {
                            accentCharacterAttributes = character.Attribute;

                            // Only the low four bits choose the color. The underline bit still
                            // counts as a change, though, so 0x800A after 0x000A sets Green again.
                            Console.ForegroundColor = ColorAccent.GetColor(
                                accentCharacterAttributes
                            );
                        }

                        Console.Write(character.Character.Character);
                    }

                    Console.WriteLine();
                }
            }
            finally
            {
                Console.ForegroundColor = consoleForegroundColorWas;
            }
        }
    }
}
