/*
 * Int32 values 0, 1, 2, 4, 5 and 6 with no member for 3, so a cast from 3 yields an unnamed value.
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
    internal enum hsyim : global::System.Int32
    {
        maetk = 0, gtnkj = 1, qzrtd = 2, xaoue = 4, dcrzy = 5, ctipt = 6
    }
}
