/*
 * Holds one static read-only flag, always set to true.
 */
namespace pwvzm
{
    internal static class tsamo
    {
        public static readonly bool hrxoj = true;
    }
}
