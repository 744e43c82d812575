/*
 * Byte-backed enum with a single member, jkyax, equal to 0 and therefore also the default.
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
    internal enum pikew : byte
    {
        jkyax = 0
    }
}
