/*
 * An exception type whose shorter constructors pass null for any omitted description or inner
 * exception.
 */
using System;

namespace Rebex;

internal class InternalException(string description, Exception ex) : Exception(description, ex)
{
    public InternalException()
        : this(null, null)
    {
    }

    public InternalException(string description)
        : this(description, null)
    {
    }
}
