/*
 * Two-level preference: either no stated choice, or preferred.
 */
namespace xmsdr
{
    internal enum Preference
    {
        Unspecified = 0,
        Preferred = 1
    }
}
