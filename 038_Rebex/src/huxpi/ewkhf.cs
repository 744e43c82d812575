/*
 * Contract with an int property and two calls that each map input at an offset into output at an
 * offset.
 */
using System.Security.Cryptography;

namespace huxpi
{
    internal interface ewkhf
    {
        int hwofn { get; }
        void snith(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void lpqjy(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}
