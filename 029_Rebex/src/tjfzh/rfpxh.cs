/*
 * Describes an asynchronous byte transfer contract with many overloads. The array-based ones
 * return Task<int>, while the zuogi-based ones return ValueTask<int>, optionally with a
 * CancellationToken. Some overloads take an extra leading Int32, and three Task methods, a flag, a
 * count and a String complete it.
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
    internal interface rfpxh
    {

        global::System.Boolean csvcj { get; }

        global::System.Int32 vbqap { get; }

        System.Threading.Tasks.Task<global::System.Int32> oxosz(global::System.Byte[] p0, global::System.Int32 p1, global::System.Int32 p2);

        /// <summary>
        /// Differs from oxosz only by the leading Int32 placed before the array and the two Int32
        /// arguments.
        /// </summary>
        System.Threading.Tasks.Task<global::System.Int32> hguww(global::System.Int32 p0, global::System.Byte[] p1, global::System.Int32 p2, global::System.Int32 p3);

        global::System.Threading.Tasks.ValueTask<global::System.Int32> hymva(global::System.Int32 p0, zuogi<global::System.Byte> p1);

        /// <summary>
        /// The token overloads let a caller abandon a pending call; the overloads without a token
        /// give no way to do that through this interface.
        /// </summary>
        global::System.Threading.Tasks.ValueTask<global::System.Int32> mczjr(global::System.Int32 p0, zuogi<global::System.Byte> p1, global::System.Threading.CancellationToken p2);

        global::System.Threading.Tasks.ValueTask<global::System.Int32> ickzs(zuogi<global::System.Byte> p0);

        global::System.Threading.Tasks.ValueTask<global::System.Int32> ahvap(zuogi<global::System.Byte> p0, global::System.Threading.CancellationToken p1);

        global::System.Threading.Tasks.Task elyzo();

        /// <summary>
        /// Takes a nullable Int32, so a call can pass null to supply no value.
        /// </summary>
        global::System.Threading.Tasks.Task nptwp(global::System.Int32? p0);

        global::System.Threading.Tasks.Task zbmus();

        global::System.String epcko { get; }

    }
}
