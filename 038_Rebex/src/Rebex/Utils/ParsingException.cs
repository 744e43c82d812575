/*
 * Exception type for parsing failures, offering the three standard Exception constructors and no
 * further data.
 */
using System;

namespace Rebex.Utils
{
    internal class ParsingException : Exception
    {
        public ParsingException() : base() {}
        public ParsingException(string message) : base(message) {}
        public ParsingException(string message, Exception innerException) : base(message, innerException) {}
    }
}
