/*
 * Three Int32 values from 0 to 2; as a plain enum, it still accepts any other integer by cast
 * without error.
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
    internal enum gpgrn : global::System.Int32
    {
        vujen = 0, jygcf = 1, tuonk = 2
    }
}
