/*
 * Declares two exception types that carry only a message and an optional inner exception, passed
 * unchanged to the base Exception constructors.
 */
using System;
#pragma warning disable CS0169 
namespace SecurityInternal
{
    class DtlsException : Exception
    {
        public DtlsException(String message) : base(message) { }
        public DtlsException(String message, Exception innerException) : base(message, innerException) { }
    }
    /// <summary>
    /// Derives from Exception rather than DtlsException, so a catch block for DtlsException does
    /// not catch this type.
    /// </summary>
    class DtlsProtocolException : Exception
    {
        public DtlsProtocolException(String message) : base(message) { }
        public DtlsProtocolException(String message, Exception innerException) : base(message, innerException) { }
    }
}
#pragma warning restore CS0169 
