/*
 * Int32 values 0, 1, 2 and 4. There is no Flags attribute, so a combination such as 1 | 2 = 3
 * prints as the number 3, not as names.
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
    internal enum jicik : global::System.Int32
    {
        rflru = 0, mcacw = 1, atpcz = 2, xjksw = 4
    }
}
