/*
 * Defines an internal exception with a message and an optional inner exception that records the
 * underlying cause.
 */
using System;

namespace Ionic.Zlib.Multimedia
{
    internal class CompressionException : System.Exception
    {
        public CompressionException(String text) : base(text) { }
        public CompressionException(String text, System.Exception inner) : base(text, inner) { }
    }
}
