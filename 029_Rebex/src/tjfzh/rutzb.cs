/*
 * Disposable pair of calls: rcdbh makes a tqulp from an azlqt and a wfufb, and vwwlr takes the
 * same two plus bytes and returns a Boolean.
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
    internal interface rutzb : global::System.IDisposable
    {

        tqulp rcdbh(azlqt p0, wfufb p1);

        global::System.Boolean vwwlr(azlqt p0, wfufb p1, zuogi<global::System.Byte> p2);
    }
}
