/*
 * Six Int32 values numbered 0 to 5 without gaps; zrvgi is 0, the default of an unassigned field.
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
    internal enum rbyfm : global::System.Int32
    {
        zrvgi = 0, winbx = 1, nhobp = 2, lgeuy = 3, angbn = 4, xaawx = 5
    }
}
