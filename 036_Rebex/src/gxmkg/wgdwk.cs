/*
 * Completion arguments carrying the item collection produced by an asynchronous operation.
 */
using ZipItemCollection = Rebex.IO.Compression.ZipItemCollection;
using System;
using System.ComponentModel;

namespace gxmkg;

public class wgdwk : AsyncCompletedEventArgs
{
    private ZipItemCollection result;

    public ZipItemCollection bkeld
    {
        get
        {
            // Throws if the operation was cancelled or failed, so the collection is returned only
            // after success.
            RaiseExceptionIfNecessary();
            return result;
        }
    }

    internal wgdwk(ZipItemCollection value, Exception error, bool cancelled)
        : base(error, cancelled, null)
    {
        result = value;
    }
}
