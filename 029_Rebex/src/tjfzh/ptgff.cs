/*
 * Three byte values from 0 to 2; bmywp is 0 and is the default.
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
    internal enum ptgff : byte
    {
        bmywp = 0, ecemh = 1, qrgrx = 2
    }
}
