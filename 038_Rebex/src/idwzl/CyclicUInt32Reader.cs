/*
 * Reads big-endian 32-bit values from a byte array treated as endless by wrapping each byte
 * position modulo its length; with 6 bytes, index 1 reads bytes 4, 5, 0 and 1.
 */
using System;

namespace idwzl {
  internal struct CyclicUInt32Reader {
    private readonly byte[] bytes;

    public CyclicUInt32Reader(byte[] array) {
      if(array == null) {
        throw new ArgumentNullException("array");
      }

      if(array.Length == 0) {
        throw new ArgumentException("Array cannot be empty");
      }

      bytes = array;
    }

    public uint this[int index] {
      get {
        int offset = index * 4;
        int length = bytes.Length;
        return ((uint)bytes[offset % length] << 24) | ((uint)bytes[(offset + 1) % length] << 16) | ((uint)bytes[(offset + 2) % length] << 8) | bytes[(offset + 3) % length];
      }
    }
  }
}
