/*
 * Base for completion arguments whose result is a bleqz value; pgmpv, wtbke and xzjla differ only
 * in their type.
 */
using System;
using System.ComponentModel;

namespace gxmkg;

public abstract class xpfnp : AsyncCompletedEventArgs
{
    private bleqz result;

    public bleqz wwsbl
    {
        get
        {
            // Throws instead when the operation failed or was cancelled.
            RaiseExceptionIfNecessary();
            return result;
        }
    }

    internal xpfnp(bleqz value, Exception error, bool cancelled)
        : base(error, cancelled, null)
    {
        result = value;
    }
}
