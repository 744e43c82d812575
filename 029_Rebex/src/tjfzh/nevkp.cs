/*
 * Four Int32 values from 0 to 3 in order; gpohi is 0, which is the value an unassigned field of
 * this type holds.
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
    internal enum nevkp : global::System.Int32
    {
        gpohi = 0, lghrv = 1, asxca = 2, bsuvj = 3
    }
}
