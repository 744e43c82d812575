/*
 * Bit flags with seven single-bit members, covering bits 0 to 6.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

[System.Flags]
internal enum zyydp
{
    ebvvf = 1 << 0,

    blovn = 1 << 1,

    xjqiy = 1 << 2,

    muohd = 1 << 3,

    vivaq = 1 << 4,

    lvagl = 1 << 5,

    cmtbf = 1 << 6,

    /// <summary>
    /// Combines every flag except vivaq, so its value is 111 (0x6F).
    /// </summary>
    bvcnt = ebvvf |
        blovn |
        xjqiy |
        muohd |
        lvagl |
        cmtbf
}
