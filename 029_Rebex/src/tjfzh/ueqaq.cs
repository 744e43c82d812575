/*
 * Describes an object set up by mhxsp, which takes two Int32 values, a String, a feclp, a flag, a
 * thywx and a gerye. Its read-only properties share types with several of those arguments, and it
 * adds tdlyk and two methods that return Int32.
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
    internal interface ueqaq
    {

        global::System.Int32 cdjnb { get; }

        global::System.String dnowq { get; }

        thywx txufk { get; }

        feclp vpimv { get; }

        global::System.Boolean bvtal { get; }

        void tdlyk();

        void mhxsp(global::System.Int32 p0, global::System.String p1, feclp p2, global::System.Boolean p3, thywx p4, global::System.Int32 p5, gerye<umjtp> p6);

        global::System.Int32 jbeat();
        global::System.Int32 ikbfn();
    }
}
