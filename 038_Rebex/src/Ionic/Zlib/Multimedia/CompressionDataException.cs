/*
 * Defines an internal exception that carries a message text and can wrap an inner exception as its
 * cause.
 */
using System;

namespace Ionic.Zlib.Multimedia
{
    internal class CompressionDataException : System.Exception
    {
        public CompressionDataException(String text) : base(text) { }
        public CompressionDataException(String text, System.Exception inner) : base(text, inner) { }
    }
}
