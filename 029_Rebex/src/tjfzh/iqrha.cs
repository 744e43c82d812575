/*
 * Two byte values, 0 and 1; xieie is 0 and is therefore the default value.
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
    internal enum iqrha : global::System.Byte
    {
        xieie = 0, olveo = 1
    }
}
