/*
 * Disposable random source for byte blocks and unsigned 32-bit values.
 */
using System;
namespace dcaic {
    internal interface IRandomGenerator : System.IDisposable {
        djcwl<byte> GetBytes(int count);
        uint NextUInt32();
        uint NextUInt32(uint maxValue);
    }
}
