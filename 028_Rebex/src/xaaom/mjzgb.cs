/*
 * Wraps a directory enumerator so that each mnncw call reads the next entry through the supplied
 * impersonation delegate. The delegate receives ReadNext and returns its result. vbnpr passes
 * straight through to the inner enumerator, and ssvih ignores the info it is given.
 */
using System;

using Rebex.IO;

namespace xaaom;

class mjzgb : iulev, ljcep
{
    private readonly Func<Func<object>, object> impersonate;
    private readonly iulev innerDirectory;

    /// <summary>
    /// Null for either argument fails here, at construction, rather than on the first read.
    /// </summary>
    public mjzgb(iulev innerDirectory, Func<Func<object>, object> impersonateFunc)
    {
        if (innerDirectory == null)
        {
            throw new ArgumentNullException("innerDirectory");
        }
        if (impersonateFunc == null)
        {
            throw new ArgumentNullException("impersonateFunc");
        }
        this.innerDirectory = innerDirectory;
        this.impersonate = impersonateFunc;
    }

    public void vbnpr(bool value)
    {
        this.innerDirectory.vbnpr(value);
    }

    public void ssvih(omftc info)
    {
    }

    private object ReadNext()
    {
        return this.innerDirectory.mnncw();
    }

    public omftc mnncw()
    {
        // The delegate's object result is cast back to omftc, so the delegate must return what
        // ReadNext returned.
        return (omftc)this.impersonate.Invoke(this.ReadNext);
    }
}
