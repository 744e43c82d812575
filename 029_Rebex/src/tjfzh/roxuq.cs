/*
 * Pairs xgfiq, which takes a byte array and a Rebex TlsSession, with xpmkj, which takes a byte
 * array and returns a TlsSession.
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
    internal interface roxuq
    {

        void xgfiq(global::System.Byte[] p0, global::Rebex.Net.TlsSession p1);
        global::Rebex.Net.TlsSession xpmkj(global::System.Byte[] p0);
        
    }
}
