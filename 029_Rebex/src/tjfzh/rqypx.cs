/*
 * Int32 values 0, 2 and 4 with no member for 1 or 3; dmonl is 0 and is the default.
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
    internal enum rqypx : global::System.Int32
    {
        dmonl = 0, rqxeb = 2, ouged = 4
    }
}
