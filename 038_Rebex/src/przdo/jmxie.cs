/*
 * Holds a shared zero-length byte array and the constant 8.
 */
namespace przdo {
    internal sealed class jmxie {
        public static readonly byte[] fooob = new byte[0];

        public const int zrqbq = 8;
    }
}
