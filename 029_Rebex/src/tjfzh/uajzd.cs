/*
 * Three Int32 values from 0 to 2; rzihf is 0 and is the default of an unassigned field.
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
    internal enum uajzd : global::System.Int32
    {
        rzihf = 0, egpps = 1, jfrrf = 2
    }
}
