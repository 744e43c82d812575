/*
 * Byte enum with no zero member, so default(wglsh) has no name.
 */
namespace xaaom
{
    internal enum wglsh : byte
    {
        gtzxe = 1,
        sdvsw = 2
    }
}
