/*
 * Exception type carrying a message, optionally wrapping the inner exception that caused it.
 */
namespace Errors;

using System;

class EncryptionException : Exception
{
    public EncryptionException(string m) : base(m)
    {
    }

    public EncryptionException(string m, Exception inner) : base(m, inner)
    {
    }
}
