/*
 * Returns true exactly when the oflve bit of flags is clear, whatever other bits are set.
 */
namespace przdo
{
    internal static class eeyse
    {
        public static bool xdbug(this qfkqa flags)
        {
            return (flags & qfkqa.oflve) == 0;
        }
    }
}
