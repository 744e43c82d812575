/*
 * Contract that supplies a character size as a SizeF, allowing fractional width and height.
 */
using System.Drawing;

namespace swhhl
{
    internal interface ICharacterSizeProvider
    {
        SizeF GetCharacterSize();
    }
}
