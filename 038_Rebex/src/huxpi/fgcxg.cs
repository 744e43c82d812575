/*
 * Contract with one parameterless call that returns a byte array.
 */
using System.Security.Cryptography;

namespace huxpi
{
    internal interface fgcxg
    {
        byte[] axrts();
    }
}
