/*
 * Describes an async-disposable worker described by a String, two Int32 properties and a
 * System.Type. It has two Task properties that callers can await, a setter-like gojej, and async
 * steps that start from an rfpxh and a String, take bytes, and run further stages.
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
    internal interface phbyp : global::System.IAsyncDisposable
    {

        global::System.String lkszv { get; }

        global::System.Int32 dlpdb { get; }

        void gojej(global::System.String p0, global::System.Int32 p1, global::System.Int32 p2);

        global::System.Int32 yivmf { get; }

        global::System.Type vozbl { get; }

        global::System.Threading.Tasks.Task kzyji { get; }

        global::System.Threading.Tasks.Task qllty { get; }

        global::System.Threading.Tasks.Task nnqpg(rfpxh p0, global::System.String p1);

        global::System.Threading.Tasks.Task omwso();

        /// <summary>
        /// Returns a ValueTask, unlike the Task members, so each result should be awaited only
        /// once.
        /// </summary>
        global::System.Threading.Tasks.ValueTask rpbgy(zuogi<global::System.Byte> p0);

        global::System.Threading.Tasks.Task wmimi();

        global::System.Threading.Tasks.Task mgiek();
    }
}
