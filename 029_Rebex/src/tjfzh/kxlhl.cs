/*
 * Four Int32 values from 0 to 3; qooho is 0 and is the default. feclp exposes one of these through
 * zndzj.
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
    internal enum kxlhl : global::System.Int32
    {
        qooho = 0, zhmbq = 1, rnrjx = 2, xqehg = 3
    }
}
