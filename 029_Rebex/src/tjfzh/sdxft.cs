/*
 * Byte values 1 to 3 with no zero member, so default(sdxft) is 0 and has no name.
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
    internal enum sdxft : byte
    {
        ytggx = 1, cddyu = 2, vodfe = 3
    }
}
