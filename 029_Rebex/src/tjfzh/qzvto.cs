/*
 * Four Int32 values from 0 to 3 in order; qidit is 0, which is what an unassigned field of this
 * type holds.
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
    internal enum qzvto : global::System.Int32
    {
        qidit = 0, bjjzw = 1, nmsmr = 2, gyviz = 3
    }
}
