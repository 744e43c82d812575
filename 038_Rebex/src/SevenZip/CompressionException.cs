/*
 * Declares an internal exception whose three constructors pass their arguments unchanged to
 * Exception.
 */
using System;

namespace SevenZip {
    internal class CompressionException : Exception {
        public CompressionException() : base() {}
        public CompressionException(string m) : base(m) {}
        public CompressionException(string m, Exception i) : base(m, i) {}
    }
}
