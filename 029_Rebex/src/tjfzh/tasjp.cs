/*
 * Flags with clxcs as 0 and a single bit, uieal. HasFlag(clxcs) is always true, so test for no
 * flags by comparing equal to clxcs.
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
    internal enum tasjp : global::System.Int32
    {
        clxcs = 0x00000000, uieal = 0x00000001
    }
}
