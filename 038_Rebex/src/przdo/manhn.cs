/*
 * Reads a non-empty key as an endless sequence of big-endian 32-bit words, wrapping around the key
 * bytes with modulo. For example, a 6-byte key at index 1 reads bytes 4, 5, 0 and 1.
 */
using System;

namespace przdo {
    internal readonly struct manhn {
        private readonly byte[] keyBytes;

        public manhn(byte[] key) {
            if (key == null) {
                throw new ArgumentNullException(bg.ck(22224));
            }
            if (key.Length == 0) {
                throw new ArgumentException(bg.ck(17929));
            }
            keyBytes = key;
        }

        public uint this[int index] {
            get {
                var offset = index * 4;
                int length = keyBytes.Length;
                return (uint)(keyBytes[offset % length] << 24 | keyBytes[(offset + 1) % length] << 16 | keyBytes[(offset + 2) % length] << 8 |
                    keyBytes[(offset + 3) % length]);
            }
        }
    }
}
