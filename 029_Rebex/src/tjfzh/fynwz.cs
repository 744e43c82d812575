/*
 * Three Int32 states numbered 0 to 2; default(fynwz) is vsifk, so an unset field reads as the
 * first state.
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
    internal enum fynwz : global::System.Int32
    {
        vsifk = 0, ixksm = 1, ujezl = 2
    }
}
