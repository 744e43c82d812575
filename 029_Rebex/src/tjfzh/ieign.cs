/*
 * Byte codes 20 to 23 with no zero member, so default(ieign) is 0 and matches no name; rgsvx has
 * the same four values plus 0.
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
    internal enum ieign : global::System.Byte
    {
        upzkb = 20, kqnmb = 21, sciag = 22, vurfl = 23
    }
}
