/*
 * Ushort message codes with None at zero and five codes from 256 to 260.
 */
namespace tzguv;

internal enum MessageCode : ushort
{
    None = 0,
    Code1 = 256,
    Code2 = 257,
    Code3 = 258,
    Code4 = 259,
    Code5 = 260
}
