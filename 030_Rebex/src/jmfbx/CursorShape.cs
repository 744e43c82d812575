/*
 * Enumerates three cursor shapes: block, underline and bar.
 */
namespace jmfbx
{
    enum CursorShape
    {
        Block,
        Underline,
        Bar,
    }
}
