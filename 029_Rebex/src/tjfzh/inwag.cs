/*
 * Byte values 1, 3 and 4 with no member for 0 or 2; default(inwag) is 0 and has no name.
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
    internal enum inwag : global::System.Byte
    {
        kdvdt = 1, ijtaa = 3, fyzrr = 4
    }
}
