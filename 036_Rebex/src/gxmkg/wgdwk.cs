using uqayv = Rebex.IO.Compression.ZipItemCollection;
using System;
using System.ComponentModel;

namespace gxmkg;

public class wgdwk : AsyncCompletedEventArgs
{
    private uqayv result;

    /// <summary>
    /// Throws the stored error, or reports cancellation, before returning the result, so a failed
    /// operation never yields a partial result silently.
    /// </summary>
    public uqayv bkeld
    {
        get
        {
            RaiseExceptionIfNecessary();
            return result;
        }
    }

    internal wgdwk(uqayv value, Exception error, bool cancelled)
        : base(error, cancelled, null)
    {
        result = value;
    }
}
