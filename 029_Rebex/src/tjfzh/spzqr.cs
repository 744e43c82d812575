/*
 * Has the base interfaces of ixhmt except uqcii, and adds two methods that take ArraySegment byte
 * buffers and each return a pvbcw over Int32. Because the two share one signature, the caller's
 * choice between them depends on the method name alone.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal interface spzqr : drutb, ullkp, nloxk, global::System.IDisposable, global::System.IAsyncDisposable, zadxp
    {
        pvbcw<global::System.Int32> oavke(global::System.ArraySegment<global::System.Byte> p0);

        pvbcw<global::System.Int32> ybjtb(global::System.ArraySegment<global::System.Byte> p0);
    }
}
