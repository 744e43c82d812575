/*
 * Scrolling granularity of none, line or page; None is the zero default.
 */
namespace swhhl
{
    internal enum ScrollMode
    {
        None,
        Line,
        Page
    }
}
