/*
 * Describes four calls: vwasu hands back two Strings, a String array and a Boolean array through
 * out parameters, and smpas takes a String array and answers a Boolean asynchronously. zmobt
 * returns a pxlze, and nojao takes nothing.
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
    internal interface qazru
    {
        void vwasu(out global::System.String p0, out global::System.String p1, out global::System.String[] p2, out global::System.Boolean[] p3);

        pxlze zmobt();

        global::System.Threading.Tasks.Task<global::System.Boolean> smpas(global::System.String[] p0);

        void nojao();
    }
}
