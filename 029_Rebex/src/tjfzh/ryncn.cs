/*
 * Four Int32 values from 0 to 3; aaopi is 0, and lwskb.uewlm takes one of these beside a
 * CertificateChain.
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
    internal enum ryncn : global::System.Int32
    {
        aaopi = 0, gewvo = 1, stmvz = 2, axrjp = 3
    }
}
