/*
 * Two-valued role flag with fixed numeric values: Primary 0, Secondary 1.
 */
namespace pynbi
{
    internal enum SideMode
    {
        Primary = 0,
        Secondary = 1
    }
}
