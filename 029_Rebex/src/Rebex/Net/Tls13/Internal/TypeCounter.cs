/*
 * Gives each closed generic type its own thread-safe counter, whose Next returns 1, 2, 3 and so
 * on.
 */
using System.Threading;

namespace Rebex.Net.Tls13.Internal
{
    internal static class TypeCounter<T>
    {
        private static int counter;

        public static int Next()
        {
            return Interlocked.Increment(ref counter);
        }
    }
}
