/*
 * Builds a tedpf from fixed arguments, three of them looked up through ba.ce on each call.
 */
namespace ollck;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal static class ProductInfoFactory
{
    public static tedpf Create()
    {
        return new(vaqmh.hjmja, ba.ce(23197), 9148, ba.ce(23172), ba.ce(23181), ompwy.tujiu);
    }
}
