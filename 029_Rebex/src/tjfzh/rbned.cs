/*
 * Describes a disposable object with three calls: ouail returns a byte zuogi for an Int32, kykqs
 * returns a UInt32, and pfudg maps a UInt32 to a UInt32.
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
    internal interface rbned : global::System.IDisposable
    {

        zuogi<global::System.Byte> ouail(global::System.Int32 p0);
        global::System.UInt32 kykqs();
        global::System.UInt32 pfudg(global::System.UInt32 p0);
    }
}
