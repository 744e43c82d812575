/*
 * Flags over five bits. eilrp is the union of all five, 1 + 2 + 4 + 8 + 16 = 31, and uxmtd is 0,
 * for which HasFlag always returns true.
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
    [global::System.Flags]
    internal enum pufsa : global::System.Int32
    {
        uxmtd = 0, idmra = 1 << 0, ttlcn = 1 << 1, helcn = 1 << 2, xkkig = 1 << 3, qupsn = 1 << 4, eilrp = idmra | ttlcn | helcn | xkkig | qupsn
    }
}
