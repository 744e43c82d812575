/*
 * Tells the primary screen from the alternate one; Primary is the zero default.
 */
namespace swhhl
{
    internal enum ScreenKind
    {
        Primary,
        Alternate
    }
}
